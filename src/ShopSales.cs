/*
 * Saves a point-of-sale sale (header, detail lines, payments and many optional side tables)
 * through StandIn.Store, and builds and pushes WeChat-style VIP messages after points are added.
 * Both older-style Business2 overloads fill in defaults and forward to the thirteen-parameter
 * Business2, which validates the sale, works out change and then writes every table inside one
 * StandIn.Store.InTransaction call. Text, Number and Has read loosely named DataRow columns so
 * callers can pass tables with differing column names. SaveRows and SaveExtra insert a table row
 * by row with the check number and a per-table row counter. ReturnMessage is one static value
 * shared by every caller and holds the latest failure reason.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using RegentCommon;
using RegentCommon.Business;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using QuabeNia;
using System.Windows.Forms;
using Regent.Generic;
using static Torvoza.Eip.AccessRightManager.Local;
using RegentVip;
using RegentFgsClient;
using Torvoza.Fgs.Agent;
using RegentCommon.POS;
using System.Collections.Generic;
using RegentCommon.Security;
using RegentCommon.FunctionPublishes.PosOne;
using PluginManager;
using RegentPrint.Class;
using RegentLibrary;
using RegentLibrary.Animation;
using Newtonsoft.Json;
using Torvoza.SuperDog.Common;
using ReportManager;
using Torvoza.Eip.Interfaces;
using static Torvoza.Eip.AccessRightManager;
using DevExpress.XtraEditors;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// ShopSales
    /// </summary>
    public class ShopSales
    {
        private static WebServiceRegentModule _RegentModule = new WebServiceRegentModule();
        private static WebServiceRegentGeneric _RegentGeneric = new WebServiceRegentGeneric();
        /// <summary>
        /// Static backing store for ReturnMessage, so concurrent or interleaved saves all read and
        /// write the same message.
        /// </summary>
        private static string mReturnMessage = "";

        /// <summary>
        /// 业务2
        /// </summary>
        /// <param name="dt">dtDt</param>
        /// <param name="dt1">dtDt1</param>
        /// <param name="sCustomerId">sCustomerId</param>
        /// <param name="sRemark">sRemark</param>
        /// <param name="sUserId">sUserId</param>
        /// <param name="sVipId">sVipId</param>
        /// <param name="cheng">cheng</param>
        /// <param name="dt2">dt2</param>
        /// <param name="sClassName">sClassName</param>
        /// <param name="dtVipPayment">dtVipPayment</param>
        /// <param name="machineID">machineID</param>
        /// <param name="posBalaceDate">posBalaceDate</param>
        /// <param name="manual_ID">manual_ID</param>
        /// <param name="newManual_ID">newManual_ID</param>
        /// <param name="counteractIntegral">counteractIntegral 抵充积分</param>
        /// <returns></returns>
        public static string Business2(DataTable dt, DataTable dt1, string sCustomerId, string sRemark, string sUserId, string sVipId, string cheng, DataTable dt2, string sClassName, DataTable dtVipPayment, string machineID, DateTime posBalaceDate, string manual_ID, string newManual_ID, decimal counteractIntegral, System.Data.DataTable _DtMarket)
        {
            // 旧式调用：表头由参数组成，商场信息随扩展数据集保存。
            DataTable head = NewCheckHead();
            // Only the columns set below get values, so ShopID, CheckID, UserShift and TotalAmount
            // stay DBNull; Has treats them as missing, and the full overload then takes them from
            // the session or from the detail-line sum.
            DataRow drCheck = head.NewRow();
            drCheck["CustomerID"] = sCustomerId;
            drCheck["Remark"] = sRemark;
            drCheck["UserID"] = sUserId;
            drCheck["VipID"] = sVipId;
            // The change text is converted to a decimal here, because the full overload reads
            // ChangeAmount as a number.
            drCheck["ChangeAmount"] = GenericObject.ConvertToDecimal(cheng);
            drCheck["ClassName"] = sClassName;
            drCheck["MachineID"] = machineID;
            drCheck["CheckDate"] = posBalaceDate.ToString("yyyy-MM-dd");
            // A non-empty newManual_ID replaces manual_ID; an empty or null one keeps the old
            // value.
            drCheck["ManualID"] = string.IsNullOrEmpty(newManual_ID) ? manual_ID : newManual_ID;
            drCheck["CounteractIntegral"] = counteractIntegral;
            head.Rows.Add(drCheck);
            DataSet dsEx = new DataSet();
            if (_DtMarket != null)
            {
                // Copying first means the rename does not touch the caller's table, and lets the
                // copy join dsEx, since a DataTable already in another DataSet cannot be added to
                // a second one.
                DataTable market = _DtMarket.Copy();
                market.TableName = "Market";
                dsEx.Tables.Add(market);
            }
            // dt2 is passed as the token-coil table, the other side tables are null, and payment
            // status is fixed at 1; the "Market" table is saved as market rows only if it has a
            // FIELD1 column, and otherwise through SaveExtra.
            return Business2(dt, dt1, drCheck, dt2, dtVipPayment, null, null, null, null, null, null, 1, dsEx);
        }

        /// <summary>
        /// 小票表头的列（ShopCheck 的列），供调用者填写 drCheck。
        /// </summary>
        public static DataTable NewCheckHead()
        {
            // Callers fill a row of this table as drCheck; the full Business2 reads these same
            // column names, and any it does not find fall back to defaults.
            DataTable head = new DataTable("ShopCheck");
            foreach (string name in new string[] { "CheckID", "ShopID", "MachineID", "CheckDate", "UserID", "UserShift", "CustomerID", "VipID", "ManualID", "SaleStatusID", "Remark", "ClassName" })
                head.Columns.Add(name, typeof(string));
            foreach (string name in new string[] { "TotalAmount", "ChangeAmount", "DiscountAmount", "CounteractIntegral" })
                head.Columns.Add(name, typeof(decimal));
            return head;
        }

        /// <summary>
        ///反馈后台返回的信息
        /// </summary>
        public static string ReturnMessage
        {
            get { return mReturnMessage; }
            set { mReturnMessage = value; }
        }

        /// <summary>
        /// 业务2 Pos
        /// </summary>
        /// <param name="dtCheckDetail">dtCheckDetail</param>
        /// <param name="dtPayment">dtPayment</param>
        /// <param name="drCheck">drCheck</param>
        /// <param name="dtTokenCoil">dtTokenCoil</param>
        /// <param name="dtVipPayment">dtVipPayment</param>
        /// <param name="dtCheckScale">dtCheckScale</param>
        /// <param name="dtDepositCardUse">dtDepositCardUse</param>
        /// <param name="dtPromoList">dtPromoList</param>
        /// <param name="dtLabel">dtLabel</param>
        /// <param name="dtCheckBandCard">dtCheckBandCard</param>
        /// <returns></returns>
        public static string Business2(DataTable dtCheckDetail, DataTable dtPayment, DataRow drCheck, DataTable dtTokenCoil, DataTable dtVipPayment, DataTable dtCheckScale, DataTable dtDepositCardUse, DataTable dtPromoList, DataTable dtLabel, DataTable dtCheckBandCard, DataSet dsEx)
        {
            // Passes no receiver info and payment status 1 to the full overload.
            return Business2(dtCheckDetail, dtPayment, drCheck, dtTokenCoil, dtVipPayment, dtCheckScale, dtDepositCardUse, dtPromoList, dtLabel, dtCheckBandCard, null, 1, dsEx);
        }

        /// <summary>
        /// 保存一笔销售：表头、明细、付款、会员付款、用券、营业员分成、储值卡、促销、标签、银行卡、收货人与扩展表，
        /// 在一个事务中写入。返回小票号；失败时返回 null，原因在 ReturnMessage，库中不留下任何一行。
        /// 表头缺的门店、机器、营业日期、收银员、班次取自会话；应收金额缺时为明细金额合计。
        /// 付款行的金额为收款，找零（ChangeAmount）从可找零的付款方式中扣去后保存；付款合计须等于应收金额。
        /// </summary>
        public static string Business2(DataTable dtCheckDetail, DataTable dtPayment, DataRow drCheck, DataTable dtTokenCoil, DataTable dtVipPayment, DataTable dtCheckScale, DataTable dtDepositCardUse, DataTable dtPromoList, DataTable dtLabel, DataTable dtCheckBandCard, DataTable dtReceiverInfo, int paymentStatusID, DataSet dsEx)
        {
            // Cleared first so a successful save leaves an empty message rather than one left over
            // from an earlier call.
            ReturnMessage = "";
            GlobalRegent global = GlobalRegent.GlobalRegentObject;
            // An empty detail table fails before any database access.
            if (dtCheckDetail == null || dtCheckDetail.Rows.Count == 0)
            {
                ReturnMessage = "没有销售明细，不能保存。";
                return null;
            }
            // Text also treats an empty string as missing, so a blank ShopID in drCheck still
            // falls back to the session value; with no session object it falls back to "" or
            // today's date.
            string shopID = Text(drCheck, "ShopID", global == null ? "" : global.ShopID);
            string machineID = Text(drCheck, "MachineID", global == null ? "" : global.Machine);
            string checkDate = Text(drCheck, "CheckDate", global == null ? DateTime.Today.ToString("yyyy-MM-dd") : global.ShopDate);
            decimal totalCount = 0, detailAmount = 0;
            foreach (DataRow row in dtCheckDetail.Rows)
            {
                // Quantity is read from Count, or from Quantity when Count is absent or DBNull.
                totalCount += Number(row, "Count", "Quantity");
                detailAmount += Number(row, "Amount");
            }
            // Without a TotalAmount the amount due is the sum of detail Amounts, for example lines
            // of 30 and 65 give 95.
            decimal totalAmount = Has(drCheck, "TotalAmount") ? GenericObject.ConvertToDecimal(drCheck["TotalAmount"]) : detailAmount;
            decimal change = Has(drCheck, "ChangeAmount") ? GenericObject.ConvertToDecimal(drCheck["ChangeAmount"]) : 0;

            // 付款行：去掉金额为 0 的行，找零从可找零的付款方式扣去。
            List<object[]> payments = new List<object[]>();
            decimal paid = 0;
            if (dtPayment != null)
            {
                foreach (DataRow row in dtPayment.Rows)
                {
                    // Zero-amount rows are dropped, so they are neither saved nor counted in paid.
                    decimal amount = Number(row, "Amount", "PayAmount", "PaymentMoney");
                    if (amount == 0)
                        continue;
                    // Pay way id and name fall back to the PaymentID and PaymentName columns when
                    // the PayWay columns are missing or empty.
                    payments.Add(new object[] { Text(row, "PayWayID", Text(row, "PaymentID", "")), Text(row, "PayWayName", Text(row, "PaymentName", "")), amount, Text(row, "CardNo", "") });
                    paid += amount;
                }
            }
            // paid keeps the tendered total; only the stored row amounts are reduced by change.
            decimal changeLeft = change;
            foreach (object[] payment in payments)
            {
                // A zero or negative change stops the loop at once and leaves every payment as
                // given.
                if (changeLeft <= 0)
                    break;
                // The PayWayFlag lookup runs outside the transaction, once per payment until the
                // change is used up; only ways whose FisChange is 1 can give change.
                if (GenericObject.ConvertToInt(StandIn.Store.Scalar("select FisChange from PayWayFlag where ClassID=@p0", payment[0])) == 1)
                {
                    // Example: change 5 against a change-giving cash row of 100 stores 95 and
                    // leaves 0 to take; against a row of 3 it stores 0 and moves 2 on to the next
                    // eligible row.
                    decimal taken = Math.Min(changeLeft, (decimal)payment[2]);
                    payment[2] = (decimal)payment[2] - taken;
                    changeLeft -= taken;
                }
            }
            // Change left over means the change-giving payments were too small to cover it.
            if (changeLeft > 0)
            {
                ReturnMessage = "找零 " + change.ToString("0.00") + " 超出可找零的付款金额。";
                return null;
            }
            // The net payment must match the amount due to within half a cent; with paid 100,
            // change 5 and total 95 the difference is 0 and the sale goes on.
            if (Math.Abs(paid - change - totalAmount) >= 0.005m)
            {
                ReturnMessage = string.Format("付款合计 {0:0.00} 与应收金额 {1:0.00} 不符。", paid - change, totalAmount);
                return null;
            }

            // A CheckID given by the caller is used as is; an empty one is generated inside the
            // transaction.
            string checkID = Text(drCheck, "CheckID", "");
            try
            {
                // checkID is captured and may be assigned inside the lambda; any exception thrown
                // in it is caught below and the method returns null.
                StandIn.Store.InTransaction(cn =>
                {
                    if (checkID == "")
                    {
                        // 小票号：门店 + 机器 + 营业日期 + 四位流水。
                        string prefix = shopID + machineID + checkDate.Replace("-", "");
                        // The serial is one more than the number of existing checks whose ID
                        // starts with the prefix; with three such checks it becomes 4, written as
                        // "0004".
                        long serial = Convert.ToInt64(StandIn.Store.Command(cn, "select count(*) from ShopCheck where CheckID like @p0", new object[] { prefix + "%" }).ExecuteScalar()) + 1;
                        checkID = prefix + serial.ToString("0000");
                    }
                    // PayAmount is stored net of change, OperDate is the current time, and
                    // SaleStatusID defaults to "0" when drCheck gives none.
                    StandIn.Store.Command(cn, "insert into ShopCheck (CheckID, ShopID, MachineID, CheckDate, OperDate, UserID, UserShift, CustomerID, VipID, ManualID, SaleStatusID, PaymentStatusID, TotalCount, TotalAmount, PayAmount, ChangeAmount, DiscountAmount, CounteractIntegral, ClassName, Remark)"
                        + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19)",
                        new object[] { checkID, shopID, machineID, checkDate, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            Text(drCheck, "UserID", global == null ? "" : global.UserID), Text(drCheck, "UserShift", global == null ? "" : global.UserShift),
                            Text(drCheck, "CustomerID", ""), Text(drCheck, "VipID", ""), Text(drCheck, "ManualID", ""), Text(drCheck, "SaleStatusID", "0"), paymentStatusID,
                            totalCount, totalAmount, paid - change, change, Has(drCheck, "DiscountAmount") ? GenericObject.ConvertToDecimal(drCheck["DiscountAmount"]) : 0m,
                            Has(drCheck, "CounteractIntegral") ? GenericObject.ConvertToDecimal(drCheck["CounteractIntegral"]) : 0m, Text(drCheck, "ClassName", ""), Text(drCheck, "Remark", "") }).ExecuteNonQuery();
                    // 抵充积分（积分兑换所用的积分）从会员的积分扣去。
                    StandIn.Store.Command(cn, "update Vip set Points=Points-@p1 where VipID=@p0", new object[] { Text(drCheck, "VipID", ""), Number(drCheck, "CounteractIntegral") }).ExecuteNonQuery();
                    // Detail rows are numbered from 1 in table order, and each goods id falls back
                    // to a Goods column.
                    int rowNo = 0;
                    foreach (DataRow row in dtCheckDetail.Rows)
                    {
                        StandIn.Store.Command(cn, "insert into ShopCheckDetail (CheckID, RowNo, GoodsID, GoodsName, ColorID, SizeID, Barcode, Count, RetailPrice, Price, Amount, SalesManID) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                            new object[] { checkID, ++rowNo, Text(row, "GoodsID", Text(row, "Goods", "")), Text(row, "GoodsName", ""), Text(row, "ColorID", ""), Text(row, "SizeID", ""), Text(row, "Barcode", ""),
                                Number(row, "Count", "Quantity"), Number(row, "RetailPrice"), Number(row, "Price"), Number(row, "Amount"), Text(row, "SalesManID", "") }).ExecuteNonQuery();
                    }
                    // Reset so payment rows are also numbered from 1.
                    rowNo = 0;
                    foreach (object[] payment in payments)
                    {
                        StandIn.Store.Command(cn, "insert into ShopCheckPayment (CheckID, RowNo, PayWayID, PayWayName, Amount, CardNo) values (@p0, @p1, @p2, @p3, @p4, @p5)",
                            new object[] { checkID, ++rowNo, payment[0], payment[1], payment[2], payment[3] }).ExecuteNonQuery();
                    }
                    // 会员卡付款（PosVipPayment 的表：UserID 卡号，SerialID 储值账户，PayVip 金额）：记下并从账户所属会员的余额扣去。
                    SaveRows(cn, checkID, dtVipPayment, "insert into ShopCheckVipPayment (CheckID, RowNo, CardNo, PayWayID, Amount) values (@p0, @p1, @p2, @p3, @p4)",
                        row => new object[] { Text(row, "UserID", Text(row, "CardNo", Text(row, "VipID", ""))), Text(row, "PayWayID", Text(row, "PaymentID", "")), Number(row, "PayVip", "Amount", "PayAmount") });
                    // A second pass over the same rows adjusts balances after they have been
                    // recorded.
                    if (dtVipPayment != null)
                    {
                        foreach (DataRow row in dtVipPayment.Rows)
                        {
                            // Deleted rows and rows with no SerialID are recorded only; a row with
                            // one lowers the balance of the Vip that owns that stored-value
                            // account.
                            if (row.RowState != DataRowState.Deleted && Text(row, "SerialID", "") != "")
                                StandIn.Store.Command(cn, "update Vip set Balance=Balance-@p1 where VipID=(select VipID from VipStoredValue where SerialID=@p0)", new object[] { Text(row, "SerialID", ""), Number(row, "PayVip", "Amount", "PayAmount") }).ExecuteNonQuery();
                        }
                    }
                    // 券（退回券窗口的表：TokenCode 券号，TokenCoilAmount 面额）：记下并把券记为已使用。
                    SaveRows(cn, checkID, dtTokenCoil, "insert into ShopCheckTokenCoil (CheckID, RowNo, TokenID, Amount) values (@p0, @p1, @p2, @p3)",
                        row => new object[] { Text(row, "TokenID", Text(row, "TokenCoilId", Text(row, "TokenCode", ""))), Number(row, "Amount", "AMOUNT", "TokenCoilAmount") });
                    // Token ids come from TokenID, then TokenCoilId, then TokenCode, the same
                    // order used when recording them.
                    if (dtTokenCoil != null)
                    {
                        foreach (DataRow row in dtTokenCoil.Rows)
                        {
                            // Deleted rows are neither recorded nor marked used.
                            if (row.RowState != DataRowState.Deleted)
                                StandIn.Store.Command(cn, "update TokenCoil set Used=1 where TokenCoilId=@p0", new object[] { Text(row, "TokenID", Text(row, "TokenCoilId", Text(row, "TokenCode", ""))) }).ExecuteNonQuery();
                        }
                    }
                    // The sales staff id falls back to UserID when SalesManID is empty.
                    SaveRows(cn, checkID, dtCheckScale, "insert into ShopCheckScale (CheckID, RowNo, SalesManID, UserID, UserName, PayAmount) values (@p0, @p1, @p2, @p3, @p4, @p5)",
                        row => new object[] { Text(row, "SalesManID", Text(row, "UserID", "")), Text(row, "UserID", ""), Text(row, "UserName", ""), Number(row, "PayAmount") });
                    SaveRows(cn, checkID, dtDepositCardUse, "insert into ShopCheckDepositCard (CheckID, RowNo, CardNo, Amount) values (@p0, @p1, @p2, @p3)",
                        row => new object[] { Text(row, "CardNo", ""), Number(row, "Amount", "UsedAmount") });
                    SaveRows(cn, checkID, dtPromoList, "insert into ShopCheckPromo (CheckID, RowNo, PromoID, Amount) values (@p0, @p1, @p2, @p3)",
                        row => new object[] { Text(row, "PromoID", ""), Number(row, "Amount") });
                    SaveRows(cn, checkID, dtCheckBandCard, "insert into ShopCheckBankCard (CheckID, RowNo, CardNo, TradeNo, Amount) values (@p0, @p1, @p2, @p3, @p4)",
                        row => new object[] { Text(row, "CardNo", ""), Text(row, "TradeNo", ""), Number(row, "Amount", "PayAmount") });
                    // Only the first receiver row is saved; further rows are ignored.
                    if (dtReceiverInfo != null && dtReceiverInfo.Rows.Count > 0)
                    {
                        DataRow row = dtReceiverInfo.Rows[0];
                        StandIn.Store.Command(cn, "insert into ShopCheckReceiver (CheckID, ReceiverName, Mobile, Address) values (@p0, @p1, @p2, @p3)",
                            new object[] { checkID, Text(row, "ReceiverName", ""), Text(row, "Mobile", ""), Text(row, "Address", "") }).ExecuteNonQuery();
                    }
                    // Label rows are saved as generic extra rows.
                    SaveExtra(cn, checkID, dtLabel);
                    if (dsEx != null)
                    {
                        // Each extended table is saved as market rows when it has a FIELD1 column,
                        // and as generic extra rows otherwise.
                        foreach (DataTable table in dsEx.Tables)
                        {
                            // Market rows are read by the upper-case column names FIELD1 to
                            // FIELD3.
                            if (table.Columns.Contains("FIELD1"))
                                SaveRows(cn, checkID, table, "insert into ShopCheckMarket (CheckID, RowNo, Field1, Field2, Field3) values (@p0, @p1, @p2, @p3, @p4)",
                                    row => new object[] { Text(row, "FIELD1", ""), Text(row, "FIELD2", ""), Text(row, "FIELD3", "") });
                            else
                                SaveExtra(cn, checkID, table);
                            // 折扣券（折扣券窗口的 DiscountTicketInfo）：记为已使用。
                            if (table.Columns.Contains("DiscountTicketNo"))
                                foreach (DataRow row in table.Rows)
                                    StandIn.Store.Command(cn, "update DiscountTicket set Used=1 where DiscountTicketNo=@p0", new object[] { Text(row, "DiscountTicketNo", "") }).ExecuteNonQuery();
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // The caller sees null, and the exception text is kept in ReturnMessage.
                ReturnMessage = "保存销售失败：" + ex.Message;
                return null;
            }
            return checkID;
        }

        /// <summary>
        /// Returns false for a null row, a missing column or a DBNull value, so each caller can
        /// treat all three as absent.
        /// </summary>
        private static bool Has(DataRow row, string column)
        {
            return row != null && row.Table.Columns.Contains(column) && row[column] != DBNull.Value;
        }

        /// <summary>
        /// 行中第一个存在的列的文字；都没有时为 fallback。
        /// </summary>
        private static string Text(DataRow row, string column, string fallback)
        {
            // Only the one named column is read; an absent, DBNull or empty value yields fallback,
            // which is why callers nest Text calls to try several columns in turn.
            return Has(row, column) && GenericObject.ConvertToString(row[column]) != "" ? GenericObject.ConvertToString(row[column]) : fallback;
        }

        /// <summary>
        /// 行中第一个存在的列的数值；都没有时为 0。
        /// </summary>
        private static decimal Number(DataRow row, params string[] columns)
        {
            // The first column that exists and is not DBNull wins, even if its value is zero;
            // later names are not tried.
            foreach (string column in columns)
            {
                if (Has(row, column))
                    return GenericObject.ConvertToDecimal(row[column]);
            }
            return 0;
        }

        /// <summary>
        /// Deleted rows are skipped and do not use up a row number, so stored row numbers stay
        /// consecutive from 1 for each table.
        /// </summary>
        private static void SaveRows(Mono.Data.Sqlite.SqliteConnection cn, string checkID, DataTable table, string sql, Func<DataRow, object[]> values)
        {
            if (table == null)
                return;
            int rowNo = 0;
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                // checkID and the row number always become @p0 and @p1, so the values from the
                // lambda start at @p2 and the SQL must be written to match.
                List<object> all = new List<object> { checkID, ++rowNo };
                all.AddRange(values(row));
                StandIn.Store.Command(cn, sql, all.ToArray()).ExecuteNonQuery();
            }
        }

        private static void SaveExtra(Mono.Data.Sqlite.SqliteConnection cn, string checkID, DataTable table)
        {
            if (table == null)
                return;
            // The placeholders are reordered because SaveRows puts the row number in @p1 and the
            // table name in @p2, while this insert lists TableName before RowNo.
            SaveRows(cn, checkID, table, "insert into ShopCheckExtra (CheckID, TableName, RowNo, Content) values (@p0, @p2, @p1, @p3)", row =>
            {
                // Each row is flattened into "Column=value" pairs joined by semicolons, so tables
                // of any shape fit one Content column.
                List<string> content = new List<string>();
                foreach (DataColumn column in table.Columns)
                    content.Add(column.ColumnName + "=" + GenericObject.ConvertToString(row[column]));
                return new object[] { table.TableName, string.Join(";", content.ToArray()) };
            });
        }

        /// <summary>
        /// 发送短信和会员卡积分比较
        /// </summary>
        /// <param name="CheckID">单号</param>
        /// <param name="Vip">会员卡</param>
        public static void SendSmsMsgByAddIntegral(string CheckID, string Vip)
        {
            // strMsg is reused: the first call returns the message templates as JSON in it, and
            // the integral call then overwrites it with its error text.
            string strMsg;
            CommonPublishingAgent mCPA = new CommonPublishingAgent();
            string strWXInfo = mCPA.GetWXInfoByCheckId(CheckID, out strMsg);
            List<MsgRec> lstMsg = JsonConvert.DeserializeObject<List<MsgRec>>(strMsg);
            List<MsgRec> lstMsgRT = new List<MsgRec>();
            // The info string is split on commas and read by position; a non-numeric field at
            // index 5, 6 or 9 makes Int32.Parse throw.
            string[] sWXInfos = strWXInfo.Split(',');
            string strCurIntegral = mCPA.VipCurIntegral(sWXInfos[3], out strMsg);
            // Messages are built and pushed only when the integral lookup reports no error.
            if (string.IsNullOrEmpty(strMsg))
            {
                // An empty or "ERROR" integral skips building, but the empty list is still
                // serialized and pushed below.
                if (strCurIntegral != "" && strCurIntegral != "ERROR")
                {
                    Int64 lonIntegral = Int64.Parse(strCurIntegral);
                    // No messages are built unless the current integral reaches the value of field
                    // 5.
                    if (lonIntegral >= int.Parse(sWXInfos[5]))
                    {
                        VipUpGradeInfo vInfo = null;
                        // vInfo is set only when the integral also reaches field 9; the level name
                        // is filled in only when field 5 is below field 9, and the level id always
                        // comes from field 6.
                        if (lonIntegral >= Int32.Parse(sWXInfos[9].ToString()))
                        {
                            if (int.Parse(sWXInfos[5]) < Int32.Parse(sWXInfos[9].ToString()))
                            {
                                vInfo = new VipUpGradeInfo
                                {
                                    VipLevelName = sWXInfos[7].ToString(),
                                    VipLevelID = int.Parse(sWXInfos[6])
                                };
                            }
                            else
                            {
                                vInfo = new VipUpGradeInfo
                                {
                                    VipLevelID = int.Parse(sWXInfos[6])
                                };
                            }
                        }

                        // Only templates of type "OpencardXF" produce output, and each produces
                        // exactly one message.
                        foreach (MsgRec m in lstMsg)
                        {
                            if (m.MsgType == "OpencardXF")
                            {
                                //推送升级活动消息
                                if (vInfo != null && Int32.Parse(sWXInfos[9].ToString()) > Int32.Parse(sWXInfos[5].ToString()))
                                {
                                    MsgRec mr = new MsgRec();
                                    // The fourth field is passed through ReplaceVariableByNum and
                                    // wrapped in a marker character on both sides before being put
                                    // into the template with the other fields.
                                    mr.Content = GlobalModules.GlobalEvt.ReplaceVariable(m.Content, sWXInfos[1], "", "", sWXInfos[2], "⑩" + mCPA.ReplaceVariableByNum(sWXInfos[3], -1) + "⑩", sWXInfos[4], strCurIntegral, vInfo.VipLevelName, "", sWXInfos[8], "", "", "", "", "", "", "", "");
                                    mr.MsgID = m.MsgID;
                                    mr.MsgType = "VipUpgrade";
                                    lstMsgRT.Add(mr);
                                }
                                else
                                {
                                    //添加VIP积分成功
                                    MsgRec mr2 = new MsgRec();
                                    // The add-integral message puts no level name into the
                                    // template and is further passed through GetVipMsg.
                                    mr2.Content = mCPA.GetVipMsg(GlobalModules.GlobalEvt.ReplaceVariable(m.Content, sWXInfos[1], "", "", sWXInfos[2], "⑩" + mCPA.ReplaceVariableByNum(sWXInfos[3], -1) + "⑩", sWXInfos[4], strCurIntegral, "", "", sWXInfos[8], "", "", "", "", "", "", "", "", "")); ;
                                    mr2.MsgID = m.MsgID;
                                    mr2.MsgType = "VipAddIntegral";
                                    lstMsgRT.Add(mr2);
                                }
                            }
                        }
                    }
                }
                // The whole list is sent in one push call, and the push's own error text is
                // written to strMsg and not checked.
                string strJson = JsonConvert.SerializeObject(lstMsgRT);
                mCPA.PushVipWXMsgs(strJson, out strMsg);
            }
        }
    }
}
