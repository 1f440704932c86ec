namespace Dorvitec.PosOne {
    using System;

    public interface IBeforeCheck {
        /// <summary>
        /// Returns true when the member SMS check passes and the sale may continue.
        /// </summary>
        bool CheckBySms(string PhoneNumber, string Name, string BillNo, string TicketId, string ShopID);

        /// <summary>
        /// This overload also says whether the customer already has VIP membership.
        /// </summary>
        bool CheckBySms(string PhoneNumber, string Name, string BillNo, string TicketId, string ShopID, bool IsHasVIP);
    }
}

namespace Dorvitec.PosOne {
    using System;

    public interface IBeforePosDayBalance {
        System.Boolean InputCustomersAndRival(System.String CustomerID, System.String CustomerName);
        /// <summary>
        /// The date is passed as a string, and its format is fixed by the implementation.
        /// </summary>
        System.Data.DataSet GetShopDailyData(System.String customerId, string date);
    }
}


namespace Dorvitec.PosOne {
    using System;

    public interface ICustomerVipInfo {
        void ShouCustomerVipInfoForm(string UserNo, string CustomerID);
    }
}

namespace Dorvitec.PosOne {
    using System;

    public interface IDiscountTicket {
        System.Data.DataSet DsDiscountTIcketInfo {
            get;
        }

        /// <summary>
        /// This holds the token coupons in use, and callers may replace the whole set.
        /// </summary>
        System.Data.DataSet DsTokencoil {
            set;
            get;
        }

        string Vip {
            set;
            get;
        }

        int PriceType {
            get;
        }

        string DiscountTicketNo {
            get;
            set;
        }

        string DiscountTicketManualID {
            get;
        }

        decimal Discount {
            get;
        }

        int DiscountByUnitPrice {
            get;
        }

        System.Data.DataTable GoodsTable {
            // Write-only: the goods lines the discount ticket is checked against.
            set;
        }

        int PriceOrder {
            get;
        }

        int GoodsQuantity {
            get;
        }
    }
}


namespace Dorvitec.PosOne {
    using System;

    public interface IGetValidTokenCoil {
        /// <summary>
        /// 获取有效代币券
        /// </summary>
        Torvoza.Fgs.Agent.FgsService.TokenCoil[] GetValidTokenCoil(string customerId, string tokenCoilId, string vip, Dorvitec.PosOne.SaleInfo saleinfo, System.Data.DataTable dt, DevExpress.XtraGrid.Views.Grid.GridView gridView, decimal amount, System.Collections.Generic.Dictionary<string, object> args);
    }
}


namespace Dorvitec.PosOne {
    using System;

    public interface IPaymentPlugin {
        /// <summary>
        /// Returns whether the plugin payment succeeded for the sale identified by the guid. The
        /// extended properties carry caller-specific values.
        /// </summary>
        bool Paymentplugin(DevExpress.XtraGrid.Views.Grid.GridView gridView, System.Guid guid, Dorvitec.PosOne.SaleInfo saleInfo,
                            System.Collections.Generic.Dictionary<string, object> extendedProperties);
        void SetAmountEditAble(DevExpress.XtraGrid.Views.Grid.GridView gridView,System.Collections.Generic.Dictionary<string, object> extendedProperties);
        void PaymentFormLoad(System.Windows.Forms.Form form, System.Collections.Generic.Dictionary<string, object> extendedProperties);
        /// <summary>
        /// Returns whether the check order could be cancelled.
        /// </summary>
        bool CancelCheckOrder(string checkOrderID, System.Collections.Generic.Dictionary<string, object> extendedProperties);
    }
}

namespace Dorvitec.PosOne {
    using System;

    public interface IPosCheckDataGridBind {
        object DataGridBind(SaleInfo saleinfo, System.Data.DataTable dt, DevExpress.XtraGrid.Views.Grid.GridView gridView, decimal amount, decimal deposiPay, System.Collections.Generic.Dictionary<string, object> args);
    }
}


namespace Dorvitec.PosOne {
    using System;

    public interface IPosDiscountControl {
        /// <summary>
        /// 是否符合折扣上传条件
        /// </summary>
        /// <param name="discount">折扣率</param>
        /// <param name="message">出错提示</param>
        /// <returns>true-符合主机折扣最高折扣</returns>
        bool IsDiscountValid(decimal discount, ref string message);

        /// <summary>
        /// 设置不判断或判断商品
        /// </summary>
        /// <param name="ShopID">门店ID</param>
        /// <param name="GoodsID">商品ID</param>
        /// <param name="Price">商品价格</param>
        /// <param name="gvSales">收银小票</param>
        bool CheckPriceControl(string ShopID, string GoodsID, decimal Price, DevExpress.XtraGrid.Views.Grid.GridView gvSales, System.Windows.Forms.Form form, ref bool isCheck);
    }
}




namespace Dorvitec.PosOne {
    using System;

    public interface IPosPayCheckData { 
        /// <summary>
        /// The result type is left to the implementation, and callers cast it as they expect.
        /// </summary>
        object CheckData(SaleInfo saleinfo, System.Data.DataTable dt, DevExpress.XtraGrid.Views.Grid.GridView gridView, decimal amount, decimal deposiPay, System.Collections.Generic.Dictionary<string, object> args);
    }
}


namespace Dorvitec.PosOne {
    using System;

    public interface IPosPayRecalAmount {
        /// <summary>
        /// 付款重算金额
        /// </summary>
        object RecalAmount(SaleInfo saleinfo, System.Data.DataTable dt, DevExpress.XtraGrid.Views.Grid.GridView gridView, decimal amount, System.Collections.Generic.Dictionary<string, object> args);
    }
}

namespace Dorvitec.PosOne {
    using System;
    using System.Data;
    using DevExpress.XtraGrid.Views.Grid;

    public interface IPosShowForm {
        /// <summary>
        /// 判断挂单小票与要付款的小票是否存在相同行并更新价格
        /// </summary>
        /// <param name="dt">更新后的点单细项</param>
        void RefreshDataSoruce(System.Data.DataTable dt);
        /// <summary>
        /// 显示付款单
        /// </summary>
        /// <param name="YingShou">应收</param>
        /// <param name="ShiShou">实收</param>
        /// <param name="dtPayment">付款单</param>
        void ShowPayment(string YingShou, string ShiShou, System.Data.DataTable dtPayment);
        /// <summary>
        /// 关闭付款单
        /// </summary>
        void ClosePayment();
    }
}

namespace Dorvitec.PosOne {
    using System;

    public interface IPosoOneKingShopCustomerID { 
        // 获取消费唯一门店ID
        string GetSaleKSCustomer_ID(Regent.Generic.WebServiceRegentGeneric _WsRegentGeneric);
    }
}


namespace Dorvitec.PosOne {
    using System;

    public interface IReduceIntegral { 
        /// <summary>
        /// 是否扣积分
        /// </summary>
        bool CanReduceIntegral(Object arges);
    }
}


namespace Dorvitec.PosOne {
    using System;
    using System.Collections.Generic;

    public interface IReturnPayment { 
        /// <summary>
        /// 返回退款方式
        /// </summary>
        bool RemoveRetailPayment(Dorvitec.PosOne.SaleInfo saleinfo, System.Collections.Generic.Dictionary<string, object> args);
    }
}


namespace Dorvitec.PosOne {
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 扫描代号券编号实现该接口
    /// </summary>
    public interface IValidTokenCoil { 
        /// <summary>
        /// Returns true when the scanned token coupon number may be used for this customer and
        /// sale.
        /// </summary>
        bool ValidTokenCoil(string customerId, string tokenCoilId, string vip, Dorvitec.PosOne.SaleInfo saleInfo, System.Collections.Generic.Dictionary<string, object> extendedProperties);
    }
}

namespace Torvoza.Pos {
    using System;

    public interface IDepositList {
        System.Data.DataSet CheckOrderFind(System.Data.DataSet dsFilter);
    }
}

namespace Torvoza.Pos { 
    using System;
    using Regent.Generic.WsRegentModule;

    public interface IPosSaleExtendBySave {
        /// <summary>
        /// 上传修改信息到云端服务器
        /// </summary>
        void SaveToServer(System.Data.DataSet dsCheck);

        /// <summary>
        /// 保存修改信息到本地
        /// </summary>
        void SaveToLocal(System.Data.DataSet dsCheck);
        /// <summary>
        /// ShopSales is passed by ref so the implementation can replace the object the caller
        /// holds.
        /// </summary>
        void SaveToServer(ref ShopSales shopSales, System.Data.DataTable dtCheckDetail, System.Data.DataTable dtPayment);
    }
}
