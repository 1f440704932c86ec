// 替身：会话对象中日结用到的成员：MiteNixMode（结账后自动重启程序），取自程序设置 MiteNixMode（1 为是）。
using System.Configuration;

namespace Regent.Generic
{
    public partial class GlobalRegent
    {
        public static bool MiteNixMode
        {
            get { return ConfigurationManager.AppSettings["MiteNixMode"] == "1"; }
        }
    }
}
