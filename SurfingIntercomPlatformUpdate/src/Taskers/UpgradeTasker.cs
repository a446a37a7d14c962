/*
 * Downloads an update package over HTTP into memory and unpacks it as a zip archive into a save
 * directory, reporting progress and outcome through two events. BeginUpgradeTaskAsync stores the
 * target directory, puts the caller's parameters and a Flag value into the WebClient query string,
 * and starts the asynchronous download. The WebClient's own progress and completion events then
 * drive the rest. The completion handler reads Flag back from the query string, so the flag
 * travels with the client rather than with the call. Outcomes are reported through OnComplete as
 * Error, Info or Success, and GetEntryPath keeps extracted paths inside the save directory.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;

namespace SurfingIntercomPlatformUpdate.Taskers
{
    #region delegate
    /// <summary>
    /// 进度条事件委托
    /// </summary>
    public delegate void ProgressChangeEventHandler(int percent);

    /// <summary>
    /// 任务完成情况
    /// </summary>
    /// <param name="flag">任务标记</param>
    /// <param name="ex">错误信息</param>
    /// <param name="info">正确调用的信息</param>
    public delegate void CompleteEventHandler(CompleteType completetype, string flag, Exception ex, string info);
    /// <summary>
    /// Success means the package was extracted, Error carries the exception, and Info carries a
    /// short text reply in place of a package.
    /// </summary>
    public enum CompleteType
    {
        Success,
        Error,
        Info
    }
    #endregion
    public class UpgradeTasker
    {
        #region attribute and constructor
        /// <summary>
        /// Created once per tasker and reused; its QueryString also carries Flag from the start of
        /// a download to its completion.
        /// </summary>
        private WebClient _client;
        private string _url;
        /// <summary>
        /// Set by BeginUpgradeTaskAsync before the download starts, then read by the completion
        /// handler and GetEntryPath.
        /// </summary>
        private string _saveDir;

        public event ProgressChangeEventHandler OnProgressChanged;
        public event CompleteEventHandler OnComplete;

        /// <summary>
        /// Only stores the URL and wires the WebClient handlers; nothing is sent until
        /// BeginUpgradeTaskAsync is called.
        /// </summary>
        public UpgradeTasker(string url)
        {
            this._url = url;
            this._client = new WebClient();
            this._client.DownloadDataCompleted += new DownloadDataCompletedEventHandler(_client_DownloadDataCompleted);
            this._client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(_client_DownloadProgressChanged);
        }
        #endregion

        #region public
        /// <summary>
        /// Returns as soon as the download has started, and the result arrives later through
        /// OnComplete. An empty saveDir is rejected before any network work. Any failure while
        /// building the query or starting the download, such as a null parms table or a malformed
        /// URL, is rethrown wrapped around the original exception.
        /// </summary>
        public void BeginUpgradeTaskAsync(Hashtable parms, string saveDir, string flag)
        {
            if (string.IsNullOrEmpty(saveDir))
            {
                throw new NullReferenceException("保存路径为空");
            }
            _saveDir = saveDir;
            try
            {
                foreach (DictionaryEntry parm in parms)
                {
                    string key = parm.Key.ToString();
                    this._client.QueryString[key] = parm.Value.ToString();
                }
                // Written after the caller's parameters, so it overrides any "Flag" key in parms.
                this._client.QueryString["Flag"] = flag;
                this._client.DownloadDataAsync(new Uri(_url));
            }
            catch (Exception ex)
            {
                throw new Exception("执行下载是失败", ex);
            }
        }
        #endregion

        #region event handler
        /// <summary>
        /// WebClient raises this through the synchronization context captured by DownloadDataAsync,
        /// so a caller that starts from a UI thread receives progress on that thread.
        /// </summary>
        private void _client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (this.OnProgressChanged != null)
                this.OnProgressChanged(e.ProgressPercentage);
        }

        /// <summary>
        /// Chooses among three results: a transport error, a two-byte text reply, or a zip payload
        /// to extract.
        /// </summary>
        private void _client_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            string flag = string.Empty;//获取传过来的会话对象
            string returntype = string.Empty;
            // A missing Flag is reported as an empty string.
            if (this._client.QueryString["Flag"] != null)
            {
                flag = this._client.QueryString["Flag"];
            }

            //检查下载错误
            if (e.Error != null)
            {
                this.OnComplete(CompleteType.Error, flag, e.Error, string.Empty);
            }
            else
            {
                //有返回值，且为异常情况
                if ((sender as WebClient).ResponseHeaders != null)
                {
                    if ((sender as WebClient).ResponseHeaders[HttpResponseHeader.ContentType] != null)
                    {
                        returntype = (sender as WebClient).ResponseHeaders[HttpResponseHeader.ContentType];
                    }

                    // Only a body of exactly two bytes with the exact Content-Type "text/html;
                    // charset=utf-8" is treated as a text reply; any longer HTML body falls
                    // through to zip extraction.
                    if (returntype.Equals("text/html; charset=utf-8") && e.Result.Length == 2)
                    {
                        // Decoded with Encoding.Default, not the charset named in the header.
                        string returnValue = Encoding.Default.GetString(e.Result);
                        // Returns only when there is a subscriber; with none, the two bytes go on
                        // to the extraction step.
                        if (OnComplete != null)
                        {
                            OnComplete(CompleteType.Info, flag, null, returnValue);
                            return;
                        }
                    }
                }

                try
                {
                    #region 将下载文件，解压缩到保存目录
                    if (!string.IsNullOrEmpty(_saveDir))
                    {
                        if (!Directory.Exists(_saveDir))
                        {
                            Directory.CreateDirectory(_saveDir);
                        }

                        //下载文件压缩于内存，解压缩之，
                        try
                        {
                            // The whole package is already in e.Result, so extraction reads from
                            // memory; each file is copied in 2048-byte chunks until Read returns
                            // 0.
                            int size = 2048;
                            byte[] buffer = new byte[2048];
                            ZipEntry theEntry = null;
                            using (ZipInputStream s = new ZipInputStream(new MemoryStream(e.Result)))
                            {
                                while ((theEntry = s.GetNextEntry()) != null)
                                {

                                    // Directory entries only create folders, which keeps empty
                                    // folders from the archive.
                                    if (theEntry.IsDirectory) //解压的是空目录
                                    {
                                        string entryDir = GetEntryPath(theEntry.Name);
                                        if (!Directory.Exists(entryDir))
                                            Directory.CreateDirectory(entryDir);
                                    }
                                    else if (theEntry.Name != String.Empty) //是文件
                                    {
                                        // The parent folder is created first because the archive
                                        // may list a file without a directory entry before it;
                                        // File.Create overwrites an existing file.
                                        string entryFile = GetEntryPath(theEntry.Name);
                                        string entryParent = Path.GetDirectoryName(entryFile);
                                        if (!string.IsNullOrEmpty(entryParent) && !Directory.Exists(entryParent))
                                            Directory.CreateDirectory(entryParent);
                                        using (FileStream streamWriter = File.Create(entryFile))
                                        {
                                            while (true)
                                            {
                                                size = s.Read(buffer, 0, buffer.Length);
                                                if (size > 0)
                                                {
                                                    streamWriter.Write(buffer, 0, size);
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                            streamWriter.Close();
                                        }
                                    }
                                }
                                s.Close();
                            }
                        }
                        catch(Exception ex)
                        {
                            // Any failure in the archive, including a path rejected by
                            // GetEntryPath, stops extraction; files already written stay in the
                            // save directory.
                            if (this.OnComplete != null)
                                this.OnComplete(CompleteType.Error, flag, ex, string.Empty);
                            return;
                        }
                        
                    }
                    else
                    {
                        // Not reached through BeginUpgradeTaskAsync, which rejects an empty save
                        // directory first.
                        this.OnComplete(CompleteType.Error, flag, new Exception("解压缩出错"), string.Empty);
                        return;
                    }
                    #endregion
                }
                catch (Exception ex)
                {

                    // Catches failures outside the inner block, such as being unable to create the
                    // save directory.
                    this.OnComplete(CompleteType.Error, flag, ex, string.Empty);
                    return;
                }

                //最后，调用回调函数执行完成响应
                this.OnComplete(CompleteType.Success, flag, null, string.Empty);
            }
        }

        /// <summary>
        /// Resolves an entry name against the save directory and rejects names that escape it. For
        /// example, with saveDir C:\app\temp, the entry "..\x.dll" resolves to C:\app\x.dll, which
        /// does not start with "C:\app\temp\", so it throws.
        /// </summary>
        private string GetEntryPath(string entryName)
        {
            string baseDir = Path.GetFullPath(_saveDir);
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseDir += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, entryName));
            // The second test accepts a name that resolves to the save directory itself, which has
            // no trailing separator after GetFullPath.
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase)
                && !string.Equals(fullPath + Path.DirectorySeparatorChar, baseDir, StringComparison.OrdinalIgnoreCase))
                throw new Exception("压缩包中的路径无效：" + entryName);
            return fullPath;
        }
        #endregion
    }
}
