using System;
using System.Windows.Forms;
using Dorvitec.Generic;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// Main has an empty body, so the process exits immediately without opening any form.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
        }
    }
}
