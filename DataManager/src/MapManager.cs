/*
 * Drives a map page, hosted in a WinForms WebBrowser, whose markers use Baidu map coordinates.
 * Each public method builds its arguments, usually as one JSON string, and calls a JavaScript
 * function of the same or a similar name through Document.InvokeScript. Every exception is logged
 * and swallowed, so map failures never reach the caller. Member data becomes marker objects in
 * ShowMarkerToString and the GPSMapSave methods, which read shared state in dataManager (UserInfo,
 * SelectedMembers, MemberList, SysGroupList) and send long lists to the page in chunks of 100. GPS
 * positions reach Baidu coordinates either locally through GpsTranstoBD (transform, then
 * bd_encrypt) or remotely through ConvertCoordinate's HTTP call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Entity;
using IxtaTro.Json;
using IxtaTro.Utils.Log;
using System.Net;
using System.IO;

namespace DataManager
{
    public class MapManager
    {
        /// <summary>
        /// Constants for the coordinate conversion. x_pi scales coordinates inside bd_encrypt's
        /// sine and cosine terms. pi, a and ee feed transform, where a and ee act as an ellipsoid's
        /// semi-major axis and squared eccentricity in the radius-of-curvature terms.
        /// </summary>
        const double x_pi = 52.35987755982988;
        const double pi = 3.141592653589793;
        const double a = 6378245.0;
        const double ee = 0.006693421622965943;

        /// <summary>
        /// Starts at 0, since new int() is the default value. Only GPSMapSaveAllMarkerOld writes
        /// it, storing the last index of its input: 249 for 250 GPS items, or -1 for an empty
        /// array.
        /// </summary>
        public int maxArrID = new int();

        /// <summary>
        /// The finalizer and Dispose have empty bodies, so neither releases anything. The
        /// WebBrowser passed to each method stays owned by the caller.
        /// </summary>
        ~MapManager()
        {
        }

        public virtual void Dispose()
        {
        }

        public void mapGJHF_DrawLine(WebBrowser webBrowser)
        {
            try
            {
                // There is no null check here, so a null browser or a missing document throws
                // inside the try and is only logged.
                webBrowser.Document.InvokeScript("mapGJHF_DrawLine");
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }

        public void SetColorStyle(string str, WebBrowser webBrowser)
        {
            try
            {
                if (webBrowser != null)
                {
                    // str is passed through unchanged. A null browser is skipped silently, while a
                    // browser whose Document is null throws and is logged.
                    webBrowser.Document.InvokeScript("SetColorStyle", new object[] { str });
                }
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }
        /// <summary>
        /// 清除所有手机客户端显示信息
        /// </summary>
        /// <param name="webBrowser"></param>
        public void clearOverlays(WebBrowser webBrowser)
        {
            try
            {
                // Unlike setRadius, this method has no null check on the browser: a null argument
                // raises NullReferenceException, which is caught and logged.
                webBrowser.Document.InvokeScript("clearOverlays");
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }
        /// <summary>
        /// 设置定位精度
        /// </summary>
        /// <param name="r"></param>
        /// <param name="webBrowser"></param>
        public void setRadius(double r, WebBrowser webBrowser)
        {
            try
            {
                if (webBrowser != null)
                {
                    // r goes in an object[] as a boxed double, so the script receives a number,
                    // whereas most other calls here send strings.
                    webBrowser.Document.InvokeScript("setRadius", new object[] { r });
                }
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }
        //搜索标注
        public void mapSearch(string str, WebBrowser webBrowser)
        {
            try
            {
                if (webBrowser != null)
                {
                    // The search text goes as a single raw string argument and is not wrapped in
                    // JSON.
                    webBrowser.Document.InvokeScript("mapSearch", new string[] { str });
                }
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }
        public void mapGJHF(JavaScriptArray arr, WebBrowser webBrowser)
        {
            try
            {
                // The array is serialised before the browser check, so a serialisation error is
                // logged even when there is no browser. The page receives one JSON string, not a
                // script array.
                string strJson = JavaScriptConvert.SerializeObject(arr);
                if (webBrowser != null)
                {
                    webBrowser.Document.InvokeScript("mapGJHF", new string[] { strJson });
                }
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }
        /// <summary>
        /// 取消选择用户
        /// </summary>
        /// <param name="arr_user"></param>
        /// <param name="webBrowser"></param>
        public void MapSelectpointsFalse(uint[] arr_user, WebBrowser webBrowser)
        {
            try
            {
                string strJson = JavaScriptConvert.SerializeObject(arr_user);
                if (webBrowser != null)
                {
                    // The script function name is singular, MapSelectpointFalse, even though this
                    // method's name is plural. The whole id array goes in one JSON string, such as
                    // [12,15].
                    webBrowser.Document.InvokeScript("MapSelectpointFalse", new string[] { strJson });
                }
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }
        public void MapCallpointsFalse(uint[] arr_user, WebBrowser webBrowser)
        {
            try
            {
                string strJson = JavaScriptConvert.SerializeObject(arr_user);
                if (webBrowser != null)
                {
                    // Mirrors MapSelectpointsFalse, but calls the page's singular
                    // MapCallpointFalse with the same JSON id array.
                    webBrowser.Document.InvokeScript("MapCallpointFalse", new string[] { strJson });
                }
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }
        /// <summary>
        /// 选中用户
        /// </summary>
        /// <param name="arr_user"></param>
        /// <param name="webBrowser"></param>
        public void MapSelectpointsTrue(uint[] arr_user, WebBrowser webBrowser)
        {
            try
            {
                string strJson = JavaScriptConvert.SerializeObject(arr_user);
                if (webBrowser != null)
                {
                    // Counterpart of MapSelectpointsFalse, calling the singular script name
                    // MapSelectpointTrue.
                    webBrowser.Document.InvokeScript("MapSelectpointTrue", new string[] { strJson });
                }
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }
        public void MapCallpointsTrue(uint[] arr_user, WebBrowser webBrowser)
        {
            try
            {
                string strJson = JavaScriptConvert.SerializeObject(arr_user);
                if (webBrowser != null)
                {
                    // Counterpart of MapCallpointsFalse, calling the singular script name
                    // MapCallpointTrue.
                    webBrowser.Document.InvokeScript("MapCallpointTrue", new string[] { strJson });
                }
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }

        public void MapMemberStateTrue(uint[] arr_user, WebBrowser webBrowser)
        {
            try
            {
                string strJson = JavaScriptConvert.SerializeObject(arr_user);
                if (webBrowser != null)
                {
                    // Unlike the select and call pairs, the script name here matches the method
                    // name exactly.
                    webBrowser.Document.InvokeScript("MapMemberStateTrue", new string[] { strJson });
                }
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }

        public void MapMemberStateFalse(uint[] arr_user, WebBrowser webBrowser)
        {
            try
            {
                string strJson = JavaScriptConvert.SerializeObject(arr_user);
                if (webBrowser != null)
                {
                    webBrowser.Document.InvokeScript("MapMemberStateFalse", new string[] { strJson });
                }
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }

        
        //地图变大缩放
        public void mapBig(string action, WebBrowser webBrowser)
        {
            try
            {
                if (webBrowser != null)
                {
                    // action is passed through as given; the page's mapBig function decides which
                    // values it accepts.
                    webBrowser.Document.InvokeScript("mapBig", new string[] { action });
                }
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }

        //地图获取中心点
        public void getcenter(WebBrowser webBrowser)
        {
            try
            {
                // InvokeScript's return value is discarded, so this method hands nothing back to
                // its caller.
                webBrowser.Document.InvokeScript("getcenter");
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }
        /// <summary>
        /// 地图设置中心点
        /// </summary>
        /// <param name="lng"></param>
        /// <param name="lat"></param>
        /// <param name="webBrowser"></param>
        public void tomapcenter(double lng, double lat, WebBrowser webBrowser)
        {
            try
            {
                JavaScriptObject jsObj = new JavaScriptObject();
                // A point is used as given only when both values are strictly positive. A zero or
                // negative value on either axis falls back to the saved centre in
                // dataManager.UserInfo, and to a fixed default point when both saved values are
                // exactly 0.
                if (lng > 0 && lat > 0)
                {
                    jsObj.Add("lng", lng);
                    jsObj.Add("lat", lat);
                }
                else
                {
                    // Only when both saved values are 0 does the default apply. If just one is 0,
                    // the else branch still sends the saved pair, for example lng 0 with lat 39.9.
                    if (dataManager.UserInfo.centerlng == 0 && dataManager.UserInfo.centerlat == 0)
                    {
                        // The default is added as strings, so in this branch the JSON holds quoted
                        // values, while the other branches send numbers.
                        jsObj.Add("lng", "116.431179");
                        jsObj.Add("lat", "39.900781");
                    }
                    else
                    {
                        jsObj.Add("lng", dataManager.UserInfo.centerlng);
                        jsObj.Add("lat", dataManager.UserInfo.centerlat);
                    }
                }
                // Level 0 is sent on every path of this overload; use the four-argument overload
                // to choose the level.
                jsObj.Add("level", 0);

                string strJson = JavaScriptConvert.SerializeObject(jsObj);
                if (webBrowser != null)
                {
                    webBrowser.Document.InvokeScript("tomapcenter", new string[] { strJson });
                }
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }

        public void tomapcenter(double lng, double lat, int level, WebBrowser webBrowser)
        {
            // Unlike the three-argument overload, there is no fallback here. A point with a
            // non-positive coordinate, which includes any western or southern hemisphere position
            // and 0, is dropped without calling the page.
            if (lng > 0 && lat > 0)
            {
                try
                {
                    JavaScriptObject jsObj = new JavaScriptObject();
                    jsObj.Add("lng", lng);
                    jsObj.Add("lat", lat);
                    jsObj.Add("level", level);

                    string strJson = JavaScriptConvert.SerializeObject(jsObj);
                    if (webBrowser != null)
                    {
                        webBrowser.Document.InvokeScript("tomapcenter", new string[] { strJson });
                    }
                }
                catch (Exception err)
                {
                    AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
                }
            }
        }
        /// <summary>
        /// 清楚所有地图显示数据暂停显示
        /// </summary>
        /// <param name="webBrowser"></param>
        public void clearAll(WebBrowser webBrowser)
        {
            try
            {
                if (webBrowser != null)
                {
                    webBrowser.Document.InvokeScript("clearAll");
                }
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }
        /// <summary>
        /// 开启精准位置模式，开启定时任务自动定位当前位置
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="webBrowser"></param>
        public void showSpotStar(string userName, string passWord, WebBrowser webBrowser)
        {
            try
            {
                if (webBrowser != null)
                {
                    // Both credentials go to the page's showSpotStar as two separate string
                    // arguments, in the order userName, passWord.
                    webBrowser.Document.InvokeScript("showSpotStar", new string[] { userName, passWord });
                }
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }

        public JavaScriptArray ShowMarkerToString(List<MemberEntity> list)
        {
            // The array is built in place and returned even after an exception. A failure partway
            // through the list yields the markers built so far, and a null list yields an empty
            // array.
            JavaScriptArray JArray = new JavaScriptArray();
            try
            { 
                foreach (MemberEntity item in list)
                {
                    // Null entries are skipped with no placeholder. ArrID comes from item.ArrId,
                    // not from the position in the list.
                    if (item != null)
                    {
                        JavaScriptObject jsObj = new JavaScriptObject();
                        jsObj.Add("ArrID", item.ArrId);
                        jsObj.Add("UserID", item.MemberId);
                        // Names are trimmed. A null or whitespace-only name becomes an empty
                        // string, so the page never receives null.
                        if ((item.MemberName != null) && (!string.IsNullOrEmpty(item.MemberName.Trim())))
                        {
                            jsObj.Add("U_CName", item.MemberName.Trim());
                        }
                        else
                        {
                            jsObj.Add("U_CName", "");
                        }

                        //百度地图坐标系
                        double lat_bd = 0;
                        double lng_bd = 0;

                        // Priority order: stored Baidu coordinates when both are positive;
                        // otherwise local conversion of positive GPS values; otherwise (0, 0). For
                        // example, BD_Lat 0 with Lat 39.9 and Lng 116.4 goes through GpsTranstoBD.
                        if (item.BD_Lat > 0 && item.BD_Lng > 0)
                        {
                            //已经是百度坐标
                            lat_bd = item.BD_Lat;
                            lng_bd = item.BD_Lng;
                        }
                        else if (item.Lat > 0 && item.Lng > 0)
                        {
                            //转换百度坐标
                            GpsTranstoBD(item.Lat, item.Lng, out lat_bd, out lng_bd);
                        }

                        jsObj.Add("lat", lat_bd);
                        jsObj.Add("lng", lng_bd);

                        jsObj.Add("GpsTime", item.GpsTime.ToString());
                        // The address gets the same trim-and-blank rule as the name.
                        if(item.Adress!=null && !string.IsNullOrEmpty(item.Adress.Trim()))
                        {
                            jsObj.Add("Adress", item.Adress.Trim());
                        }
                        else
                        {
                            jsObj.Add("Adress", "");
                        }

                        int isSelect = 0;
                        // Selection is read from the shared dataManager.SelectedMembers at build
                        // time, so later changes need a rebuild. A null collection counts as
                        // nothing selected.
                        if (dataManager.SelectedMembers != null && dataManager.SelectedMembers.Contains(item.MemberId))
                        {
                            isSelect = 1;
                        }
                        jsObj.Add("isSelect", isSelect);
                        // isOffline is the inverse of item.Online, sent as a 0/1 flag.
                        if(item.Online)
                        { 
                            jsObj.Add("isOffline", 0);
                        }
                        else
                        {
                            jsObj.Add("isOffline", 1);
                        }
                        JArray.Add(jsObj);
                    }
                } 
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
            return JArray;
        }

        public void MapShowMarker(JavaScriptArray arr, WebBrowser browser)
        {
            try
            {
                string strJson = JavaScriptConvert.SerializeObject(arr);
                if (browser != null)
                {
                    // The script named MapShowMarker receives the same marker JSON format that
                    // ShowMarkerToString produces.
                    browser.Document.InvokeScript("MapShowMarker", new string[] { strJson });
                }
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }

        public void MapUpdateMarker(JavaScriptArray arr, WebBrowser webBrowser)
        {
            try
            {
                if (webBrowser != null)
                {
                    // Serialisation happens only after the browser is known to be non-null.
                    // Nothing is sent, and no error is logged, when the browser is null.
                    string strJson = JavaScriptConvert.SerializeObject(arr);
                    if (webBrowser != null)
                    {
                        webBrowser.Document.InvokeScript("MapUpdateMarker", new string[] { strJson });
                    }
                }
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }

        public void MapSaveMarker(JavaScriptArray arr, WebBrowser webBrowser)
        {
            try
            {
                string strJson = JavaScriptConvert.SerializeObject(arr);
                if (webBrowser != null)
                {
                    // Serves as the send step for both GPSMapSave methods, called once per chunk
                    // of up to 100 markers.
                    webBrowser.Document.InvokeScript("MapSaveMarker", new string[] { strJson });
                }
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }
        public void MapSaveAddMarker(JavaScriptArray arr, WebBrowser webBrowser)
        {
            try
            {
                string strJson = JavaScriptConvert.SerializeObject(arr);
                // There is no null check: a null browser throws after serialisation, and the error
                // is logged.
                webBrowser.Document.InvokeScript("MapSaveAddMarker", new string[] { strJson });
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }

        /// <summary>
        /// 精准定位关闭
        /// </summary>
        /// <param name="webBrowser"></param>
        public void showSpotEnd(WebBrowser webBrowser)
        {
            try
            {
                if (webBrowser != null)
                {
                    // Counterpart of showSpotStar, called with no arguments.
                    webBrowser.Document.InvokeScript("showSpotEnd");
                }
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }

        public void GetViewport(IList<uint> uids, WebBrowser webBrowser)
        {
            try
            {
                // Serialises the ids, for example [3,7], into one JSON string. An empty list sends
                // [], while a null list is serialised by the library before any browser check.
                string strJson = JavaScriptConvert.SerializeObject(uids);
                if (webBrowser != null)
                {
                    webBrowser.Document.InvokeScript("GetViewport", new string[] { strJson });
                }
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }
        //坐标转换
        public static Coordinate ConvertCoordinate(double lat, double lng)
        {
            // Starts as an empty BLocation. Any failure below, such as a network error, an HTTP
            // error status or malformed JSON, is swallowed without logging. In that case x and y
            // stay null, and the method returns a Coordinate of (0, 0).
            BLocation location = new BLocation();

            // The numbers are written with the invariant culture, so the decimal separator is a
            // point whatever the machine's culture.
            string url = "http://api.map.baidu.com/ag/coord/convert?from=0&to=4&x=" + lng.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&y=" + lat.ToString(System.Globalization.CultureInfo.InvariantCulture);
            string result = string.Empty;
            try
            {
                // The request is synchronous, so the calling thread, possibly the UI thread,
                // blocks until the service answers or the request times out.
                WebRequest wReq = WebRequest.Create(url);
                using (HttpWebResponse wResp = (HttpWebResponse)wReq.GetResponse())
                {
                    Stream dataStream = wResp.GetResponseStream();
                    // The body is read as UTF-8 and deserialised as JSON whose x and y fields hold
                    // Base64 text. BLocation.ToCoordinate decodes that text into Lon and Lat.
                    StreamReader reader = new StreamReader(dataStream, Encoding.GetEncoding("UTF-8"));
                    result = reader.ReadToEnd();
                }
                // location.GetType() is BLocation, so the response's error, x and y fields map
                // onto BLocation's public fields of the same names.
                location = (BLocation)JavaScriptConvert.DeserializeObject(result, location.GetType());
            }
            catch (Exception)
            {
            }
            return location.ToCoordinate();
        }

        public void MapCenterStart(WebBrowser webBrowser)
        {
            try
            {
                // Defaults to a fixed point and level 8. A saved centre replaces the point only
                // when both saved coordinates are positive.
                double lng = 116.404445;//默认天安门
                double lat = 39.914507;
                int maplevel = 8;

                if (dataManager.UserInfo.centerlat > 0 && dataManager.UserInfo.centerlng > 0)
                {
                    lng = dataManager.UserInfo.centerlng;
                    lat = dataManager.UserInfo.centerlat;
                    maplevel = dataManager.UserInfo.maplevel;
                }
                // The level is then set to 5 on every path, so both the default 8 and the saved
                // maplevel are overwritten before the page is called.
                maplevel = 5;
                // Both coordinates are positive on either branch, so the four-argument overload's
                // positive-point guard always passes here.
                tomapcenter(lng, lat, maplevel, webBrowser);
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }

        public void GPSMapSaveAllMarkerOld(NewWebService.GPSDataItem[] memberGpsList, WebBrowser webBrowser)
        {
            try
            {
                // Each GPS item is matched by UID to a member in dataManager.MemberList. Unmatched
                // items are skipped, but ArrID uses the item's index i, so skipped items leave
                // gaps in the ArrID sequence.
                JavaScriptArray jsonArry = new JavaScriptArray();
                for (int i = 0; i < memberGpsList.Length; i++)
                {
                    MemberEntity membEntity = dataManager.MemberList.Find(x => x.MemberId == memberGpsList[i].UID);
                    if (membEntity != null)
                    {
                        JavaScriptObject jsObj = new JavaScriptObject();
                        jsObj.Add("ArrID", i);
                        jsObj.Add("UserID", membEntity.MemberId);
                        jsObj.Add("U_CName", membEntity.MemberName);
                        //百度地图坐标系
                        double lat_bd = 0;
                        double lng_bd = 0;

                        // Only stored Baidu coordinates are used here; there is no GPS conversion.
                        // Members without them are sent at (0, 0), all as unselected and offline,
                        // with an empty address.
                        if (membEntity.BD_Lat > 0 && membEntity.BD_Lng > 0)
                        {
                            //已经是百度坐标
                            lat_bd = membEntity.BD_Lat;
                            lng_bd = membEntity.BD_Lng;
                        }

                        jsObj.Add("lat", lat_bd);
                        jsObj.Add("lng", lng_bd);

                        jsObj.Add("GpsTime", membEntity.GpsTime.ToString());
                        jsObj.Add("Adress", "");
                        jsObj.Add("isSelect", 0);
                        jsObj.Add("isOffline", 1);
                        jsonArry.Add(jsObj);

                        // With more than 100 items, each time 100 markers accumulate they are sent
                        // and a fresh array is started. For example, 250 matched items give calls
                        // of 100, 100 and 50. With 100 or fewer items, a single call at the end
                        // sends everything.
                        if (memberGpsList.Length > 100)
                        {
                            if (jsonArry.Count == 100)
                            {
                                MapSaveMarker(jsonArry, webBrowser);
                                jsonArry.Clear();
                                jsonArry = new JavaScriptArray();
                            }
                        }
                    }
                }
                // This final call always runs, even when nothing remains. Exactly 200 matched
                // items therefore end with the page receiving [].
                MapSaveMarker(jsonArry, webBrowser);
                jsonArry.Clear();
                jsonArry = null;
                // Set from the input length, not from the number of markers actually sent.
                maxArrID = memberGpsList.Length - 1;
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }

        public void GPSMapSaveAllMarker(List<MemberEntity> SaveMemberGps, WebBrowser webBrowser)
        {
            try
            {
                // Unlike the Old variant, ArrID comes from each member's ArrId, and GPS
                // coordinates are converted when Baidu ones are missing. A null element throws
                // into the catch, and markers gathered since the last flush are never sent.
                JavaScriptArray jsonArry = new JavaScriptArray();
                for (int i = 0; i < SaveMemberGps.Count; i++)
                {
                    MemberEntity membEntity = SaveMemberGps[i];
                    JavaScriptObject jsObj = new JavaScriptObject();
                    jsObj.Add("ArrID", membEntity.ArrId);
                    jsObj.Add("UserID", membEntity.MemberId);
                    jsObj.Add("U_CName", membEntity.MemberName);

                    //百度地图坐标系
                    double lat_bd = 0;
                    double lng_bd = 0;

                    if (membEntity.BD_Lat > 0 && membEntity.BD_Lng > 0)
                    {
                        //已经是百度坐标
                        lat_bd = membEntity.BD_Lat;
                        lng_bd = membEntity.BD_Lng;
                    }
                    else if (membEntity.Lat > 0 && membEntity.Lng > 0)
                    {
                        //转换百度坐标
                        GpsTranstoBD(membEntity.Lat, membEntity.Lng, out lat_bd, out lng_bd);
                    }

                    jsObj.Add("lat", lat_bd);
                    jsObj.Add("lng", lng_bd);

                    jsObj.Add("GpsTime", membEntity.GpsTime.ToString());
                    // A non-null address is sent untrimmed. ShowMarkerToString, by contrast, trims
                    // the address and turns a blank one into an empty string.
                    if(membEntity.Adress!=null)
                    {
                        jsObj.Add("Adress", membEntity.Adress.ToString());
                    }
                    else
                    {
                        jsObj.Add("Adress", "");
                    }
                    
                    jsObj.Add("isSelect", 0);
                    jsObj.Add("isOffline", 1);
                    jsonArry.Add(jsObj);

                    // Chunking depends on the size of the shared dataManager.MemberList, not on
                    // SaveMemberGps. If MemberList has 100 or fewer entries, all of SaveMemberGps
                    // goes in one call, however long it is.
                    if (dataManager.MemberList.Count > 100)
                    {
                        if (jsonArry.Count == 100)
                        {
                            MapSaveMarker(jsonArry, webBrowser);
                            jsonArry.Clear();
                            jsonArry = new JavaScriptArray();
                        }
                    }
                }
                MapSaveMarker(jsonArry, webBrowser);
                jsonArry.Clear();
                jsonArry = null;
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }

        public void GJHFShowMarker(NewWebService.GPSDataItem[] user_gps, WebBrowser webBrowser)
        {
            try
            {
                JavaScriptArray jsonArry = new JavaScriptArray();
                // All points are treated as belonging to one member, looked up from the first
                // item's UID. An empty array or an unknown UID throws, as an index or
                // null-reference error, into the catch, and nothing is drawn.
                MemberEntity mem = dataManager.MemberList.Find(x => x.MemberId == user_gps[0].UID);
                GroupEntity group = dataManager.SysGroupList.Find(x => x.SysGroupId == mem.SysGroupId);
                // Points are forwarded in their given order with their raw Lon and Lat, without
                // Baidu conversion. A group name is added only when the member's group is found.
                for (int i = 0; i < user_gps.Length; i++)
                {
                    JavaScriptObject jsObj = new JavaScriptObject();
                    jsObj.Add("UserID", mem.MemberId);
                    jsObj.Add("U_CName", mem.MemberName);
                    if (group != null)
                    {
                        jsObj.Add("GroupName", group.GroupName);
                    }
                    jsObj.Add("lng", user_gps[i].Lon);
                    jsObj.Add("lat", user_gps[i].Lat);
                    // The time is normalised to the fixed pattern yyyy-MM-dd HH:mm:ss. An
                    // unparseable value throws and abandons the remaining points; only chunks
                    // already sent stay on the page.
                    jsObj.Add("GpsTime", Convert.ToDateTime(user_gps[i].Time).ToString("yyyy-MM-dd HH:mm:ss"));
                    jsonArry.Add(jsObj);
                    // Chunks of 100 go to mapGJHF as they fill, followed by the remainder: 230
                    // points give calls of 100, 100 and 30.
                    if (user_gps.Length > 100)
                    {
                        if (jsonArry.Count == 100)
                        {
                            mapGJHF(jsonArry, webBrowser);
                            jsonArry.Clear();
                            jsonArry = new JavaScriptArray();
                        }
                    }
                }
                mapGJHF(jsonArry, webBrowser);
                jsonArry.Clear();
                jsonArry = null;
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
        }

        /// <summary>
        /// Treats (lon, lat) as a point in the plane. It perturbs the point's radius by up to
        /// 0.00002 and its angle by up to 0.000003 radians, then shifts the result by 0.0065 in
        /// longitude and 0.006 in latitude. Near (39.9, 116.4), z is about 123, so the angle term
        /// alone moves the point by at most about 0.0004 degrees.
        /// </summary>
        public void bd_encrypt(double gg_lat, double gg_lon, out double bd_lat, out double bd_lon)
        {
            try
            {
                double x = gg_lon;
                double y = gg_lat;
                double z = Math.Sqrt(x * x + y * y) + 0.00002 * Math.Sin(y * x_pi);
                double theta = Math.Atan2(y, x) + 0.000003 * Math.Cos(x * x_pi);
                bd_lon = z * Math.Cos(theta) + 0.0065;
                bd_lat = z * Math.Sin(theta) + 0.006;
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
                bd_lon = 0.0;
                bd_lat = 0.0;
            }
        }

        /// <summary>
        /// Changes coordinates only inside outOfChina's box; elsewhere the input comes back
        /// unchanged. transformLat and transformLon are evaluated on offsets from (105, 35), so
        /// (39.9, 116.4) gives x = 11.4 and y = 4.9. Their results are then turned into degree
        /// offsets by dividing by the two radii of curvature at that latitude.
        /// </summary>
        public void transform(double wgLat, double wgLon, out double mgLat, out double mgLon)
        {
            try
            {
                if (this.outOfChina(wgLat, wgLon))
                {
                    mgLat = wgLat;
                    mgLon = wgLon;
                    return;
                }
                double dLat = this.transformLat(wgLon - 105.0, wgLat - 35.0);
                double dLon = this.transformLon(wgLon - 105.0, wgLat - 35.0);
                // radLat is the latitude in radians. magic becomes 1 − ee·sin²(lat), the term
                // shared by both radius formulas on the next lines.
                double radLat = wgLat / 180.0 * pi;
                double magic = Math.Sin(radLat);
                magic = 1 - ee * magic * magic;
                double sqrtMagic = Math.Sqrt(magic);
                dLat = (dLat * 180.0) / ((a * (1 - ee)) / (magic * sqrtMagic) * pi);
                dLon = (dLon * 180.0) / (a / sqrtMagic * Math.Cos(radLat) * pi);
                mgLat = wgLat + dLat;
                mgLon = wgLon + dLon;
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
                mgLat = 0;
                mgLon = 0;
            }
        }

        /// <summary>
        /// A plain rectangle test: longitude outside 72.004–137.8347 or latitude outside
        /// 0.8293–55.8271 counts as outside. Any point inside the rectangle is treated as inside,
        /// and the edge values themselves count as inside.
        /// </summary>
        private bool outOfChina(double lat, double lon)
        {
            try
            {
                if (lon < 72.004 || lon > 137.8347)
                {
                    return true;
                }
                if (lat < 0.8293 || lat > 55.8271)
                {
                    return true;
                }
                return false;
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
                return false;
            }
        }
        private double transformLat(double x, double y)
        {
            // A polynomial in the offsets x and y, followed by three pairs of sine terms, each
            // pair scaled by 2/3. The polynomial is computed before the try, so a caught error
            // still returns at least that part.
            double ret = -100.0 + 2.0 * x + 3.0 * y + 0.2 * y * y + 0.1 * x * y + 0.2 * Math.Sqrt(Math.Abs(x));
            try
            {
                ret += (20.0 * Math.Sin(6.0 * x * pi) + 20.0 * Math.Sin(2.0 * x * pi)) * 2.0 / 3.0;
                ret += (20.0 * Math.Sin(y * pi) + 40.0 * Math.Sin(y / 3.0 * pi)) * 2.0 / 3.0;
                ret += (160.0 * Math.Sin(y / 12.0 * pi) + 320 * Math.Sin(y * pi / 30.0)) * 2.0 / 3.0;
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
            return ret;
        }
        private double transformLon(double x, double y)
        {
            // Mirrors transformLat with the roles of x and y swapped in the sine terms and
            // slightly different coefficients: a base of 300 instead of −100, and 150/300 instead
            // of 160/320.
            double ret = 300.0 + x + 2.0 * y + 0.1 * x * x + 0.1 * x * y + 0.1 * Math.Sqrt(Math.Abs(x));
            try
            {
                ret += (20.0 * Math.Sin(6.0 * x * pi) + 20.0 * Math.Sin(2.0 * x * pi)) * 2.0 / 3.0;
                ret += (20.0 * Math.Sin(x * pi) + 40.0 * Math.Sin(x / 3.0 * pi)) * 2.0 / 3.0;
                ret += (150.0 * Math.Sin(x / 12.0 * pi) + 300.0 * Math.Sin(x / 30.0 * pi)) * 2.0 / 3.0;
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
            }
            return ret;
        }

        /// <summary>
        /// Two-step conversion: transform applies the offset from transformLat and transformLon,
        /// then bd_encrypt applies Baidu's shift. Outside outOfChina's box, only the bd_encrypt
        /// step changes the point, by roughly 0.006 to 0.0065 degrees per axis.
        /// </summary>
        public void GpsTranstoBD(double lat, double lon, out double bd_lat, out double bd_lon)
        {
            try
            {
                double lat_1 = 0;
                double lon_1 = 0;
                transform(lat, lon, out lat_1, out lon_1);
                bd_encrypt(lat_1, lon_1, out bd_lat, out bd_lon);
            }
            catch (Exception err)
            {
                AppLogger.Instance.Log.Error(err.Message + err.StackTrace);
                bd_lat = 0;
                bd_lon = 0;
            }
        }
    }
}
