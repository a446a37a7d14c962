/*
 * Holds process-wide timing values and service addresses as mutable static fields, which other
 * classes read directly. It also asks an update server for a download link: setServerConfig writes
 * the server endpoint into Constants, and GetUpdateUrl builds a CheckVersion query from the
 * dispatch type and returns the response body when it looks like an http link.
 */
using System;

using DdtBLL.Common;
using System.IO;
using System.Net;
using System.Net.Sockets;
namespace DataManager
{
    public class ConfigManager
    {
        public static int QueryUserTime = 20000;
        /// <summary>
        /// 请求服务器的等待间隔
        /// </summary>
        public static int RequestTime = 100;

        public static int MapFlashTime = 5000;

        #region 录音时间
        /// <summary>
        /// 录音最小时间
        /// </summary>
        public static int MinRecordTime = 1000;
        /// <summary>
        /// 录音最大时间
        /// </summary>
        public static int MaxRecordTime = 90000;
        #endregion

        /// <summary>
        /// web service 地址
        /// </summary>
        public static string WebServiceUrl = "http://203.0.113.10:15035/GPSData_WebService.asmx";
        public static string WebMapUrlRoot = "http://203.0.113.10:15022/GPShtmldemo/";
        /// <summary>
        /// SERVER_IP is assigned before the port is parsed. A non-numeric port makes
        /// Convert.ToInt32 throw, leaving the new IP already stored next to the old port.
        /// </summary>
        public static void setServerConfig(string ip, string port)
        {
            Constants.SERVER_IP = ip;
            Constants.TCP_SERVER_PORT = Convert.ToInt32(port);
        }
        #region 升级获取url
        public string GetUpdateUrl(string version)
        {
           return "";
        }
        public string GetUpdateUrl(string CheckVersionUrl, string Version, string DispatchType)
        {
            if (DispatchType == "1")
            {
                CheckVersionUrl = CheckVersionUrl
                    + "/CheckVersion.aspx?AppID=Dispatch_release&Version=" + Version + "&MSIS=2";
            }
            else if (DispatchType == "2")
            {
                CheckVersionUrl = CheckVersionUrl
                   + "/CheckVersion.aspx?AppID=DispatchDZ_release&Version=" + Version + "&MSIS=2";
            }

            WebRequest webRequest = WebRequest.Create(CheckVersionUrl);
            string url;
            using (WebResponse webResponse = webRequest.GetResponse())
            using (StreamReader stream = new StreamReader(webResponse.GetResponseStream()))
            {
                url = stream.ReadToEnd();
            }
            if (url.Contains("http://"))
            {
                return url;
            }
            return null;
        }
        #endregion
    }
}
