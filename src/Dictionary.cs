/*
 * Fills DevExpress combo boxes and builds DataTables of key and name pairs for goods lengths,
 * sizes and colors, payment ways, salesmen and VIP grades. Each goods attribute list is fetched
 * through a web service with a condition array that always filters on Valid = '1' and, optionally,
 * on a goods ID. Each entry is shown as the key, two spaces, then the name. Payment way lists come
 * from the PosGlobalVariables arrays in a fixed order. Salesman lookups build SQL text with
 * doubled quotes and send it to a back-office service or a module web service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Dorvitec.Generic.WsDorvitecModule;
using Dorvitec.Generic;
using Dorvitec.Windows;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// 实现不显示系统ID，同时显示名称及键值对应关系的语言无关类
    /// </summary>
    public class Dictionary
    {


        /// <summary>
        /// Proxy for the generic base-data web service. All goods length, size, color and VIP grade
        /// lookups in this class go through it, and it lives as long as this instance.
        /// </summary>
        WebServiceDorvitecGeneric WSBaseData = new WebServiceDorvitecGeneric();
        /// <summary>
        /// Module web service proxy. It is used only by GetSalesManListByCustomer, which hands it a
        /// SELECT string and gets SalesMan objects back.
        /// </summary>
        WebServiceDorvitecModule WSDorvitecModule = new WebServiceDorvitecModule();
        /// <summary>
        /// 设置loDevExpress.XtraEditors.ComboBoxEdit 对应关系
        /// </summary>
        /// <param name="comLong">DevExpress.XtraEditors.ComboBoxEdit</param>
        public void GetDictLong(DevExpress.XtraEditors.ComboBoxEdit comLong, string GoodsID)
        {
            // Clearing first means that calling this again, for example for another goods ID,
            // replaces the list rather than adding to it.
            comLong.Properties.Items.Clear();
            // The array starts with one slot, and the last slot always receives the Valid filter.
            // With no goods ID the query has one condition; with a goods ID it has two.
            ConditionValueService[] condition1 = { new ConditionValueService() };
            //Params[0]  = 字段名;
            //Params[1]  = 操作方式  >   <   =   <>
            //Params[2]  = 原始值;
            //Params[3]  = 目标值;
            //Params[4]  = 且或  And  Or
            //Params[5]  = 左括号= "("
            //Params[6]  = 右括号= ")";
            if (GoodsID != null && GoodsID != string.Empty)
            {
                // Quotes in the ID are doubled before it is wrapped in quotes, so A'1 becomes
                // 'A''1'. The trailing "And" joins this condition to the Valid condition that
                // follows.
                condition1[0].ConditionValue = new string[] { "GoodsID",  "=",  "'" + GoodsID.Replace("'", "''") + "'", " ", "And" };
                // Growing the array by one and filling the new slot keeps condition1.Length - 1
                // pointing at a fresh condition for the Valid filter below.
                Array.Resize(ref condition1,condition1.Length + 1);
                condition1[condition1.Length - 1] = new ConditionValueService();
            }
                // The last slot gets the Valid = '1' condition: index 0 when no goods ID was
                // given, index 1 when one was.
                condition1[condition1.Length - 1].ConditionValue = new string[] { "Valid",  "=",  "'1'", " " };

            // Lengths have int keys and are read from GoodsLong with the name column LongNameReal.
            // A null result leaves the list empty.
            Dictionary<int, string> DictLong = WSBaseData.getDictLong("GoodsLong","LongNameReal", condition1);
            if (DictLong != null)
            {
                foreach (int de in DictLong.Keys)
                {
                    // Each item is the key, two spaces, then the name; key 12 with name Long gives
                    // "12  Long".
                    comLong.Properties.Items.Add(de + "  " + DictLong[de]);                 
                }
            }
           // Selects the first item added, so the editor opens showing a value instead of being
           // blank.
           comLong.SelectedIndex = 0;
        }

        /// <summary>
        /// 设置RepositoryItemComboBox 对应关系
        /// </summary>
        /// <param name="ricbLong">RepositoryItemComboBox</param>
        public void GetDictLong(DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbLong, string GoodsID)
        {
            // Runs the same query as the ComboBoxEdit overload but fills a repository item and
            // sets no selection, because a repository item has no selected index of its own.
            ricbLong.Items.Clear();
            ConditionValueService[] condition1 = { new ConditionValueService() };
            //Params[0]  = 字段名;
            //Params[1]  = 操作方式  >   <   =   <>
            //Params[2]  = 原始值;
            //Params[3]  = 目标值;
            //Params[4]  = 且或  And  Or
            //Params[5]  = 左括号= "("
            //Params[6]  = 右括号= ")";
            if (GoodsID != null && GoodsID != string.Empty)
            {
                // Same goods ID escaping and "And" connector as the ComboBoxEdit overload.
                condition1[0].ConditionValue = new string[] { "GoodsID",  "=",  "'" + GoodsID.Replace("'", "''") + "'", " ", "And" };
                Array.Resize(ref condition1, condition1.Length + 1);
                condition1[condition1.Length - 1] = new ConditionValueService();
            }
            condition1[condition1.Length - 1].ConditionValue = new string[] {  "Valid",  "=",  "'1'" };

            // A null result leaves the repository item's list empty.
            Dictionary<int, string> DictLong = WSBaseData.getDictLong("GoodsLong","LongNameReal", condition1);
            if (DictLong != null)
            {
                foreach (int de in DictLong.Keys)
                {
                    ricbLong.Items.Add(de + "  " + DictLong[de]);
                }
            }
        }

        /// <summary>
        /// 设置loDevExpress.XtraEditors.ComboBoxEdit 对应关系
        /// </summary>
        /// <param name="comSize">DevExpress.XtraEditors.ComboBoxEdit</param>
        public void GetDictSize(DevExpress.XtraEditors.ComboBoxEdit comSize, string GoodsID)
        {
            // Builds the same goods ID and Valid conditions as the length lookup.
            comSize.Properties.Items.Clear();
            ConditionValueService[] condition1 = { new ConditionValueService() };
            //Params[0]  = 字段名;
            //Params[1]  = 操作方式  >   <   =   <>
            //Params[2]  = 原始值;
            //Params[3]  = 目标值;
            //Params[4]  = 且或  And  Or
            //Params[5]  = 左括号= "("
            //Params[6]  = 右括号= ")";
            if (GoodsID != null && GoodsID != string.Empty)
            {
                condition1[0].ConditionValue = new string[] { "GoodsID",  "=",  "'" + GoodsID.Replace("'", "''") + "'", " ", "And" };
                Array.Resize(ref condition1, condition1.Length + 1);
                condition1[condition1.Length - 1] = new ConditionValueService();
            }
            condition1[condition1.Length - 1].ConditionValue = new string[] {  "Valid",  "=",  "'1'" };

            // Unlike lengths, sizes have string keys; they come from GoodsSize with the name
            // column SizeNameReal through getDictSize.
            Dictionary<string, string> DictSize = WSBaseData.getDictSize("GoodsSize","SizeNameReal", condition1);
            if (DictSize != null)
            {
                foreach (string de in DictSize.Keys)
                {
                    comSize.Properties.Items.Add(de + "  " + DictSize[de]);
                }
            }
             // Selects the first size added, so the editor shows a value.
             comSize.SelectedIndex = 0;
        }

        /// <summary>
        /// 设置RepositoryItemComboBox 对应关系
        /// </summary>
        /// <param name="ricbSize">RepositoryItemComboBox</param>
        public void GetDictSize(DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbSize, string GoodsID)
        {
            // Repository-item form of the size lookup; it leaves the selection to the grid editor.
            ricbSize.Items.Clear();
            ConditionValueService[] condition1 = { new ConditionValueService() };
            //Params[0]  = 字段名;
            //Params[1]  = 操作方式  >   <   =   <>
            //Params[2]  = 原始值;
            //Params[3]  = 目标值;
            //Params[4]  = 且或  And  Or
            //Params[5]  = 左括号= "("
            //Params[6]  = 右括号= ")";
            if (GoodsID != null && GoodsID != string.Empty)
            {
                condition1[0].ConditionValue = new string[] {  "GoodsID",  "=",  "'" + GoodsID.Replace("'", "''") + "'", " ", "And" };
                Array.Resize(ref condition1, condition1.Length + 1);
                condition1[condition1.Length - 1] = new ConditionValueService();
            }
            condition1[condition1.Length - 1].ConditionValue = new string[] {  "Valid", "=", "'1'" };

            // Same size query as the ComboBoxEdit overload; a null result leaves the list empty.
            Dictionary<string, string> DictSize = WSBaseData.getDictSize("GoodsSize","SizeNameReal", condition1);
            if (DictSize != null)
            {
                foreach (string de in DictSize.Keys)
                {
                    ricbSize.Items.Add(de + "  " + DictSize[de]);
                }
            }
        }

        /// <summary>
        /// 设置loDevExpress.XtraEditors.ComboBoxEdit 对应关系
        /// </summary>
        /// <param name="comColor">DevExpress.XtraEditors.ComboBoxEdit</param>
        public void GetDictColor(DevExpress.XtraEditors.ComboBoxEdit comColor, string GoodsID)
        {
            comColor.Properties.Items.Clear();
            // Builds the same condition array as the length and size lookups.
            ConditionValueService[] condition1 = { new ConditionValueService() };
            //Params[0]  = 字段名;
            //Params[1]  = 操作方式  >   <   =   <>
            //Params[2]  = 原始值;
            //Params[3]  = 目标值;
            //Params[4]  = 且或  And  Or
            //Params[5]  = 左括号= "("
            //Params[6]  = 右括号= ")";
            if (GoodsID != null && GoodsID != string.Empty)
            {
                condition1[0].ConditionValue = new string[] { "GoodsID",  "=",  "'" + GoodsID.Replace("'", "''") + "'", " ", "And" };
                Array.Resize(ref condition1, condition1.Length + 1);
                condition1[condition1.Length - 1] = new ConditionValueService();
            }
            condition1[condition1.Length - 1].ConditionValue = new string[] { "Valid",  "=",  "'1'", " " };

            // Colors have string keys and come from GoodsColor with the name column ColorNameReal.
            Dictionary<string, string> DictColor = WSBaseData.getDictColor("GoodsColor", "ColorNameReal",condition1);
            if (DictColor != null)
            {
                foreach (string de in DictColor.Keys)
                {
                    comColor.Properties.Items.Add(de + "  " + DictColor[de]);
                }
            }
            // Selects the first color added.
            comColor.SelectedIndex = 0;
        }

        /// <summary>
        /// 设置RepositoryItemComboBox 对应关系
        /// </summary>
        /// <param name="ricbColor">RepositoryItemComboBox</param>
        public void GetDictColor(DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbColor, string GoodsID)
        {
            // Repository-item form of the color lookup; it sets no selection.
            ricbColor.Items.Clear();
            ConditionValueService[] condition1 = { new ConditionValueService() };
            //Params[0]  = 字段名;
            //Params[1]  = 操作方式  >   <   =   <>
            //Params[2]  = 原始值;
            //Params[3]  = 目标值;
            //Params[4]  = 且或  And  Or
            //Params[5]  = 左括号= "("
            //Params[6]  = 右括号= ")";
            if (GoodsID != null && GoodsID != string.Empty)
            {
                condition1[0].ConditionValue = new string[] { "GoodsID",  "=",  "'" + GoodsID.Replace("'", "''") + "'", " ", "And" };
                Array.Resize(ref condition1, condition1.Length + 1);
                condition1[condition1.Length - 1] = new ConditionValueService();
            }
            condition1[condition1.Length - 1].ConditionValue = new string[] {  "Valid",  "=",  "'1'" };

            // A null color dictionary leaves the items cleared above untouched.
            Dictionary<string, string> DictColor = WSBaseData.getDictColor("GoodsColor", "ColorNameReal",condition1);
            if (DictColor != null)
            {
                foreach (string de in DictColor.Keys)
                {
                    ricbColor.Items.Add(de + "  " + DictColor[de]);
                }
            }
        }

        public void GetDictPayway(RepositoryItemComboBox ComPayway)
        {
            // Counts only pay ways with Display == 1, because the array below must have exactly
            // one slot for each item the loops fill.
            int Payways = 0;
            foreach (PosPayWay p in PosGlobalVariables.LocalPayWays)
            {
                if (p.Display == 1) Payways++;

            }

            // The slot total is displayed pay ways plus every RedBlues entry plus every LocalWays
            // entry plus one. For example, 2 of 3 pay ways displayed, 1 RedBlue and 2 LocalWays
            // give 2 + 1 + 2 + 1 = 6.
            RepositoryItemComboBoxEx[] Items = new RepositoryItemComboBoxEx[Payways + PosGlobalVariables.RedBlues.Length + PosGlobalVariables.LocalWays.Length + 1];
            int i = 0;
            // Slot 0 has an empty key and value, giving the user a blank choice ahead of the real
            // payment ways.
            Items[i] = new RepositoryItemComboBoxEx(); Items[i].ItemKey = string.Empty; Items[i].ItemValue = string.Empty; i++;
            for (int j = 0; j < PosGlobalVariables.LocalPayWays.Length; j++)
            {
                // Same Display == 1 test as the counting loop. If the two tests differed, i would
                // stop short of the array's end or run past it.
                if (PosGlobalVariables.LocalPayWays[j].Display == 1)
                {
                    Items[i] = new RepositoryItemComboBoxEx();
                    Items[i].ItemKey = PosGlobalVariables.LocalPayWays[j].ClassID;
                    Items[i].ItemValue = PosGlobalVariables.LocalPayWays[j].ClassName;
                    i++;
                }
            }
            // RedBlues entries are added unfiltered after the displayed pay ways, and LocalWays
            // entries after them, so the list order is fixed.
            for (int j = 0; j < PosGlobalVariables.RedBlues.Length; j++)
            {
                Items[i] = new RepositoryItemComboBoxEx();
                Items[i].ItemKey = PosGlobalVariables.RedBlues[j].key;
                Items[i].ItemValue = PosGlobalVariables.RedBlues[j].value;
                i++;
            }
            for (int j = 0; j < PosGlobalVariables.LocalWays.Length; j++)
            {
                Items[i] = new RepositoryItemComboBoxEx();
                Items[i].ItemKey = PosGlobalVariables.LocalWays[j].key;
                Items[i].ItemValue = PosGlobalVariables.LocalWays[j].value;
                i++;
            }

            // The old items are replaced in a single AddRange once the array is complete.
            ComPayway.Items.Clear();
            ComPayway.Items.AddRange(Items);
        }

        /// <summary>
        /// GetDictPaywayTable
        /// </summary>
        /// <returns></returns>
        public DataTable GetDictPaywayTable()
        {
            // Table form of the GetDictPayway list, in the same order, with columns ID and Name
            // and no blank first row.
            DataTable tblResult = new DataTable();

            tblResult.Columns.Add(new DataColumn("ID", typeof(string)));
            tblResult.Columns.Add(new DataColumn("Name", typeof(string)));

            for (int j = 0; j < PosGlobalVariables.LocalPayWays.Length; j++)
            {
                if (PosGlobalVariables.LocalPayWays[j].Display == 1)
                {
                    DataRow dr = tblResult.NewRow();
                    dr["ID"] = PosGlobalVariables.LocalPayWays[j].ClassID;
                    dr["Name"] = PosGlobalVariables.LocalPayWays[j].ClassName;
                    tblResult.Rows.Add(dr);
                }
            }
            // Every RedBlues entry follows the displayed pay ways, with no Display filter.
            for (int j = 0; j < PosGlobalVariables.RedBlues.Length; j++)
            {
                DataRow dr = tblResult.NewRow();
                dr["ID"] = PosGlobalVariables.RedBlues[j].key;
                dr["Name"] = PosGlobalVariables.RedBlues[j].value;
                tblResult.Rows.Add(dr);
            }
            for (int j = 0; j < PosGlobalVariables.LocalWays.Length; j++)
            {
                DataRow dr = tblResult.NewRow();
                dr["ID"] = PosGlobalVariables.LocalWays[j].key;
                dr["Name"] = PosGlobalVariables.LocalWays[j].value;
                tblResult.Rows.Add(dr);
            }

            // Row count equals displayed pay ways plus RedBlues plus LocalWays.
            return tblResult;
        }


        /// <summary>
        /// GetDictPaywayDt
        /// </summary>
        /// <returns></returns>
        public DataTable GetDictPaywayDt()
        {
            // Holds only the displayed local pay ways, without RedBlues or LocalWays, under
            // columns PayWayID and PayWayName.
            DataTable dt = new DataTable();

            dt.Columns.Add(new DataColumn("PayWayID", typeof(string)));
            dt.Columns.Add(new DataColumn("PayWayName", typeof(string)));

            for (int j = 0; j < PosGlobalVariables.LocalPayWays.Length; j++)
            {
                if (PosGlobalVariables.LocalPayWays[j].Display == 1)
                {
                    DataRow dr = dt.NewRow();
                    dr["PayWayID"] = PosGlobalVariables.LocalPayWays[j].ClassID;
                    dr["PayWayName"] = PosGlobalVariables.LocalPayWays[j].ClassName;
                    dt.Rows.Add(dr);
                }
               
            }

            // 收银窗口（PosCheck.FillPaymentData）按 PayWayID、PayWayName 与各付款标志读这张表。
            PayWayColumns.Add(dt);

            return dt;
        }


        //获取本地的售货员，此方法一定要在此类的自己的进程中调用，后台进程不能调用，否则会死所
        public string GetSalesManByCustomer(string sSalesManID, string sCostomerID)
        {
            // Each optional clause starts with AND so it can follow the fixed Valid = '1'
            // condition. With both arguments empty, the query matches every valid salesman.
            string sSqlWhere = string.Empty;
            if (sCostomerID != null && sCostomerID != string.Empty)
            {
                // Keeps salesmen for whom a salesman row with this CustID exists for the same
                // SalesManID. Quotes in the customer ID are doubled.
                sSqlWhere += string.Format("AND EXISTS(SELECT 1 FROM salesman T1 WHERE T1.CustID='{0}' AND T1.SalesManID=SalesMan.SalesManID) ", sCostomerID.Replace("'", "''"));
            }

            if (sSalesManID != null && sSalesManID != string.Empty)
            {
                // With only salesman ID S1 given, the WHERE clause becomes Valid='1' AND
                // SalesMan.SalesManID='S1'.
                sSqlWhere += string.Format("AND SalesMan.SalesManID='{0}' ", sSalesManID.Replace("'", "''"));
            }

            string sSqlSelect = string.Format("SELECT SalesMan.SalesManID, SalesMan.SalesManName FROM SalesMan WHERE SalesMan.Valid='1' {0} ORDER BY SalesMan.SalesManID ASC", sSqlWhere);
            // This query goes to the back-office service, not to either web service proxy held by
            // this class.
            DataSet dsResult = DorvitecService.PosBackService.ExecCommand(sSqlSelect);
            // Returns the name from the first row, which is the lowest SalesManID given the ORDER
            // BY. Returns null when there is no DataSet, no table or no rows.
            return dsResult != null && dsResult.Tables.Count > 0 && dsResult.Tables[0].Rows.Count > 0 ? dsResult.Tables[0].Rows[0]["SalesManName"].ToString() : null;
        }

        #region 售货员
        /// <summary>
        /// 获取售货员信息
        /// </summary>
        /// <param name="sCostomerID">客户ID</param>
        /// <returns></returns>
        public SalesMan[] GetSalesManListByCustomer(string sCostomerID)
        {
            // Uses the same customer clause as GetSalesManByCustomer but no salesman filter. It
            // lists every valid salesman for the customer, or every valid salesman when no
            // customer is given.
            string sSqlWhere = string.Empty;
            if (sCostomerID != null && sCostomerID != string.Empty)
            {
                sSqlWhere += string.Format("AND EXISTS(SELECT 1 FROM salesman T1 WHERE T1.CustID='{0}' AND T1.SalesManID=SalesMan.SalesManID) ", sCostomerID.Replace("'", "''"));
            }

            string sSqlSelect = string.Format("SELECT SalesMan.SalesManID, SalesMan.SalesManName FROM SalesMan WHERE SalesMan.Valid='1' {0} ORDER BY SalesMan.SalesManID ASC", sSqlWhere);

            // Sends the SQL text to the module web service, which returns the rows as SalesMan
            // objects.
            return WSDorvitecModule.SalesManList(sSqlSelect);
        }
        #endregion

        /// <summary>
        /// 绑定会员等级信息
        /// </summary>
        /// <param name="Combox"></param>
        public void GetVipGradeList(DevExpress.XtraEditors.ComboBoxEdit Combox)
        {
            // Clears old grades, so calling this again replaces the list.
            Combox.Properties.Items.Clear();
            ConditionValueService[] condition = { new ConditionValueService() };

            // GradeType is compared to 1 without quotes, unlike the quoted Valid values in the
            // goods lookups.
            condition[0].ConditionValue = new string[] { "GradeType" , "=" , "1" };

            // Reads VipValueClass using the column names passed here. The result maps string keys
            // to names and may be null.
            Dictionary<string, string> DictVipGrade = WSBaseData.getDict("VipValueClass", "VipValueClass", "VipValueName", "VipValueName", condition);
            if (DictVipGrade != null)
            {
                foreach (string de in DictVipGrade.Keys)
                {
                    Combox.Properties.Items.Add(de + "  " + DictVipGrade[de]);
                }
            }
            // Selects the first grade added, so the editor shows a value.
            Combox.SelectedIndex = 0;
        }
    }
}
