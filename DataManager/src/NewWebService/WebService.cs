namespace DataManager.NewWebService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.shanlitech.com")]
    public enum LocationType {
        
        WGS84,
        
        GCJ02,
        
        XA80,
        
        BG54,
        
        BD09,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void GetLastGPSDataCompletedEventHandler(object sender, GetLastGPSDataCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void GetLastGPSDataChangeCompletedEventHandler(object sender, GetLastGPSDataChangeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5483")]
    public delegate void GetHistoryGPSDataCompletedEventHandler(object sender, GetHistoryGPSDataCompletedEventArgs e);
}
