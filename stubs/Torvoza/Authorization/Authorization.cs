// 替身：旧版授权服务。这里没有授权服务器：每次申请都被拒绝。
namespace Torvoza.Authorization.Interface
{
    public enum FeatureEnum { FEATURE_AGENT = 0, FEATURE_POS = 1 }

    public enum ApplyStatus { ApplyStatusNotExists = 0, ApplyStatusSucess = 1, ApplyStatusRefused = 2 }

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
    }
}

namespace Torvoza.Authorization.Wrap
{
    using Torvoza.Authorization.Interface;

    public class Validate
    {
        public ClientInfo BuildClientInfo()
        {
            return new ClientInfo();
        }

        public ApplyStatus GetApplyStatus(ClientInfo info)
        {
            return ApplyStatus.ApplyStatusRefused;
        }

        public ApplyStatus ShowApplyForm(ClientInfo info)
        {
            return ApplyStatus.ApplyStatusRefused;
        }
    }
}
