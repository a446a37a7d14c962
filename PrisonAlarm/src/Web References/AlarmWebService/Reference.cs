namespace Prison.Alarm.AlarmWebService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DispatchServiceSoap", Namespace="http://tempuri.org/")]
    public partial class DispatchService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetKeyAlarmOperationCompleted;
        
        private System.Threading.SendOrPostCallback HandleKeyAlarmOperationCompleted;
        
        /// <remarks/>
        public DispatchService() {
            this.Url = global::Prison.Alarm.Properties.Settings.Default.Prison_Alarm_AlarmWebService_DispatchService;
        }
        
        /// <remarks/>
        public event GetKeyAlarmCompletedEventHandler GetKeyAlarmCompleted;
        
        /// <remarks/>
        public event HandleKeyAlarmCompletedEventHandler HandleKeyAlarmCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetKeyAlarm", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyAlarmResult GetKeyAlarm(string groupCode, string lastTime) {
            object[] results = this.Invoke("GetKeyAlarm", new object[] {
                        groupCode,
                        lastTime});
            return ((KeyAlarmResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetKeyAlarmAsync(string groupCode, string lastTime) {
            if ((this.GetKeyAlarmOperationCompleted == null)) {
                this.GetKeyAlarmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKeyAlarmOperationCompleted);
            }
            this.InvokeAsync("GetKeyAlarm", new object[] {
                        groupCode,
                        lastTime}, this.GetKeyAlarmOperationCompleted, null);
        }
        
        private void OnGetKeyAlarmOperationCompleted(object arg) {
            if ((this.GetKeyAlarmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetKeyAlarmCompleted(this, new GetKeyAlarmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/HandleKeyAlarm", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool HandleKeyAlarm(string groupCode, int alarmId, string remark) {
            object[] results = this.Invoke("HandleKeyAlarm", new object[] {
                        groupCode,
                        alarmId,
                        remark});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void HandleKeyAlarmAsync(string groupCode, int alarmId, string remark) {
            this.HandleKeyAlarmAsync(groupCode, alarmId, remark, null);
        }
        
        /// <remarks/>
        public void HandleKeyAlarmAsync(string groupCode, int alarmId, string remark, object userState) {
            if ((this.HandleKeyAlarmOperationCompleted == null)) {
                this.HandleKeyAlarmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHandleKeyAlarmOperationCompleted);
            }
            this.InvokeAsync("HandleKeyAlarm", new object[] {
                        groupCode,
                        alarmId,
                        remark}, this.HandleKeyAlarmOperationCompleted, userState);
        }
        
        private void OnHandleKeyAlarmOperationCompleted(object arg) {
            if ((this.HandleKeyAlarmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HandleKeyAlarmCompleted(this, new HandleKeyAlarmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWorks", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] GetWorks(string groupCode, int guardId) {
            object[] results = this.Invoke("GetWorks", new object[] {
                        groupCode,
                        guardId});
            return ((int[])(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class KeyAlarmResult {
        
        private int resultCountField;
        
        private KeyAlarmInfo[] alarmListField;
        
        private string lastTimeField;
        
        /// <remarks/>
        public int ResultCount {
            get {
                return this.resultCountField;
            }
            set {
                this.resultCountField = value;
            }
        }
        
        /// <remarks/>
        public KeyAlarmInfo[] AlarmList {
            get {
                return this.alarmListField;
            }
            set {
                this.alarmListField = value;
            }
        }
        
        /// <remarks/>
        public string LastTime {
            get {
                return this.lastTimeField;
            }
            set {
                this.lastTimeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class KeyAlarmInfo {
        
        private int alarmIDField;
        
        private int groupIDField;
        
        private string groupNameField;
        
        private int guardIDField;
        
        private string guardNameField;
        
        private string guardPhoneNumField;
        
        private System.DateTime alarmTimeField;
        
        /// <remarks/>
        public int AlarmID {
            get {
                return this.alarmIDField;
            }
            set {
                this.alarmIDField = value;
            }
        }
        
        /// <remarks/>
        public int GroupID {
            get {
                return this.groupIDField;
            }
            set {
                this.groupIDField = value;
            }
        }
        
        /// <remarks/>
        public string GroupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
        
        /// <remarks/>
        public int GuardID {
            get {
                return this.guardIDField;
            }
            set {
                this.guardIDField = value;
            }
        }
        
        /// <remarks/>
        public string GuardName {
            get {
                return this.guardNameField;
            }
            set {
                this.guardNameField = value;
            }
        }
        
        /// <remarks/>
        public string GuardPhoneNum {
            get {
                return this.guardPhoneNumField;
            }
            set {
                this.guardPhoneNumField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime AlarmTime {
            get {
                return this.alarmTimeField;
            }
            set {
                this.alarmTimeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void GetKeyAlarmCompletedEventHandler(object sender, GetKeyAlarmCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetKeyAlarmCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetKeyAlarmCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public KeyAlarmResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((KeyAlarmResult)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void HandleKeyAlarmCompletedEventHandler(object sender, HandleKeyAlarmCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HandleKeyAlarmCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal HandleKeyAlarmCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
