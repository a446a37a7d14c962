/*
 * Every public member goes through Read or Write, and each of those reloads the whole XML file
 * under one lock, so nothing is cached and a value written is seen by the next read. Read falls
 * back to a caller-given default when the element is absent. Write loads the file, sets one
 * element and saves at once. GetMapConfig parses the saved map values into dataManager.UserInfo,
 * and GetDBPath replaces DbPath.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace DdtView
{
    /// <summary>
    /// 调度台的本地配置：录音开关、颜色风格、地图中心点和录音数据库目录，
    /// 保存在程序目录下的一个 XML 文件中。每次读取都从文件读，写入后立即保存。
    /// </summary>
    public static class Xml_UserPwd
    {
        /// <summary>
        /// Built from the app domain's base directory, so the file's location does not depend on
        /// the current working directory.
        /// </summary>
        private static readonly string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserPwd.xml");
        /// <summary>
        /// Makes Write's load-modify-save one step against other calls in this process, so two
        /// concurrent Writes cannot each load the old file and drop the other's element.
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>
        /// 录音数据库所在目录，由 GetDBPath() 读出
        /// </summary>
        public static string DbPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

        /// <summary>
        /// 录音开关（"1" 开，"0" 关），与 GetRecordEnable() 是同一个值
        /// </summary>
        public static string SetRecord
        {
            get { return GetRecordEnable(); }
        }

        /// <summary>
        /// 颜色风格："green" 或 "blue"
        /// </summary>
        public static string SetColor
        {
            get { return Read("Color", "green"); }
        }

        public static string GetRecordEnable()
        {
            // With no file or no Record element, recording counts as on.
            return Read("Record", "1");
        }

        public static void SetRecordEnable(string enable)
        {
            Write("Record", enable);
        }

        /// <summary>
        /// Each Write saves the file separately, so if a later Write throws, the earlier values
        /// stay saved while the method returns false.
        /// </summary>
        public static bool SetMapConfig(double lat, double lng, int level)
        {
            try
            {
                // The invariant culture keeps the decimal point, e.g. 31.5 is stored as "31.5" and
                // not "31,5", so GetMapConfig's invariant parse reads it back.
                Write("CenterLat", lat.ToString(CultureInfo.InvariantCulture));
                Write("CenterLng", lng.ToString(CultureInfo.InvariantCulture));
                Write("MapLevel", level.ToString());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 把 SetMapConfig 保存的中心点和级别读入 dataManager.UserInfo（未保存时为 0）
        /// </summary>
        public static void GetMapConfig()
        {
            // A stored value that is not a number makes Parse throw out of this method.
            DataManager.dataManager.UserInfo.centerlat = double.Parse(Read("CenterLat", "0"), CultureInfo.InvariantCulture);
            DataManager.dataManager.UserInfo.centerlng = double.Parse(Read("CenterLng", "0"), CultureInfo.InvariantCulture);
            DataManager.dataManager.UserInfo.maplevel = int.Parse(Read("MapLevel", "0"));
        }

        public static void GetDBPath()
        {
            // The current DbPath is the default, so a missing element keeps the base directory
            // without its trailing separator.
            DbPath = Read("DbPath", DbPath);
        }

        private static string Read(string name, string defaultValue)
        {
            lock (locker)
            {
                XElement e = Load().Element(name);
                // An element that exists but is empty yields "" rather than the default.
                return e == null ? defaultValue : e.Value;
            }
        }

        private static void Write(string name, string value)
        {
            lock (locker)
            {
                XElement root = Load();
                // SetElementValue adds the element when it is missing and replaces its value
                // otherwise; a null value removes it, so a later Read returns the default.
                root.SetElementValue(name, value);
                root.Save(FileName);
            }
        }

        private static XElement Load()
        {
            // A missing file gives an empty UserConfig root, and the first Write creates the file;
            // a file that is not well-formed XML makes Load throw.
            return File.Exists(FileName) ? XElement.Load(FileName) : new XElement("UserConfig");
        }
    }
}
