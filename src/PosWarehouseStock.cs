/*
 * Shows and adjusts one goods item's stock in a shop warehouse: it lists active child-shop
 * warehouses, then for the focused warehouse fills a stock-out grid and a movement-history grid
 * from the database. InitWarehouse builds the stock-out table either per arrival batch or as one
 * converted total, depending on the batch checkbox, and adds up to ten recent rows from each of
 * two stock-log tables. WndProc maps hotkey codes to grid navigation, row deletion and saving.
 * MakeStockOut writes the stock-out rows through a stored procedure inside one transaction on a
 * separate connection, with the shared connection disconnected meanwhile. Each reader opened here
 * is held in the field dr and closed before the next one is opened, and several methods index the
 * warehouse table by the focused grid handle, so a warehouse row must be focused first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using Regent.Localization;
using QuabeNia;


namespace Dorvitec.PosOne
{
    public partial class PosWarehouseStock :  Windows.FormDialogRegent
	{

        public PosWarehouseStock()
        {
        }
        /// <summary>
        /// Only stores the caller's user, language and shared global object; no goods is loaded, so
        /// the goods box starts as the form leaves it.
        /// </summary>
        public PosWarehouseStock(string sUserID,string LanguageID, Generic.GlobalRegent globalRegent)
		{
			sIDUser=sUserID;
			sLanguageNow=LanguageID;
            m_globalRegent = globalRegent;
		}

        /// <summary>
        /// Same as the previous constructor, and also looks up the given goods number so the dialog
        /// opens with its number, name and price shown.
        /// </summary>
        public PosWarehouseStock(string sUserID,string LanguageID, string sGoods_No, Generic.GlobalRegent globalRegent)
        {
            sIDUser=sUserID;
            sLanguageNow=LanguageID;
            m_globalRegent = globalRegent;
            // m_globalRegent must be assigned before this line, since the query runs through its
            // sdbdOP; the goods number is escaped before being placed in the SQL text.
            dr=this.m_globalRegent.sdbdOP.ExecuteReader(CommandType.Text,"select * from Admin_Goods where Goods_No='"+EscapeSqlText(sGoods_No)+"'");
            // When no Admin_Goods row matches, none of the three controls is touched, so the goods
            // box stays empty and later lookups use that empty number.
            if (dr.Read())
            {
                textBoxGoods_No.Text=sGoods_No;
                lbDescribe.Text=dr["Goods_Name"].ToString();
                lbPrice.Text=dr["Price"].ToString();
            }
            // The reader is closed here because the field dr is reused by every later query in
            // this form.
            dr.Close();
        }

        /// <summary>
        /// 转义SQL字符串常量
        /// </summary>
        private string EscapeSqlText(string value)
        {
            // A null value becomes an empty string, so the SQL literal becomes '' rather than the
            // text null.
            if (value == null)
            {
                return "";
            }
            // Doubling single quotes keeps the value inside its quoted literal, for example O'Neil
            // becomes O''Neil.
            string sValue = value.Replace("'", "''");
            // MySQL also treats a backslash as an escape character inside string literals, so on
            // MySql each backslash is doubled as well, for example a\b becomes a\\b; other
            // database types keep backslashes unchanged.
            if (this.m_globalRegent.dbtype == Torvoza.Fgs.Agent.DbConnectionAgent.DbType.MySql)
            {
                sValue = sValue.Replace("\\", "\\\\");
            }
            return sValue;
        }

        /// <summary>
        /// Rebuilds the warehouse list from scratch and resets the shop-out controls, then hands
        /// off to the warehouse grid's double-click handler to load the focused warehouse.
        /// </summary>
        private void InitData()
        {
            // All three tables are emptied first, so rows from an earlier goods or warehouse never
            // mix with the new load.
            sourceTableWarehouse.Clear();
            sourceTableManagerStory.Clear();
            sourceTableStockOut.Clear();

            // Only warehouses with Warehouse_Status 0 and IsChildShop 1 are listed, in warehouse
            // id order.
            dr = this.m_globalRegent.sdbdOP.ExecuteReader(CommandType.Text, "Select Warehouse_id,Warehouse_Name,Manager,Address,Phone,Memo from Admin_Warehouse Where Warehouse_Status=0  and IsChildShop=1 ORder by Warehouse_id");
            while (dr.Read())
            {
                // Each row holds the id, a display name of the form [id]name, a Y or N flag in
                // place of the Manager value, then address, phone and memo; Manager must hold
                // numeric text, as an empty or non-numeric value makes double.Parse throw.
                sourceTableWarehouse.Rows.Add(
                    new object[] {
                        dr[0].ToString(),
                        "["+dr[0].ToString()+"]"+dr[1].ToString(),
                        double.Parse(dr["Manager"].ToString()) > 0 ? "Y" : "N", // 屏蔽属性否则，前端可以看到财务信息
                        dr[3].ToString(),
                        dr[4].ToString(),
                        dr[5].ToString()
                    });

            }
            dr.Close();
            // AcceptChanges marks the loaded rows as unchanged, so they do not count as user
            // edits.
            sourceTableWarehouse.AcceptChanges();

            // Secondary distribution is switched off and the shop-out count and total label are
            // reset to zero on every load.
            txtScondry.Enabled = false;//针对门店POS不进行二级铺货
            seShopOut.Value = 0;
            lbTotal.Text = "0";

            // Runs the same warehouse query a second time and appends only its first row, which is
            // added after the AcceptChanges call above.
            dr = this.m_globalRegent.sdbdOP.ExecuteReader(CommandType.Text, "Select Warehouse_id,Warehouse_Name,Manager,Address,Phone,Memo from Admin_Warehouse Where Warehouse_Status=0  and IsChildShop=1 Order by Warehouse_id");
            if (dr.Read())
            {
                sourceTableWarehouse.Rows.Add(
                    new object[] {
                        dr[0].ToString(),
                        "["+dr[0].ToString()+"]"+dr[1].ToString(),
                        double.Parse(dr["Manager"].ToString()) > 0 ? "Y" : "N", // 屏蔽属性否则，前端可以看到财务信息
                        dr[3].ToString(),
                        dr[4].ToString(),
                        dr[5].ToString()
                    });
            }
            dr.Close();
            // Putting focus on the name column before the call means the double-click handler
            // starts from a known column.
            gvWarehouse.FocusedColumn = this.colwarehouseName;
            // The handler is called directly with null sender and event args, so it must not rely
            // on either argument.
            gcWarehouse_DoubleClick(null, null);
        }
        /// <summary>
        /// 设置仓库信息
        /// </summary>
        private void InitWarehouse()
        {
            // Stays 0 when the stock function returns no row, and that 0 then becomes the summary
            // row's quantity.
            double Stock_Quantity = 0;

            lblqty.Text = Communication.SysMessageManager.Instance.GetClientMessageByMessageId("1STYLE-00000050");

            //首先获取商品的计库存单位
            string UnitStock = "";
            // Reads the goods item's stock unit name into UnitStock; an unknown goods number
            // leaves it empty.
            dr = this.m_globalRegent.sdbdOP.ExecuteReader(CommandType.Text, "Select Unit_Name_Stock from Admin_Goods Where Goods_No='" + EscapeSqlText(textBoxGoods_No.Text) + "'");
            if (dr.Read())
            {
                UnitStock = dr["Unit_Name_Stock"].ToString();
            }
            dr.Close();

            // The checkbox chooses between one row per arrival batch and a single row carrying the
            // converted total.
            if (this.cbIsByBatch.Checked)
            {
                // Fetches every arrival batch of this goods in the focused warehouse; if no
                // warehouse row is focused, the negative handle makes the Rows indexer throw.
                dr = this.m_globalRegent.sdbdOP.ExecuteReader(CommandType.Text, "Select * From Goods_GoodsArriveBatch Where Goods_No='" + EscapeSqlText(textBoxGoods_No.Text) + "' and Warehouse_ID='" + EscapeSqlText(sourceTableWarehouse.Rows[gvWarehouse.FocusedRowHandle][0].ToString()) + "' ");
                // The grid is unbound while the table is refilled and bound again once loading is
                // finished.
                gcStockOut.DataSource = null;
                sourceTableStockOut.Clear();
                while (dr.Read())
                {
                    sourceTableStockOut.Rows.Add(
                        new object[] {
                        dr["Account_Month"].ToString(),
                        dr["Account_Term"].ToString(),
                        dr["Stock_Quantity"].ToString(),
                        "",
                        DateTime.Parse(dr["Date_PO"].ToString()).ToString("yyyy-MM-dd"),
                        double.Parse(dr["Cost_USD"].ToString()).ToString("0.########"),
                        dr["Goods_No"].ToString(),
                    });
                }
                dr.Close();
                // Only seven values are given per row, so column 7, the stock-out key, is left at
                // its default until keys are matched below.
                sourceTableStockOut.AcceptChanges();
                gcStockOut.DataSource = sourceTableStockOut;

                // On MySql the command text is a call statement with named parameters, otherwise
                // it is the bare procedure name; each name parameter is followed by its value, in
                // matching pairs.
                IDbDataParameter[] paras = new IDbDataParameter[] { 
                    this.m_globalRegent.CreateDbParameter(ParameterConstants.CommandText,this.m_globalRegent.dbtype ==  Torvoza.Fgs.Agent.DbConnectionAgent.DbType.MySql ?"call proc_batchStock_get(@Goods_No,@Warehouse_ID)":"proc_batchStock_get"),
                    this.m_globalRegent.CreateDbParameter(ParameterConstants.ProcedureParameters, "@Goods_No"),
                    this.m_globalRegent.CreateDbParameter(ParameterConstants.ParameterameValues, textBoxGoods_No.Text),
                    this.m_globalRegent.CreateDbParameter(ParameterConstants.ProcedureParameters, "@Warehouse_ID"),
                    this.m_globalRegent.CreateDbParameter(ParameterConstants.ParameterameValues, sourceTableWarehouse.Rows[gvWarehouse.FocusedRowHandle][0].ToString())
                };
                // The procedure is run for this goods and warehouse before the stock-out keys are
                // read, and its result is not read here.
                this.m_globalRegent.sdbdOP.ExecuteNonQuery(paras);

                // Each stock-out key is attached to the first row that has quantity 0 in column 3
                // (the loaded batch rows hold none there yet) and an empty key in column 7. When
                // no such row exists, a placeholder row with month "-9999" and term "1" is added
                // to carry the key.
                dr = this.m_globalRegent.sdbdOP.ExecuteReader(CommandType.Text, "Select SKey_StockOut From Warehouse_StockOut Where Goods_No='" + EscapeSqlText(textBoxGoods_No.Text) + "' and Warehouse_ID='" + EscapeSqlText(sourceTableWarehouse.Rows[gvWarehouse.FocusedRowHandle][0].ToString()) + "'");
                while (dr.Read())
                {
                    if (sourceTableStockOut.Rows.Count > 0)
                    {
                        int i = 0;
                        foreach (DataRow drRow in sourceTableStockOut.Rows)
                        {
                            // Placeholder rows added in this loop hold 1 in column 3, so they
                            // never pass the zero test, and a later key cannot be attached to
                            // them.
                            if (drRow[3].ToString() != "" && int.Parse(drRow[3].ToString()) == 0 && drRow[7].ToString() == "")
                            {
                                drRow[7] = dr["SKey_StockOut"].ToString();
                                i++;
                                break;
                            }
                        }
                        // i is still 0 only when the loop ended without a match, in which case a
                        // new placeholder row carries the key.
                        if (i == 0)
                        {
                            sourceTableStockOut.Rows.Add(
                                new object[] {
                                   "-9999", "1",  0, 1, "", 0, textBoxGoods_No.Text, dr["SKey_StockOut"].ToString(),
                            });
                        }
                    }
                    else
                    {
                        sourceTableStockOut.Rows.Add(
                            new object[] {
                               "-9999","1", 0, 1, "", 0, textBoxGoods_No.Text, dr["SKey_StockOut"].ToString(),
                            });
                    }
                }
                dr.Close();
                sourceTableStockOut.AcceptChanges();

            }
            //获取转换为计库存单位的数量
            else
            {
                // Asks the database function for this goods item's stock converted to the stock
                // unit; the second argument is passed as SQL default.
                dr = this.m_globalRegent.sdbdOP.ExecuteReader(CommandType.Text, "select Fun_PosWarehouseGoodsStock('" + EscapeSqlText(textBoxGoods_No.Text) + "',default)");
                // The text culture is set before the result is parsed and shown, since
                // double.Parse and ToString below depend on the current culture.
                this.m_globalRegent.SetTextCulture();
                if (dr.Read())
                {
                    // The value is rounded to two decimals for both the stored quantity and the
                    // label, for example 12.3456 becomes 12.35.
                    Stock_Quantity = Math.Round(double.Parse(dr[0].ToString()), 2);
                    lbQuantity.Text = Math.Round(double.Parse(dr[0].ToString()), 2).ToString();
                }
                dr.Close();

                // The grid is unbound before the table is cleared and is bound again after the
                // summary row is added.
                gcStockOut.DataSource = null;

                sourceTableStockOut.Clear();
                // The table was just cleared, so the else branch always runs and adds one summary
                // row holding the converted total. The function returns no stock-out key, so the
                // row's key is left empty.
                if (sourceTableStockOut.Rows.Count > 0)
                {
                    int i = 0;
                    foreach (DataRow drRow in sourceTableStockOut.Rows)
                    {
                        if (int.Parse(drRow[3].ToString()) == 0 && drRow[7].ToString() == "")
                        {
                            drRow[2] = Stock_Quantity;
                            drRow[7] = "";
                            i++;
                            break;
                        }
                    }
                    if (i == 0)
                    {
                        sourceTableStockOut.Rows.Add(
                            new object[] {
                                    "", "", Stock_Quantity, 1, "", "", textBoxGoods_No.Text, "",
                        });
                    }
                }
                else
                {
                    sourceTableStockOut.Rows.Add(
                        new object[] {
                                "", "", Stock_Quantity, 1, "", "", textBoxGoods_No.Text, "",
                    });
                }
                sourceTableStockOut.AcceptChanges();
            }
            // Both branches end with the stock-out table rebound to its grid.
            gcStockOut.DataSource = sourceTableStockOut;
         

            {
                // The history grid is unbound while its table is refilled.
                gcManagerStory.DataSource = null;

                sourceTableManagerStory.Clear();
                // The query takes up to ten rows from Warehouse_StockLog and, via the union added
                // below, up to ten more from Warehouse_StockLogSum, limited to deleted-flag 0 rows
                // of active child-shop warehouses; {0} is the language, {1} the goods number and
                // {2} the quoted warehouse id.
                var strSql = @"SELECT TOP 10 wt.Goods_No, wt.In_Type_ID, dbo.FGetOne_ChineseWords(wt.In_Type_Name, wt.In_Type_Name_lang1, wt.In_Type_Name_lang2, wt.In_Type_Name_lang3, wt.In_Type_Name_lang4, wt.In_Type_Name_lang5, wt.In_Type_Name_lang6, wt.In_Type_Name_lang7, wt.In_Type_Name_lang8, wt.In_Type_Name_lang9, wt.In_Type_Name_lang10, '{0}') StockLogType, wt.Stock_Quantity Quantity,
                            wt.Date_PO, w.Warehouse_ID, w.warehouse_name, muser.username, wt.memo from Warehouse_StockLog wt
                                LEFT JOIN admin_warehouse w on wt.warehouse_iD = w.warehouse_iD
                                LEFT JOIN sysmanageuser muser on wt.idlog = muser.userid
                                LEFT JOIN goods_storagetype gs on wt.in_type_id = gs.in_type_id and wt.Date_PO = gs.date_po
                                WHERE wt.IsDelete=0 and w.IsChildShop = 1 and w.Warehouse_Status=0 and ifnull(wt.Goods_No, '') = '{1}' and (IFNULL(wt.Warehouse_ID,0) = {2})";
                // For SQL Server the query is replaced with one that reads without locks and signs
                // the quantity in SQL: types 0 and 1 keep their value and every other type is
                // negated.
                if (m_globalRegent.dbtype == Regent.SqlPosManage.ExecuteDT.DbType.SqlServer)
                {
                    strSql = @"SELECT TOP 10 wt.Goods_No, wt.In_Type_ID, dbo.FGetOne_ChineseWords(wt.In_Type_Name, wt.In_Type_Name_lang1, wt.In_Type_Name_lang2, wt.In_Type_Name_lang3, wt.In_Type_Name_lang4, wt.In_Type_Name_lang5, wt.In_Type_Name_lang6, wt.In_Type_Name_lang7, wt.In_Type_Name_lang8, wt.In_Type_Name_lang9, wt.In_Type_Name_lang10, '{0}') StockLogType, (CASE wt.In_Type_ID WHEN 0 THEN wt.Stock_Quantity WHEN 1 THEN wt.Stock_Quantity ELSE -wt.Stock_Quantity END)  Quantity,wt.Date_PO, w.Warehouse_ID, w.warehouse_name, muser.username, wt.memo from Warehouse_StockLog wt WITH(NOLOCK)
                                LEFT JOIN admin_warehouse w WITH(NOLOCK) on wt.warehouse_iD = w.warehouse_iD
                                LEFT JOIN sysmanageuser muser WITH(NOLOCK) on wt.idlog = muser.userid
                                LEFT JOIN goods_storagetype gs WITH(NOLOCK) on wt.in_type_id = gs.in_type_id and wt.Date_PO = gs.date_po
                                WHERE wt.IsDelete=0 and w.IsChildShop = 1 and w.Warehouse_Status=0 and ISNULL(wt.Goods_No, '') = '{1}' and (ISNULL(wt.Warehouse_ID,0) = {2})";
                }
                // The second half must match the first half's columns, so each database type gets
                // its own union part with the same NULL function and locking hints as its first
                // half.
                if (m_globalRegent.dbtype != Regent.SqlPosManage.ExecuteDT.DbType.SqlServer)
                {
                    strSql += @" Union
                                        SELECT TOP 10 wt.Goods_No, wt.In_Type_ID, dbo.FGetOne_ChineseWords(wt.In_Type_Name, wt.In_Type_Name_lang1, wt.In_Type_Name_lang2, wt.In_Type_Name_lang3, wt.In_Type_Name_lang4, wt.In_Type_Name_lang5, wt.In_Type_Name_lang6, wt.In_Type_Name_lang7, wt.In_Type_Name_lang8, wt.In_Type_Name_lang9, wt.In_Type_Name_lang10, '{0}') StockLogType, wt.Stock_Quantity Quantity,
                                wt.Date_PO, w.Warehouse_ID, w.warehouse_name, muser.username, wt.memo from Warehouse_StockLogSum wt
                                LEFT JOIN admin_warehouse w on wt.warehouse_iD = w.warehouse_iD
                                LEFT JOIN sysmanageuser muser on wt.idlog = muser.userid
                                LEFT JOIN goods_storagetype gs on wt.in_type_id = gs.in_type_id and wt.Date_PO = gs.date_po
                                WHERE wt.IsDelete=0 and w.IsChildShop = 1 and w.Warehouse_Status=0 and ifnull(wt.Goods_No, '') = '{1}' and (IFNULL(wt.Warehouse_ID,0) = {2})";
                }
                else
                {
                    strSql += @" Union
                                        SELECT TOP 10 wt.Goods_No, wt.In_Type_ID, dbo.FGetOne_ChineseWords(wt.In_Type_Name, wt.In_Type_Name_lang1, wt.In_Type_Name_lang2, wt.In_Type_Name_lang3, wt.In_Type_Name_lang4, wt.In_Type_Name_lang5, wt.In_Type_Name_lang6, wt.In_Type_Name_lang7, wt.In_Type_Name_lang8, wt.In_Type_Name_lang9, wt.In_Type_Name_lang10, '{0}') StockLogType,(CASE wt.In_Type_ID WHEN 0 THEN wt.Stock_Quantity WHEN 1 THEN wt.Stock_Quantity ELSE -wt.Stock_Quantity END)  Quantity,
                                wt.Date_PO, w.Warehouse_ID, w.warehouse_name, muser.username, wt.memo from Warehouse_StockLogSum wt WITH(NOLOCK)
                                LEFT JOIN admin_warehouse w WITH(NOLOCK) on wt.warehouse_iD = w.warehouse_iD
                                LEFT JOIN sysmanageuser muser WITH(NOLOCK) on wt.idlog = muser.userid
                                LEFT JOIN goods_storagetype gs WITH(NOLOCK) on wt.in_type_id = gs.in_type_id and wt.Date_PO = gs.date_po
                                WHERE wt.IsDelete=0 and w.IsChildShop = 1 and w.Warehouse_Status=0 and ISNULL(wt.Goods_No, '') = '{1}' and (ISNULL(wt.Warehouse_ID,0) = {2})";
                }
                // The warehouse id is passed with its own quotes because the {2} placeholder has
                // none in the SQL text.
                strSql = string.Format(strSql, EscapeSqlText(sLanguageNow), EscapeSqlText(textBoxGoods_No.Text), "'" + EscapeSqlText(sourceTableWarehouse.Rows[gvWarehouse.FocusedRowHandle][0].ToString()) + "'");
                // The ORDER BY is appended after the union, so it sorts the combined rows, newest
                // Date_PO first; UNION also drops rows that are identical in both halves.
                strSql += "  Order by Date_PO desc";
                
                // Every returned row must have a parsable Date_PO and a numeric Quantity, as
                // DateTime.Parse and double.Parse below throw otherwise.
                dr = this.m_globalRegent.sdbdOP.ExecuteReader(CommandType.Text, strSql);
                while (dr.Read())
                {
                    string sQuantity = dr["Quantity"].ToString();
                    string sMemo = dr["Memo"].ToString();
                    string sStockLogType = dr["StockLogType"].ToString();
                    // These movement types are shown as outgoing, so a positive quantity is given
                    // a leading minus. The quantity may hold decimals.
                    if (( dr["In_Type_ID"].ToString() == "20" || dr["In_Type_ID"].ToString() == "21" || dr["In_Type_ID"].ToString() == "22" || dr["In_Type_ID"].ToString() == "23" || dr["In_Type_ID"].ToString() == "30" )
                    && double.Parse(sQuantity) >0)
                    {
                        // The minus is added as text, so a quantity of 5 is shown as -5 without
                        // any numeric conversion.
                        sQuantity = "-"+sQuantity;
                    }
                    // For rows of type asn the memo is cut to its first 10 characters; shorter
                    // memos are kept whole.
                    if (dr["In_Type_ID"].ToString() == "asn" ) {
                        // 如果是采购入库，截取前10位
                        sMemo = sMemo.Length > 10 ? sMemo.Substring(0, 10) : sMemo; 
                    }

                    // 商品类型看不到单据单号，字段修改为备注
                    if (dr["In_Type_ID"].ToString() == "602") { // 602 商品类型
                        // Rows of type 602 show a fixed client message in place of their log type
                        // name.
                        sStockLogType = Communication.SysMessageManager.Instance.GetClientMessageByMessageId("MT-10299");
                    }
                   
                    // The last three columns start as "0", "" and "0"; MakeStockOut later sets
                    // column 10 to "1" on the focused history row.
                    sourceTableManagerStory.Rows.Add(
                        new object[] {
                                dr["Goods_No"].ToString(),
                                dr["In_Type_ID"].ToString(),
                                sStockLogType,
                                sQuantity,
                                DateTime.Parse( dr["Date_PO"].ToString()).ToString("yyyy-MM-dd"),
                                dr["Warehouse_ID"].ToString(),
                                dr["Warehouse_Name"].ToString(),
                                dr["Username"].ToString(),
                                sMemo,
                                "0",
                                "",
                                "0"
                        });
                }
                dr.Close();
                sourceTableManagerStory.AcceptChanges();
                gcManagerStory.DataSource = sourceTableManagerStory;
            }
        }



        /// <summary>
        /// Hotkeys arrive as messages whose WParam carries the hotkey code, and each code is
        /// dispatched to a navigation or action step.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                // Any error, including an overflow from ToInt32 or a failure in a called method,
                // lands in the empty catch, after which the message still goes to base.WndProc.
                int iHand = m.WParam.ToInt32();
                switch (iHand)
                {
                    case HotKey.WM_QUANTITY:
                            // The quantity key deletes only while the batch number column is
                            // focused; the early return also skips base.WndProc for this message.
                            if (this.gvStockOut.FocusedColumn != this.gridColumnBatchNo)
                            {
                                return;
                            }
                            this.DeleteStockOutGoods();

                            break;
                    // Saving runs from this key, and on success MakeStockOut closes the form.
                    case HotKey.WM_TOTAL: this.MakeStockOut(); break;
                    case HotKey.WM_FIND: this.MakeQuery(); break;
                    // Page up and page down are accepted but do nothing here beyond the base
                    // handling.
                    case HotKey.WM_PAGEUP:
                        break;
                    case HotKey.WM_PAGEDOWN:
                        break;
                    case HotKey.WM_UP:
                        // When the stock-out view cannot take focus the key is passed on
                        // unchanged; otherwise it moves one row only while the batch number column
                        // is focused.
                        if (!gvStockOut.Focus())
                        {
                            break;
                        }
                        if (gvStockOut.FocusedColumn != gridColumnBatchNo)
                        {
                            return;
                        }
                        // Focus moves up one row and goes back to the batch number column, so
                        // repeated presses stay in that column.
                        gvStockOut.FocusedRowHandle = gvStockOut.FocusedRowHandle - 1;
                        this.gvStockOut.FocusedColumn = this.gridColumnBatchNo;
                        break;

                    case HotKey.WM_CHECK: this.MakeChecked(); break;
                    case HotKey.WM_DELETE: this.DeleteStockOutGoods(); break;
                    case HotKey.WM_DOWN://向下键 
                        if (!gvStockOut.Focus())
                        {
                            break;
                        }
                        if (gvStockOut.FocusedColumn != gridColumnBatchNo)
                        {
                            return;
                        }
                        gvStockOut.FocusedRowHandle = gvStockOut.FocusedRowHandle + 1;
                        this.gvStockOut.FocusedColumn = this.gridColumnBatchNo;
                        break;
                    // Moves right through the editable columns in a fixed order and wraps to the
                    // next row. Traced: in batch mode batch number goes to gridColumn1, then to
                    // batch number on the next row; otherwise batch number, gridColumn1,
                    // gridColumn2, then batch number on the next row. gridColumn3 is never left
                    // focused.
                    case HotKey.WM_END://向右键 
                        if (!gvStockOut.Focus())
                        {
                            break;
                        }
                        // With no focused column, focus goes to the next row's batch number
                        // column.
                        if (this.gvStockOut.FocusedColumn == null)
                        {
                            this.gvStockOut.FocusedRowHandle = gvStockOut.FocusedRowHandle + 1;
                            this.gvStockOut.FocusedColumn = gridColumnBatchNo;
                            break;
                        }
                        // This chain takes one step in the cycle batch number, gridColumn1,
                        // gridColumn3, gridColumn2; the block below then moves focus on from
                        // gridColumn3 and gridColumn2.
                        if (this.gvStockOut.FocusedColumn == this.gridColumnBatchNo)
                        {
                            this.gvStockOut.FocusedColumn = this.gridColumn1;
                        }
                        else if ( this.gvStockOut.FocusedColumn == this.gridColumn1)
                        {
                            this.gvStockOut.FocusedColumn = this.gridColumn3;
                        }
                        else if (this.gvStockOut.FocusedColumn == this.gridColumn3)
                        {
                            this.gvStockOut.FocusedColumn = this.gridColumn2;
                        }
                        else if (this.gvStockOut.FocusedColumn == this.gridColumn2)
                        {
                            this.gvStockOut.FocusedColumn = this.gridColumnBatchNo;
                        }



                        // Landing on gridColumn3 or gridColumn2 is corrected here, so focus wraps
                        // to the next row or skips ahead as the traced order above shows.
                        if (this.gvStockOut.FocusedColumn == gridColumn3 || this.gvStockOut.FocusedColumn == this.gridColumn2)
                        {
                            if (this.gvStockOut.FocusedColumn == gridColumn3)
                            {
                                if (this.cbIsByBatch.Checked)
                                {
                                    this.gvStockOut.FocusedColumn = this.gridColumnBatchNo;
                                    this.gvStockOut.FocusedRowHandle = gvStockOut.FocusedRowHandle + 1;
                                }
                                else
                                {
                                    this.gvStockOut.FocusedColumn = this.gridColumn2;
                                }
                            }
                            else
                            {
                                this.gvStockOut.FocusedColumn = gridColumnBatchNo;
                                this.gvStockOut.FocusedRowHandle = gvStockOut.FocusedRowHandle + 1;
                            }
                        }
                        break;
                }
            }
            catch
            { }

            // Every path except the early returns above reaches the base handler, so normal window
            // processing continues after a hotkey.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Both the check and find keys only move focus back to the goods number box.
        /// </summary>
        private void MakeChecked()
        {
            textBoxGoods_No.Focus();
        }

        private void MakeQuery()
        {
            textBoxGoods_No.Focus();
        }
        /// <summary>
        /// 制作单据
        /// </summary>
        private void MakeStockOut()
        {
            // Nothing is saved when the global object has no storehouse connection.
            if (this.m_globalRegent.posdbdStorehouse == null)
            {
                return;
            }
             
            // The checkbox is set before anything is written, so the batch cleanup step near the
            // end of this method sees it checked.
            this.cbIsByBatch.Checked = true;// 2018-5-15强制库存调整按批次进行
            // An empty stock-out table leaves the form open and writes nothing.
            if (sourceTableStockOut.Rows.Count <= 0)
            {
                return;
            }

            try
            {
                // More stock-out rows than the licence allows stops the save with a server error
                // message.
                if (sourceTableStockOut.Rows.Count > this.m_globalRegent.GetLicenseRecordsCount())
                {
                    Communication.SysMessageManager.Instance.ShowServerErrorMessage(ParameterMessage.CreateIdNoParameter(Communication.SysMessageProcess.MessageIdOutOfLicense));
                    return;
                }
            }
            catch (Communication.ServerMessageException)
            {
                return;
            }
            catch (Exception)
            {
                // Any other error from the licence check only shows a message, and the save then
                // continues.
                XtraMessageBox.Show(this.m_globalRegent.ShowMessage("[SQL]Register_INFO::::::[Function]:::Proc_Register_License_InfoRecordsCount("+this.m_globalRegent.sIdLicense+")"));
            }
            string sErrorString = "";
            // The shared connection is disconnected for the whole transaction and reconnected on
            // both the error and the success path.
            this.m_globalRegent.sdbdOP.DisConnect();
            DataBaseDeal dbdStockOut = new DataBaseDeal() ;
            
            string strLog = "";
            try
            {
                // The transaction runs on a new instance from CreateSdbdInstance, which replaces
                // the empty one made just above.
                dbdStockOut = m_globalRegent.CreateSdbdInstance();
                dbdStockOut.BeginTransaction();

                string strDelete="";
                // Each row is written in one of two ways: a row whose column 3 differs from column
                // 2 goes through the cost-scaling branch, and a row whose two values are equal
                // goes through the insert branch with month 9999. Both columns must hold integer
                // text, as an empty or decimal value throws and the transaction is rolled back.
                foreach (DataRow drRow in this.sourceTableStockOut.Rows)
                {
                    if (int.Parse(drRow[2].ToString()) != int.Parse(drRow[3].ToString()))
                    {
                        // Cost is scaled in proportion to the new quantity. Example: buyamt 100
                        // for a stock quantity of 4 becomes 100 / 4 * 6 = 150 when the quantity is
                        // changed to 6. With a stock quantity of 0 there is nothing to scale by, so
                        // the cost stays as loaded.
                        drRow["buyamt"] = drRow["StockQuantity"].ToString() == drRow["Quantity"].ToString() || double.Parse(drRow["StockQuantity"].ToString()) == 0 ? 
                            drRow["buyamt"].ToString()   // 没有修改数量，保持值不变
                            : double.Parse(drRow["buyamt"].ToString()) / double.Parse(drRow["StockQuantity"].ToString()) * double.Parse(drRow["Quantity"].ToString());

                        // The row's own goods, month, term, column 3 quantity, date and scaled
                        // cost are passed with the focused warehouse id.
                        IDbDataParameter[] paras = new IDbDataParameter[] { 
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.CommandText,this.m_globalRegent.dbtype ==  Torvoza.Fgs.Agent.DbConnectionAgent.DbType.MySql ?"call Proc_StockOutGoods_INSERT(@Goods_No,@Warehouse_ID,@Account_Month,@Account_Term,@Quantity_StockOut,@Date_PO,@Cost_USD)":"Proc_StockOutGoods_INSERT"),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ProcedureParameters, "@Goods_No"),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ParameterameValues, drRow[6].ToString()),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ProcedureParameters, "@Warehouse_ID"),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ParameterameValues, sourceTableWarehouse.Rows[ gvWarehouse.FocusedRowHandle][0].ToString()),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ProcedureParameters, "@Account_Month"),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ParameterameValues, drRow[0].ToString()),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ProcedureParameters, "@Account_Term"),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ParameterameValues, drRow[1].ToString()),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ProcedureParameters, "@Quantity_StockOut"),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ParameterameValues, drRow[3].ToString()),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ProcedureParameters, "@Date_PO"),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ParameterameValues, drRow[4].ToString()),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ProcedureParameters, "@Cost_USD"),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ParameterameValues, drRow["buyamt"].ToString()),
                        };
                        dbdStockOut.ExecuteNonQuery(paras);
                        // Each written row adds a group of seven comma-led fields to strLog, which
                        // is later formatted into the operation log message.
                        strLog = strLog + "," + textBoxGoods_No.Text + "," + sourceTableWarehouse.Rows[gvWarehouse.FocusedRowHandle][0].ToString() + "," + drRow[0].ToString() + "," + drRow[1].ToString() + "," + drRow[3].ToString()
                            + "," + drRow[4].ToString() + "," + drRow["buyamt"].ToString();
                        // This local dr hides the field of the same name inside this block.
                        DataRowView dr = (DataRowView)gvManagerStory.GetFocusedRow();
                        if (dr == null)
                        {
                            sourceTableManagerStory.AcceptChanges();
                        }
                        else
                        {
                            // The history row is flagged by the history grid's focused handle used
                            // as an index into its table.
                            sourceTableManagerStory.Rows[gvManagerStory.FocusedRowHandle][10] = "1";
                        }
                    }
                    else //如果为新添的记录，则自动插入到出单列表中
                    {
                        // The goods record is read through the shared connection object, which was
                        // disconnected above.
                        DataRow drTemp = this.m_globalRegent.sdbdOP.GetDataRow("Select * From Admin_Goods Where Goods_No='" + EscapeSqlText(textBoxGoods_No.Text) + "'");
                        // The stock-in date defaults to the system date and is replaced by the
                        // goods item's Date_Arrive when that field is not empty.
                        DateTime DateInStock=m_globalRegent.GetSysDate();
                        if (drTemp["Date_Arrive"].ToString() != "")
                        {
                            DateInStock = DateTime.Parse(drTemp["Date_Arrive"].ToString());
                        }

                        // Rows written by this branch use account month 9999, a term made of the
                        // month and day of the stock-in date as four digits, and a cost of 0.
                        IDbDataParameter[] paras = new IDbDataParameter[] { 
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.CommandText,this.m_globalRegent.dbtype ==  Torvoza.Fgs.Agent.DbConnectionAgent.DbType.MySql ?"call Proc_StockOutGoods_INSERT(@Goods_No,@Warehouse_ID,@Account_Month,@Account_Term,@Quantity_StockOut,@Date_PO,@Cost_USD)":"Proc_StockOutGoods_INSERT"),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ProcedureParameters, "@Goods_No"),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ParameterameValues, textBoxGoods_No.Text),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ProcedureParameters, "@Warehouse_ID"),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ParameterameValues, sourceTableWarehouse.Rows[ gvWarehouse.FocusedRowHandle][0].ToString()),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ProcedureParameters, "@Account_Month"),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ParameterameValues, 9999),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ProcedureParameters, "@Account_Term"),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ParameterameValues, DateInStock.ToString("MMdd")),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ProcedureParameters, "@Quantity_StockOut"),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ParameterameValues, drRow[3].ToString()),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ProcedureParameters, "@Date_PO"),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ParameterameValues, drRow[4].ToString()),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ProcedureParameters, "@Cost_USD"),
                            this.m_globalRegent.CreateDbParameter(ParameterConstants.ParameterameValues, "0"),
                        };
                        // Language parameters are added only for this branch, before the call
                        // runs.
                        this.m_globalRegent.SetLanguageParameters(paras);
                        dbdStockOut.ExecuteNonQuery(paras);

                        
                    }
                }


                // Once all rows are written, batch rows whose column 2 no longer parses as a
                // number are deleted from Goods_GoodsArriveBatch in the same transaction.
                if (this.cbIsByBatch.Checked)
                {
                    this.sourceTableStockOut.AcceptChanges();
                    foreach (DataRow myrow in this.sourceTableStockOut.Rows)
                    {
                        double d;
                        // Each matching row adds one DELETE statement ended by a semicolon, and
                        // all of them run together as one command.
                        if (!double.TryParse(myrow[2].ToString(),out d))
                        { 
                            strDelete = strDelete + @"Delete From Goods_GoodsArriveBatch Where Account_Month='" + EscapeSqlText(myrow[0].ToString()) + "' and Account_Term='" + EscapeSqlText(myrow[1].ToString()) +
                            "' and Goods_No='" + EscapeSqlText(myrow[6].ToString()) + "' and Warehouse_ID='" + EscapeSqlText(sourceTableWarehouse.Rows[ gvWarehouse.FocusedRowHandle][0].ToString()) + "'; ";
                        }
                    }

                    dbdStockOut.ExecuteNonQuery(CommandType.Text,strDelete);
                }

                // The operation log is written before the commit, under the current user and
                // focused warehouse, with the collected strLog in its message.
                this.m_globalRegent.WriteOperationLog(this.m_globalRegent.UserId,sourceTableWarehouse.Rows[gvWarehouse.FocusedRowHandle][0].ToString(), textBoxGoods_No.Text, AdminWarehouseProduceLog.ModifyStockQuantity,string.Format(Communication.SysMessageManager.Instance.GetClientMessageByMessageId("1STYLE-00000069"),strLog));
              
                dbdStockOut.CommitTransaction();
            }
            catch (Exception er)
            {
                // A failure during rollback is ignored so that the original error is still shown.
                try
                {
                    dbdStockOut.RollbackTransaction();
                }
                catch
                { }

                sErrorString = er.Message;

                XtraMessageBox.Show(sErrorString, ApplicationAgent.ApplicationAgentInstance.GetInformationMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);

                // On failure the shared connection is reconnected and the dialog stays open with
                // its edited rows.
                this.m_globalRegent.sdbdOP.Connect();                
                return;
            }

            // On success the transaction connection is closed and the shared one reconnected
            // before the dialog returns OK and closes.
            this.m_globalRegent.CloseConnectDataBase(dbdStockOut);
     
            this.m_globalRegent.sdbdOP.Connect();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Removes the focused stock-out row after the user confirms, then clears the stored
        /// batches and reloads.
        /// </summary>
        private void DeleteStockOutGoods()
        {
            // Without a focused row nothing happens and no prompt is shown.
            if (gvStockOut.GetFocusedRow() == null)
                return;


            // The prompt shows the focused row's month, term and stock quantity; the grid row
            // handle is used as the table index, which matches only while the grid keeps the
            // table's row order.
            if ( this.sourceTableStockOut.Rows.Count>0 && XtraMessageBox.Show(
                    string.Format(Communication.SysMessageManager.Instance.GetClientMessageByMessageId("1STYLE-00000065"),
                        this.sourceTableStockOut.Rows[gvStockOut.FocusedRowHandle][0].ToString(),
                        this.sourceTableStockOut.Rows[gvStockOut.FocusedRowHandle][1].ToString(),
                        this.sourceTableStockOut.Rows[gvStockOut.FocusedRowHandle][2].ToString()), ApplicationAgent.ApplicationAgentInstance.GetInformationMessage(), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)
                == DialogResult.OK)
                {
                    // AcceptChanges right after removal drops the row for good instead of leaving
                    // it marked deleted.
                    this.sourceTableStockOut.Rows.RemoveAt(gvStockOut.FocusedRowHandle);
                    sourceTableStockOut.AcceptChanges();
                    this.MakeDeleteStockOut();
                }
        }

        /// <summary>
        /// Deletes every arrival batch of this goods in the focused warehouse, not only the removed
        /// row, on the shared connection and outside any transaction, then rebuilds both grids
        /// through InitWarehouse.
        /// </summary>
        private void MakeDeleteStockOut()
        {
            this.m_globalRegent.sdbdOP.ExecuteNonQuery(CommandType.Text, @"delete from Goods_GoodsArriveBatch where Goods_No ='" + EscapeSqlText(textBoxGoods_No.Text) +
                                                "' and Warehouse_ID='"+EscapeSqlText(sourceTableWarehouse.Rows[ gvWarehouse.FocusedRowHandle][0].ToString())+"'" );

            // The reload replaces the edited table with what is now stored in the database.
            InitWarehouse();
        }
    }
}
