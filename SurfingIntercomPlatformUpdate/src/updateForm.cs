/*
 * Runs an in-place update of the program folder. On load it copies the current folder into a
 * backup subfolder, then uses UpgradeTasker to download the package from url and unpack it into a
 * staging subfolder. On success the staged files are copied over the program folder, and a copy
 * failure restores files from the backup. In every case updateForm_oncomplete removes both
 * subfolders, shows the result and ends the process. url must be set before the form is shown,
 * because Load uses it.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SurfingIntercomPlatformUpdate.Taskers;

namespace SurfingIntercomPlatformUpdate
{
    public class updateForm : Form
    {
        public updateForm()
        {
            InitializeComponent();
        }
        public string url;
        string _localPath;
        private void updateForm_Load(object sender, EventArgs e)
        {
            //记录程序运行路径
            _localPath = AppDomain.CurrentDomain.BaseDirectory;
            //保存当前版本到备份目录
            CopyFiles(_localPath, Path.Combine(_localPath, Contents.DIR_BACK), false);
            //使用线程进行下载的参数
            UpgradeTasker task = new UpgradeTasker(url);
            task.OnProgressChanged += new ProgressChangeEventHandler(_upgradeTask_OnProgressChanged);
            task.OnComplete += new CompleteEventHandler(_upgradeTask_OnComplete);
            //开始下载
            Hashtable parms = new Hashtable();
            // The backup was taken just before this call, so it holds the pre-update files if a
            // rollback is needed.
            task.BeginUpgradeTaskAsync(parms, Path.Combine(_localPath, Contents.DIR_UPGRADE), string.Empty);
        }

        private void _upgradeTask_OnProgressChanged(int percent)
        {
            // percent runs from 0 to 100, matching the progress bar's default range.
            this.progressBar1.Value = percent;
        }

        /// <summary>
        /// Info and Error results skip the copy and report failure; only an exception during the
        /// copy triggers the rollback from the backup folder.
        /// </summary>
        private void _upgradeTask_OnComplete(CompleteType completetype, string flag, Exception ex, string info)
        {
            string tempDir = Path.Combine(_localPath, Contents.DIR_UPGRADE);
            string message = "";
            try
            {
                //复制文件（仅在下载并解压缩成功时）
                if (completetype == CompleteType.Success)
                    CopyFiles(tempDir, _localPath, true);
                message = completetype == CompleteType.Success ? "更新完成！" : "对不起，更新失败！";
            }
            catch (Exception)
            {
                message = "对不起，更新失败！";
                //回滚当前版本
                CopyFiles(Path.Combine(_localPath, Contents.DIR_BACK), _localPath, true);
            }
            result = message;
            updateForm_oncomplete();
        }
        /// <summary>
        /// Compared with the success text in updateForm_oncomplete to decide whether to launch the
        /// main program.
        /// </summary>
        string result = "";
        public void updateForm_oncomplete()
        {
            // The backup is deleted even after a rollback, so it exists only for this run.
            Directory.Delete(Path.Combine(_localPath, Contents.DIR_BACK), true);
            if (Directory.Exists(Path.Combine(_localPath, Contents.DIR_UPGRADE)))
                Directory.Delete(Path.Combine(_localPath, Contents.DIR_UPGRADE), true);
            MessageBox.Show(result);
            this.Close();
            if (result == "更新完成！")
            {
                ProcessStartInfo startInfo = new ProcessStartInfo(Path.Combine(Application.StartupPath, "TYDJ.exe"));
                Process.Start(startInfo);
            }
            // Ends the process right after any relaunch, without waiting for the closing form.
            Process.GetCurrentProcess().Kill();
        }
        /// <summary>
        /// 复制文件
        /// </summary>
        private void CopyFiles(string varFromDirectory, string varToDirectory, bool isdelete)
        {
            // Recursive copy that overwrites existing files; the destination is created first, and
            // a missing source copies nothing.
            if (!Directory.Exists(varToDirectory))
            {
                Directory.CreateDirectory(varToDirectory);
            }

            if (!Directory.Exists(varFromDirectory))
            {
                return;
            }

            string[] directories = Directory.GetDirectories(varFromDirectory);
            if (directories.Length > 0)
            {
                foreach (string path in directories)
                {
                    // Skips a subfolder named like the destination, so copying the program folder
                    // into its "back" subfolder does not copy the backup into itself.
                    if (Path.GetFileName(path) != Path.GetFileName(varToDirectory))
                        CopyFiles(path, varToDirectory + path.Substring(path.LastIndexOf(Path.DirectorySeparatorChar)), false);
                }
            }

            string[] files = Directory.GetFiles(varFromDirectory);
            if (files.Length > 0)
            {
                foreach (string fileName in files)
                {
                    File.Copy(fileName, varToDirectory + fileName.Substring(fileName.LastIndexOf(Path.DirectorySeparatorChar)), true);
                }
            }
        }
        #region InitializeComponent
        protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "正在检测……";
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.Lime;
            this.progressBar1.Location = new System.Drawing.Point(15, 41);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(325, 15);
            this.progressBar1.TabIndex = 1;
            // 
            // updateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 86);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "updateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "检测更新";
            this.Load += new System.EventHandler(this.updateForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
        private IContainer components;
        private Label label1;
        private ProgressBar progressBar1;



    }
}
