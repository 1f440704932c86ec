/*
 * Starts the Windows Forms application: it builds one session from four appSettings values, stores
 * it in two static slots, then passes it to the main form and runs until that form closes.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Dorvitec.Generic;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 程序入口：按设置建立会话对象，打开主窗口 PosFormMain。
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // CreateSession runs before the PosFormMain constructor, so the session is already
            // loaded and published when the form receives it.
            Application.Run(new PosFormMain(CreateSession()));
        }

        /// <summary>
        /// 按 App.config 的门店、机器、收银员、语言建立会话，门店名称、收银员姓名与营业日期取自库。
        /// </summary>
        public static GlobalDorvitec CreateSession()
        {
            GlobalDorvitec globalDorvitec = new GlobalDorvitec();
            // If an appSettings key is absent, the indexer returns null and that null reaches
            // LoadSession.
            globalDorvitec.LoadSession(ConfigurationManager.AppSettings["ShopID"], ConfigurationManager.AppSettings["Machine"],
                ConfigurationManager.AppSettings["UserID"], ConfigurationManager.AppSettings["LanguageID"]);
            // The same instance goes into both statics, so code reading either one sees this
            // session.
            GlobalDorvitec.GlobalDorvitecObject = globalDorvitec;
            Regent.Generic.GlobalRegent.GlobalRegentObject = globalDorvitec;
            return globalDorvitec;
        }
    }
}
