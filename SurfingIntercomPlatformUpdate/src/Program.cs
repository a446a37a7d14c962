/*
 * Starts the updater window only when the first command-line argument gives a download URL; with
 * no arguments the process exits without showing anything.
 */
using System;
using System.Windows.Forms;

namespace SurfingIntercomPlatformUpdate
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                updateForm update = new updateForm();
                update.url = args[0];
                Application.Run(update);
            }
        }

    }
}
