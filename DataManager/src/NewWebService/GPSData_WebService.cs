namespace DataManager.NewWebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.vendor.example", IsNullable=false)]
    public class AppSoapHeader : System.Web.Services.Protocols.SoapHeader {
        
        private int uIDField;
        
        private string pWDField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int UID {
            get {
                return this.uIDField;
            }
            set {
                this.uIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PWD {
            get {
                return this.pWDField;
            }
            set {
                this.pWDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GpsDataBindding", Namespace="http://www.vendor.example")]
    public class GPSData_WebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private AppSoapHeader appSoapHeaderValueField;
        
        private System.Threading.SendOrPostCallback GetHistoryGPSDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLastGPSDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLastGPSDataChangeOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        /// <remarks/>
        public GPSData_WebService() {
            this.Url = global::DataManager.Properties.Settings.Default.DataManager_NewWebService_NewWinPlatform;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        /// <remarks/>
        public AppSoapHeader AppSoapHeaderValue {
            get {
                return this.appSoapHeaderValueField;
            }
            set {
                this.appSoapHeaderValueField = value;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetHistoryGPSDataCompletedEventHandler GetHistoryGPSDataCompleted;
        
        /// <remarks/>
        public event GetLastGPSDataCompletedEventHandler GetLastGPSDataCompleted;
        
        /// <remarks/>
        public event GetLastGPSDataChangeCompletedEventHandler GetLastGPSDataChangeCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AppSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/GetGPSData", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example")]
        public GPSDataResult GetHistoryGPSData([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example")] int uid, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example")] System.DateTime begintime, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example")] System.DateTime endtime, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example")] LocationType loctype) {
            object[] results = this.Invoke("GetHistoryGPSData", new object[] {
                        uid,
                        begintime,
                        endtime,
                        loctype});
            return ((GPSDataResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetHistoryGPSDataAsync(int uid, System.DateTime begintime, System.DateTime endtime, LocationType loctype) {
            this.GetHistoryGPSDataAsync(uid, begintime, endtime, loctype, null);
        }
        public void GetHistoryGPSDataAsync(int uid, System.DateTime begintime, System.DateTime endtime, LocationType loctype, object userState) {
            if ((this.GetHistoryGPSDataOperationCompleted == null)) {
                this.GetHistoryGPSDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHistoryGPSDataOperationCompleted);
            }
            this.InvokeAsync("GetHistoryGPSData", new object[] {
                        uid,
                        begintime,
                        endtime,
                        loctype}, this.GetHistoryGPSDataOperationCompleted, userState);
        }
        private void OnGetHistoryGPSDataOperationCompleted(object arg) {
            if ((this.GetHistoryGPSDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHistoryGPSDataCompleted(this, new GetHistoryGPSDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AppSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/GetLastGPSData", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example")]
        public GPSDataResult GetLastGPSData([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.vendor.example")] int[] uids, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example")] LocationType loctype) {
            object[] results = this.Invoke("GetLastGPSData", new object[] {
                        uids,
                        loctype});
            return ((GPSDataResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetLastGPSDataAsync(int[] uids, LocationType loctype) {
            this.GetLastGPSDataAsync(uids, loctype, null);
        }
        public void GetLastGPSDataAsync(int[] uids, LocationType loctype, object userState) {
            if ((this.GetLastGPSDataOperationCompleted == null)) {
                this.GetLastGPSDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLastGPSDataOperationCompleted);
            }
            this.InvokeAsync("GetLastGPSData", new object[] {
                        uids,
                        loctype}, this.GetLastGPSDataOperationCompleted, userState);
        }
        private void OnGetLastGPSDataOperationCompleted(object arg) {
            if ((this.GetLastGPSDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLastGPSDataCompleted(this, new GetLastGPSDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AppSoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/GetLastGPSDataChange", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example")]
        public GPSDataResult GetLastGPSDataChange() {
            object[] results = this.Invoke("GetLastGPSDataChange", new object[0]);
            return ((GPSDataResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetLastGPSDataChangeAsync() {
            this.GetLastGPSDataChangeAsync(null);
        }
        public void GetLastGPSDataChangeAsync(object userState) {
            if ((this.GetLastGPSDataChangeOperationCompleted == null)) {
                this.GetLastGPSDataChangeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLastGPSDataChangeOperationCompleted);
            }
            this.InvokeAsync("GetLastGPSDataChange", new object[0], this.GetLastGPSDataChangeOperationCompleted, userState);
        }
        private void OnGetLastGPSDataChangeOperationCompleted(object arg) {
            if ((this.GetLastGPSDataChangeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLastGPSDataChangeCompleted(this, new GetLastGPSDataChangeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example")]
    public class GPSDataItem {
        
        private int uIDField;
        
        private double latField;
        
        private double lonField;
        
        private System.DateTime timeField;
        
        /// <remarks/>
        public int UID {
            get {
                return this.uIDField;
            }
            set {
                this.uIDField = value;
            }
        }
        
        /// <remarks/>
        public double Lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }
        
        /// <remarks/>
        public double Lon {
            get {
                return this.lonField;
            }
            set {
                this.lonField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example")]
    public class GPSDataResult {
        
        private GPSDataItem[] dataField;
        
        private string noteField;
        
        /// <remarks/>
        public GPSDataItem[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        /// <remarks/>
        public string Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetHistoryGPSDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetHistoryGPSDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public GPSDataResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GPSDataResult)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetLastGPSDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetLastGPSDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public GPSDataResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GPSDataResult)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetLastGPSDataChangeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetLastGPSDataChangeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public GPSDataResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GPSDataResult)(this.results[0]));
            }
        }
    }
}
