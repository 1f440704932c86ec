// 替身：会员模块的会员查询对话框在 Regent.Vip 下的名字；成员都在 Dorvitec.Vip.PosVipInquire。
namespace Regent.Vip
{
    /// <summary>
    /// 会员查询为谁而开：ShotMessage 为发短信（可选多个会员，带回其手机号）。
    /// </summary>
    public enum VipFromType
    {
        Normal,
        ShotMessage
    }

    public class PosVipInquire : Dorvitec.Vip.PosVipInquire
    {
        public PosVipInquire(string languageID, bool isSelect, bool isReturn, Regent.Generic.GlobalRegent globalRegent)
            : base(languageID, isSelect, isReturn, (Dorvitec.Generic.GlobalDorvitec)globalRegent)
        {
        }
    }
}
