using PosIO;
using Regent.Generic;

using DevExpress.XtraGrid.Views.Grid;


namespace Dorvitec.PosOne
{
    /// <summary>
    /// Extends Regent.Common.Utility with helpers for the till, so members of the base class are
    /// reachable through this class as well.
    /// </summary>
    public class Utility : Regent.Common.Utility
    {
        
        /// <summary>
        /// One web service client is created when the type is first used and is shared by every
        /// caller of this class.
        /// </summary>
        private static WebServiceRegentGeneric _wsRegentOnline = new WebServiceRegentGeneric();
        
        public static bool IsReturnSaleStatus(string saleStatus)
        {
            return true;
        }
        
        private static string GetShowVipCardNo()
        {
            return null;
        }
        
        public static string GetDiscountDigitByOptions(decimal discount)
        {
            return null;
        }
        
        public static decimal GetDiscountPriceByOptions(decimal price)
        {
            return new decimal();
        }
        
        public static decimal GetDpDiscount(object discountPrice, object dpPrice)
        {
            return new decimal();
        }
        
        public static bool HasTokencoilPlugin()
        {
            return true;
        }
        
        public static bool IsDiscountValid(decimal discount, ref string message)
        {
            return true;
        }
        
        public static void CardReaderSetting(PosIO.ICardReader cardReader, WebServiceRegentGeneric WregentGeneric)
        {
        }
        
        public static void RestoreLayoutFromXml(GridView gv, string layoutFileName)
        {
        }
    }
}
