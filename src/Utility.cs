/*
 * Static helpers for the point-of-sale client. They look up whether a sale status is a return type
 * in the database, and round and format discounts and prices to decimal places set in options.
 * They check discounts against a plugin or the MinDiscount option, set a card reader port, and
 * restore grid layouts. Most option reads go through one shared static web-service client.
 */
using System;
using PosIO;
using Regent.Generic;

using DevExpress.XtraGrid.Views.Grid;


namespace Dorvitec.PosOne
{
    public class Utility : Regent.Common.Utility
    {
        
        /// <summary>
        /// Created once, when the class is first used, and shared by every helper here that reads
        /// options.
        /// </summary>
        private static WebServiceRegentGeneric _wsRegentOnline = new WebServiceRegentGeneric();
        
        /// <summary>
        /// 该销售状态是否退货类（退货、换货）：取自库中销售状态表。
        /// </summary>
        public static bool IsReturnSaleStatus(string saleStatus)
        {
            // Only an IsReturn value that converts to exactly 1 counts as a return status. Any
            // other value gives false.
            return GenericObject.ConvertToInt(StandIn.Store.Scalar("select IsReturn from SaleStatus where SaleStatusID=@p0", saleStatus)) == 1;
        }
        
        /// <summary>
        /// 选项：会员卡号的显示方式。
        /// </summary>
        private static string GetShowVipCardNo()
        {
            return _wsRegentOnline.GetOptions("ShowVipCardNo");
        }

        /// <summary>
        /// 选项中的小数位数；没有设置时为 2。
        /// </summary>
        private static int GetDigits(string optionID)
        {
            string value = _wsRegentOnline.GetOptions(optionID);
            // An empty option falls back to 2 places. For example, with DiscountDigit unset,
            // 0.8567 becomes 0.86.
            return value == "" ? 2 : GenericObject.ConvertToInt(value);
        }
        
        /// <summary>
        /// 折扣按选项 DiscountDigit 的小数位数显示。
        /// </summary>
        public static string GetDiscountDigitByOptions(decimal discount)
        {
            // The option is read twice: once to round and once to build the "F" format, which pads
            // zeros. With 3 digits, 0.8 shows as "0.800".
            return Math.Round(discount, GetDigits("DiscountDigit"), MidpointRounding.AwayFromZero).ToString("F" + GetDigits("DiscountDigit"));
        }
        
        /// <summary>
        /// 折后价按选项 PriceDigit 的小数位数四舍五入。
        /// </summary>
        public static decimal GetDiscountPriceByOptions(decimal price)
        {
            return Math.Round(price, GetDigits("PriceDigit"), MidpointRounding.AwayFromZero);
        }
        
        /// <summary>
        /// 折后价对吊牌价的折扣（按 DiscountDigit 位数）；吊牌价为 0 时为 0。
        /// </summary>
        public static decimal GetDpDiscount(object discountPrice, object dpPrice)
        {
            decimal dp = GenericObject.ConvertToDecimal(dpPrice);
            // Guards against dividing by zero and treats that case as no discount.
            if (dp == 0)
                return 0;
            // Example: a discount price of 85 against a tag price of 120 gives 0.70833, which
            // rounds to 0.71 with 2 digits.
            return Math.Round(GenericObject.ConvertToDecimal(discountPrice) / dp, GetDigits("DiscountDigit"), MidpointRounding.AwayFromZero);
        }
        
        /// <summary>
        /// 是否装有代币券插件。
        /// </summary>
        public static bool HasTokencoilPlugin()
        {
            // Only checks whether a plugin is registered under the interface name.
            return new PluginManager.PluginManager().GetPluginFunction(typeof(IValidTokenCoil).Name) != null;
        }
        
        /// <summary>
        /// 折扣是否不低于允许的最低折扣（装有 IPosDiscountControl 插件时由插件判断，否则按选项 MinDiscount）。
        /// </summary>
        public static bool IsDiscountValid(decimal discount, ref string message)
        {
            IPosDiscountControl control = new PluginManager.PluginManager().GetPluginFunction(typeof(IPosDiscountControl).Name) as IPosDiscountControl;
            // When the plugin is present, it alone decides, and MinDiscount is not read.
            if (control != null)
                return control.IsDiscountValid(discount, ref message);
            string minimum = _wsRegentOnline.GetOptions("MinDiscount");
            // An empty option means there is no floor. Only a value strictly below the floor
            // fails: with "0.5", 0.45 is rejected and 0.5 passes.
            if (minimum != "" && discount < GenericObject.ConvertToDecimal(minimum))
            {
                message = string.Format("折扣 {0} 低于允许的最低折扣 {1}。", discount, minimum);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// 读卡器按选项 CardReaderPort 设置端口。
        /// </summary>
        public static void CardReaderSetting(PosIO.ICardReader cardReader, WebServiceRegentGeneric WregentGeneric)
        {
            string port = WregentGeneric.GetOptions("CardReaderPort");
            // An empty option keeps the reader's current port.
            if (port != "")
                cardReader.Port = port;
        }
        
        /// <summary>
        /// 表格按保存过的布局文件恢复；文件不存在（从未保存过）时保持原样。
        /// </summary>
        public static void RestoreLayoutFromXml(GridView gv, string layoutFileName)
        {
            // Skips an empty name or a missing file, so the grid keeps its default layout.
            if (!string.IsNullOrEmpty(layoutFileName) && System.IO.File.Exists(layoutFileName))
                gv.RestoreLayoutFromXml(layoutFileName);
        }
    }
}
