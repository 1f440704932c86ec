// 替身：框架工具类中日结用到的成员：登录备用金的保存键、注销加密狗。
namespace Regent.Common
{
    public partial class Utility
    {
        /// <summary>
        /// 登录时输入的备用金在本地保存所用的键：门店与营业日期。
        /// </summary>
        public static string CreateLoginReserveMoneyKey2(string shopID, string shopDate)
        {
            return shopID + "_" + shopDate;
        }

        /// <summary>
        /// 注销加密狗登录。授权替身总是拒绝登录，没有登录可注销：什么也不做。
        /// </summary>
        public static void LogoutDog()
        {
        }
    }
}
