/*
 * Collects the string constants used by the vip payment dialog. Names without a prefix are column,
 * table and option names used as written. Names prefixed with PosVipPayment. are language-table
 * keys. A few static properties turn such a key into display text. The compiler inlines const
 * values into the code that uses them, while each property read calls the language lookup again,
 * so those texts follow the language current at the moment of reading.
 */
namespace Dorvitec.PosOne
{
    /// <summary>
    /// 会员卡付款窗口（PosVipPayment）用到的列名、表名、选项名与提示文字的键；窗口直接显示的提示与列标题按键取自语言表，没有时显示键本身。
    /// </summary>
    public static class Words
    {
        /// <summary>
        /// Standard .NET numeric format with two decimals and group separators, so 1234.5 shows as
        /// "1,234.50" under an English culture.
        /// </summary>
        public const string AMOUNTMASK = "n2";
        /// <summary>
        /// A prefixed key like this still has to be resolved through the language table before it
        /// is shown.
        /// </summary>
        public const string AUTOADD = "PosVipPayment.AUTOADD";
        public const string AllowDuplicateVipPayType = "AllowDuplicateVipPayType";
        public const string BELONGTOURPOS = "BelongToUrPos";
        public const string BLBALANCE = "BlBalance";
        public const string BLINDCARDNO = "BlindCardNo";
        public const string BLINDCARDNOTFOUND = "PosVipPayment.BLINDCARDNOTFOUND";
        public const string CARDNO = "CardNo";
        /// <summary>
        /// Unlike the const keys around it, this returns translated text, not a key; passing its
        /// result to the lookup again would treat the text as a key.
        /// </summary>
        public static string CARDNOCAPTION => Regent.Common.LanguageManager.GetLanguage("PosVipPayment.CARDNOCAPTION");
        /// <summary>
        /// Same comma-separated field list as USERIDFIELDS, but the two are separate constants, so
        /// changing one leaves the other as it is.
        /// </summary>
        public const string CARDNOFIELDS = "UserID,CardNo,VipSerialID";
        public static string CARDNONOTEXIST => Regent.Common.LanguageManager.GetLanguage("PosVipPayment.CARDNONOTEXIST");
        public const string CHANGEBLINDNO = "PosVipPayment.CHANGEBLINDNO";
        public const string FORBIDALLPAYTYPE = "ForbidAllPayType";
        public const string GetTotalOrigDprice = "GetTotalOrigDprice";
        public const string INVALIDCARDNO = "PosVipPayment.INVALIDCARDNO";
        public const string INVALIDPAYAMOUNT = "PosVipPayment.INVALIDPAYAMOUNT";
        public const string KEYBOARD = "PosVipPayment.KEYBOARD";
        public const string MANUAL = "PosVipPayment.MANUAL";
        public const string MANUALINPUTNOTALLOWED = "PosVipPayment.MANUALINPUTNOTALLOWED";
        public const string MBLIMITUSE = "MbLimitUse";
        public const string MSMVERTYVIP = "PosVipPayment.MSMVERTYVIP";
        public const string NOTALLOWRETURN = "PosVipPayment.NOTALLOWRETURN";
        public const string NOVIPACCOUNT = "PosVipPayment.NOVIPACCOUNT";
        public const string PAYTYPE = "PayType";
        public const string PAYVIP = "PayVip";
        public const string POSID = "PosID";
        public static string PROMPT => Regent.Common.LanguageManager.GetLanguage("PosVipPayment.PROMPT");
        public const string READCARDAUTO = "ReadCardAuto";
        public const string READCARDTITLE = "PosVipPayment.READCARDTITLE";
        public static string RETURNEXCEEDSAMOUNT => Regent.Common.LanguageManager.GetLanguage("PosVipPayment.RETURNEXCEEDSAMOUNT");
        public const string RestoreTotalOrigDprice = "RestoreTotalOrigDprice";
        public const string SERIALID = "SerialID";
        public const string SMSVERIFYVIPPAY = "PosVipPayment.SMSVERIFYVIPPAY";
        public const string TITLE = "PosVipPayment.TITLE";
        public const string USERID = "UserID";
        public const string USERIDFIELDS = "UserID,CardNo,VipSerialID";
        public const string VERIFYCANCELLED = "PosVipPayment.VERIFYCANCELLED";
        public const string VERIFYINFOEMPTY = "PosVipPayment.VERIFYINFOEMPTY";
        public const string VIPALREADYEXISTS = "PosVipPayment.VIPALREADYEXISTS";
        public const string VIPBALANCE = "VipBalance";
        public static string VIPNO => Regent.Common.LanguageManager.GetLanguage("PosVipPayment.VIPNO");
        public const string VIPSERIALID = "VipSerialID";
        public const string VIPUSERID = "VipUserID";
        public const string V_VIP = "V_VIP";
        public const string Y = "Y";
        public static string YOURVERIFYCODEISSENT => Regent.Common.LanguageManager.GetLanguage("PosVipPayment.YOURVERIFYCODEISSENT");
    }
}
