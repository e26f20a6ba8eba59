using log4net;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WinPos.Log;
using System.Net.Http;
using Newtonsoft.Json;
using WinPos.Common;
using log4net.Config;



namespace WinPos
{
    static class Program
    {
        private static readonly ILogService log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                //  Set GlobalContext.Properties["APP_LOG_PATH"] value
                log4net.GlobalContext.Properties["APP_LOG_PATH"] = System.IO.Directory.GetCurrentDirectory() + "\\Log\\";

                string log4NetPropertiesLogPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config/Log4NetConfig.xml");

                //  Initialize / configure the log4net logging system by watching the log4net configuration file
                XmlConfigurator.ConfigureAndWatch(new FileInfo(log4NetPropertiesLogPath));

                string logFileName = log.GetLogFileName();

                //  If the logFileName is empty, throw exception to stop the process
                if (String.IsNullOrEmpty(logFileName))
                {
                    throw new Exception("Error Application Start - Can not get application log file name");
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                using (var frm = new Views.frmPST())
                {
                    if (frm.ShowDialog() != DialogResult.OK) return;
                }
                Application.Run(new Views.frmMain());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
