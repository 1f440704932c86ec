// 替身：加密狗授权服务。这里没有授权服务器：服务连不上，每次申请、登录、校验都被拒绝。
namespace Torvoza.SuperDog.Common
{
    public enum FeatureEnum { FEATURE_AGENT = 0, FEATURE_POS = 1 }

    public enum ApplyStatus { ApplyStatusNotExists = 0, ApplyStatusSucess = 1, ApplyStatusRefused = 2 }

    public enum AuthStatus { AuthStatusSucess = 0, AuthStatusFailed = -1, AuthStatusKilled = -5, AuthStatusKickNotice = -6 }

    public class ClientInfo
    {
        public int FeatureID;
        public string ItemID;
        public string ItemName;
        public string ApplyUserNo;
        public string ApplyUserName;
    }

    public class LoginInfo
    {
        public string ProcessID;
        public int FeatureID;
        public int VersionID;
        public string PcID;
        public string UserNo;
        public string UserName;
    }

    public static class ResourceHelper
    {
        public static string GetResourceString(string key)
        {
            return key;
        }

        public static string GetStatusDescription(int status)
        {
            return "licence refused (" + status + ")";
        }
    }
}

namespace Torvoza.SuperDog.Wrap
{
    using Torvoza.SuperDog.Common;

    public class Validate
    {
        public string ServiceURL { get; set; }

        /// <summary>
        /// 没有授权服务可连。
        /// </summary>
        public bool InstanceService()
        {
            return false;
        }

        public ClientInfo BuildClientInfo()
        {
            return new ClientInfo();
        }

        public LoginInfo BuildLoginInfo()
        {
            return new LoginInfo();
        }

        public ApplyStatus GetApplyStatus(ClientInfo info)
        {
            return ApplyStatus.ApplyStatusRefused;
        }

        public ApplyStatus ShowApplyForm(ClientInfo info)
        {
            return ApplyStatus.ApplyStatusRefused;
        }

        public int Login(ref LoginInfo info)
        {
            return (int)AuthStatus.AuthStatusFailed;
        }

        public int Check(LoginInfo info)
        {
            return (int)AuthStatus.AuthStatusFailed;
        }

        public int Logout(LoginInfo info)
        {
            return (int)AuthStatus.AuthStatusFailed;
        }

        public int GetExtVersionString(ref string text)
        {
            return (int)AuthStatus.AuthStatusFailed;
        }

        public string GetResourceString(string key)
        {
            return ResourceHelper.GetResourceString(key);
        }

        public string GetStatusDescription(int status)
        {
            return ResourceHelper.GetStatusDescription(status);
        }

        public int GetCheckInterval()
        {
            return 0;
        }
    }
}
