/*
 * Parks unfinished sales as XML files in one folder and reads them back. For a sale number N,
 * WriteXmlToFile writes N.XML with a header table (this sale first, then the headers of the other
 * parked sales) and a Goods table. The HangIn overloads call it and may add NCOF002.XML (receive
 * info and extended values), NBACK001.XML (return data) and label files. The readers rebuild the
 * header list, restore one sale's return and extended data, or list sale numbers. The delete
 * methods remove either one sale's files or every XML file in the folder. The only state the
 * methods share is the static folder path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using Dorvitec.Common.DB;
using DorvitecLocalBusiness;
using Common;
using DorvitecLibWindows;
using DevExpress.XtraEditors;
using DorvitecLibGeneric;
using Dorvitec.Common.GenericCommon;

namespace Dorvitec.PosOne
{
    public class HangsListXML
    {
        /// <summary>
        /// Built once, when the class is first used, by joining two config values with no
        /// separator. Each file name below is path + "\" + name, and nothing here creates the
        /// folder.
        /// </summary>
        private static string path
            = DorvitecLibWindows.Config.GetValue(CommandKey.SYSVirtualPath)
            + DorvitecLibWindows.Config.GetValue(CommandKey.desktopPath);

        /// <summary>
        /// 将单据挂起XML
        /// </summary>
        /// <param name="OrderID">单据号</param>
        /// <param name="sCostomer">客户</param>
        /// <param name="VipID">会员</param>
        /// <param name="IDiscount">折扣</param>
        /// <param name="sRemark">备注</param>
        /// <param name="sUserID">操作员</param>
        public static bool WriteXmlToFile(DataTable dt, string OrderID, string sCostomer, string VipID, decimal IDiscount, string sRemark, string sUserID, string sRetailPrice)
        {
            // Holds the header rows of all parked sales, or null when no file had a header table.
            DataTable ds2 = null;
            //拿到XML中已经有的数据，目的是联合两个商品表，在添加到XML中
            try
            {
                // The sale's own file stays until the new one is written, so a failure below
                // keeps it; its old header rows are dropped further down.
                String filepath = path + "\\" + OrderID + ".XML";
                // SelectSeve deletes the plain COF002.XML and reads the tables of every XML in the
                // folder; any failure there makes this method return false.
                ds2 = SelectSeve();
                //数据 
                DataSet ds = new DataSet("POSXML");
                DataTable table = new DataTable("QuabeNiaList");

                //标识 
                table = table.Clone();
                DataColumn colID = new DataColumn("Id");
                colID.DataType = System.Type.GetType("System.String");
                table.Columns.Add(colID);

                //单据号 
                DataColumn colOrderID = new DataColumn("OrderID");
                colOrderID.DataType = System.Type.GetType("System.String");
                table.Columns.Add(colOrderID);

                //客户
                DataColumn colCostomer = new DataColumn("customer");
                colCostomer.DataType = System.Type.GetType("System.String");
                table.Columns.Add(colCostomer);

                //会员
                DataColumn colVip = new DataColumn("Vip");
                colVip.DataType = System.Type.GetType("System.String");
                table.Columns.Add(colVip);


                //折扣
                DataColumn indiscount = new DataColumn("Discount");
                indiscount.DataType = System.Type.GetType("System.Decimal");
                table.Columns.Add(indiscount);

                //备注
                DataColumn colRemarks = new DataColumn("Remarks");
                colRemarks.DataType = System.Type.GetType("System.String");
                table.Columns.Add(colRemarks);

                //挂单时间
                DataColumn date = new DataColumn("CreatedAt");
                date.DataType = System.Type.GetType("System.DateTime");
                table.Columns.Add(date);
                // Set after the column is added but before NewRow, so row r gets the server time
                // as CreatedAt; the copied rows below overwrite it with their stored value.
                date.DefaultValue = Convert.ToDateTime(DorvitecLibWindows.Config.GetServerDate(4));

                //挂单操作员
                DataColumn UserID = new DataColumn("UserID");
                UserID.DataType = System.Type.GetType("System.String");
                table.Columns.Add(UserID);

                //价格
                DataColumn PriceDisplay = new DataColumn("PriceDisplay");
                PriceDisplay.DataType = System.Type.GetType("System.String");
                table.Columns.Add(PriceDisplay);


                if (sRemark == "")
                {
                    sRemark = Config.GetValue("HangsName");
                }
                DataRow r;
                r = table.NewRow();
                r["Id"] = OrderID.ToString();
                r["OrderID"] = OrderID.ToString();
                r["Customer"] = sCostomer.ToString();
                r["Vip"] = VipID.ToString();
                r["Discount"] = IDiscount;
                r["Remarks"] = sRemark;
                r["UserID"] = sUserID;
                r["PriceDisplay"] = sRetailPrice;

                if (ds2 != null)
                {
                    // Drops every stored header row with the same sale number, so parking sale N
                    // again does not list N twice.
                    DataRow[] d = ds2.Select("OrderID='" + OrderID + "'");
                    if (d.Length > 0)
                    {
                        for (int i = 0; i <= d.Length - 1; i++)
                        {
                            ds2.Rows.Remove(d[i]);
                        }
                    }


                }
                // Added before the other sales' rows are copied, so row 0 of N.XML always
                // describes N; DuQuXML lists each file by that first row.
                table.Rows.Add(r);
                ds.Tables.Add(table);

                if (ds2 != null)
                {
                    if (ds2.Rows.Count > 0)
                    {
                        for (int i = 0; i <= ds2.Rows.Count - 1; i++)
                        {
                            DataRow r1;
                            r1 = table.NewRow();

                            // Copies each remaining header field by field into the new table. A
                            // stored row missing any of these columns throws, and the method
                            // returns false.
                            r1["Id"] = ds2.Rows[i]["Id"].ToString();
                            r1["OrderID"] = ds2.Rows[i]["OrderID"].ToString();
                            r1["customer"] = ds2.Rows[i]["customer"].ToString();
                            r1["Vip"] = ds2.Rows[i]["Vip"].ToString();
                            r1["Discount"] = ds2.Rows[i]["Discount"];
                            r1["Remarks"] = ds2.Rows[i]["Remarks"].ToString();
                            r1["CreatedAt"] = ds2.Rows[i]["CreatedAt"];

                            //挂单操作员
                            r1["UserID"] = ds2.Rows[i]["UserID"].ToString();

                            //价格
                            r1["PriceDisplay"] = ds2.Rows[i]["PriceDisplay"].ToString();
                            table.Rows.Add(r1);
                        }
                    }
                }
                //Goods 表格 
                table = new DataTable("Goods");

                DataColumn col1 = new DataColumn("ID");     //唯一标识 
                col1.DataType = System.Type.GetType("System.String");

                DataColumn OrderI = new DataColumn("OrderID");     //单据号
                OrderI.DataType = System.Type.GetType("System.String");

                DataColumn col2 = new DataColumn("Goods");      //商品 
                col2.DataType = System.Type.GetType("System.String");

                DataColumn col3 = new DataColumn("Goodsname");      //商品名称 
                col3.DataType = System.Type.GetType("System.String");

                DataColumn col4 = new DataColumn("Price");          //单价 
                col4.DataType = System.Type.GetType("System.String");

                DataColumn col5 = new DataColumn("Count");          //数量 
                col5.DataType = System.Type.GetType("System.String");

                DataColumn col6 = new DataColumn("Style");          //款式 
                col6.DataType = System.Type.GetType("System.String");

                DataColumn col7 = new DataColumn("UnitID");              //计量单位 
                col7.DataType = System.Type.GetType("System.String");

                // Columns from here on get no DataType and so default to string, like the typed
                // ones above; every goods value is stored as text.
                DataColumn col8 = new DataColumn("Discount");

                DataColumn isSameprice = new DataColumn("IsSamePrice");

                DataColumn isGiveReturnReasonID = new DataColumn("IsGiveReturnReasonID");

                DataColumn isGiveReturnReasonName = new DataColumn("IsGiveReturnReasonName");

                DataColumn RowName = new DataColumn("RowName");             //打印名称

                DataColumn DealType = new DataColumn("DealType");               //处理方式 

                DataColumn AssistantID = new DataColumn("AssistantID");             //员工 

                DataColumn RetailPrice = new DataColumn("RetailPrice");             //原价 

                DataColumn ColumnKey = new DataColumn("ColumnKey");                  //唯一键 

                DataColumn RowNO = new DataColumn("RowNO");             //序列号 

                DataColumn ServiceManID = new DataColumn("ServiceManID");//导购员



                table.Columns.Add(col1);
                table.Columns.Add(OrderI);
                table.Columns.Add(col2);
                table.Columns.Add(col3);
                table.Columns.Add(col4);
                table.Columns.Add(col5);
                table.Columns.Add(col6);
                table.Columns.Add(col7);
                table.Columns.Add(col8);
                table.Columns.Add(isSameprice);
                table.Columns.Add(isGiveReturnReasonID);
                table.Columns.Add(isGiveReturnReasonName);
                table.Columns.Add(RowName);
                table.Columns.Add(DealType);        //处理方式 
                table.Columns.Add(AssistantID);     //员工
                table.Columns.Add(RetailPrice);     //原价
                table.Columns.Add(ColumnKey);                  //唯一键 
                table.Columns.Add(RowNO);                      //序列号  
                table.Columns.Add(ServiceManID);                      //导购员

                // Each dt row must carry every column read below. If one is missing, the method
                // throws and returns false before N.XML is rewritten.
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        DataRow r2;
                        r2 = table.NewRow();
                        r2["ID"] = dt.Rows[i]["ID"].ToString();
                        r2["OrderID"] = OrderID;
                        r2["Goods"] = dt.Rows[i]["Goods"].ToString();
                        r2["Goodsname"] = dt.Rows[i]["Goodsname"].ToString();
                        r2["Price"] = dt.Rows[i]["Price"].ToString();
                        r2["Count"] = dt.Rows[i]["Count"].ToString();
                        r2["Style"] = dt.Rows[i]["Style"].ToString();
                        // UnitID is always stored empty, whatever dt holds.
                        r2["UnitID"] = "";
                        r2["Discount"] = dt.Rows[i]["Discount"].ToString();
                        r2["IsSamePrice"] = dt.Rows[i]["IsSamePrice"].ToString();
                        r2["IsGiveReturnReasonID"] = dt.Rows[i]["IsGiveReturnReasonID"].ToString();
                        r2["IsGiveReturnReasonName"] = dt.Rows[i]["IsGiveReturnReasonName"].ToString();
                        r2["RowName"] = dt.Rows[i]["RowName"].ToString();
                        r2["DealType"] = dt.Rows[i]["DealType"].ToString();
                        r2["AssistantID"] = dt.Rows[i]["AssistantID"].ToString();

                        // The retail version or the WS platform keeps the line's own RetailPrice.
                        // Otherwise the sale Price is stored as the original price too, so a line
                        // sold at 80 gets RetailPrice 80.
                        if (GenericCommon.Version.ProductVersion == DorvitecLibWindows.Version.SctTypeEnum.RETAIL || DorvitecLibWindows.Config.PlatformType == "WS")
                        {
                            r2["RetailPrice"] = dt.Rows[i]["RetailPrice"].ToString();
                        }
                        else
                        {
                            r2["RetailPrice"] = dt.Rows[i]["Price"];
                        }
                        r2["ColumnKey"] = dt.Rows[i]["ColumnKey"].ToString();
                        r2["RowNO"] = dt.Rows[i]["RowNO"].ToString();
                        r2["ServiceManID"] = dt.Rows[i]["ServiceManID"].ToString();
                        table.Rows.Add(r2);

                    }
                }



                //写回原来的XML文件   

                DataSet ds1 = ds;
                // ds1 is the same DataSet as ds, so Goods becomes its second table, after the
                // header list.
                ds1.Tables.Add(table);


                if (File.Exists(filepath))
                {
                    File.Delete(filepath);
                }
                // Written without a schema, so a later ReadXml infers the columns and gets
                // Discount and CreatedAt back as text.
                ds1.WriteXml(path + "\\" + OrderID + ".XML");
                return true;
            }
            catch
            {
                // Any failure, from SelectSeve, a missing column or the write, is reported only as
                // false.
                return false;
            }

        }


        /// <summary>
        /// 通过Xml文件读取被挂起单据
        /// </summary>
        /// <returns></returns>
        public static DataSet EndXmlToFile()
        {
            // Returned empty when there are no XML files or any step fails.
            DataSet ds = new DataSet();
            try
            {
                //获取表名
                DirectoryInfo di = new DirectoryInfo(path);
                string sdbTableName = "";
                // When the folder is missing, no name is found, the read below fails, and the
                // empty set is returned.
                if (di.Exists)
                {
                    FileInfo[] fi = di.GetFiles("*.XML");
                    if (fi.Length <= 0)
                    {
                        return ds;
                    }
                    else
                    {
                        // The loop breaks after its first pass, so only the first file GetFiles
                        // returns is used. Its text minus .XML is what the read below loads.
                        for (int i = 0; i <= fi.Length - 1; i++)
                        {
                            sdbTableName = fi[i].ToString().Replace(".XML", "");
                            break;
                        }
                    }
                }

                // The file read may be a sale file or one of its COF002, BACK001 or label files,
                // whichever came first.
                ds.ReadXml(path + "\\" + sdbTableName + ".XML");

                return ds;
            }
            catch
            {
                return ds;
            }

        }

        /// <summary>
        /// 从Xml文件中删除这条数据。
        /// </summary>
        /// <param name="ds"></param>
        public static void WriteXmlFile(DataSet ds)
        {
            // The sale number is the first column of the first row, as in WriteXmlFileoff; only
            // that sale's file and its extra files are deleted, other parked sales stay.
            string orderID = System.Convert.ToString(ds.Tables[0].Rows[0].ItemArray[0]);
            // A first table with no rows throws on the line above; with the folder missing,
            // nothing is deleted.
            DirectoryInfo di = new DirectoryInfo(path);
            string sdbTableName = "";
            if (di.Exists)
            {
                FileInfo[] fi = di.GetFiles("*.XML");
                for (int i = 0; i <= fi.Length - 1; i++)
                {
                    sdbTableName = fi[i].ToString().Replace(".XML", "");
                    // What follows the sale number must be empty or one of the four suffixes. For
                    // sale A12, A12.XML and A12BACK001.XML are deleted, but A123.XML stays because
                    // its remainder, 3, is not in the list.
                    if (sdbTableName.StartsWith(orderID) && Array.IndexOf(new string[] { "", "COF002", "BACK001", "LABEL01", "TEMPLABEL01" }, sdbTableName.Substring(orderID.Length)) >= 0)
                        File.Delete(path + "\\" + sdbTableName + ".XML");
                }
            }
        }
        /// <summary>
        /// 单据全部提取完成后  清空路径文件夹下所有的XML文件
        /// </summary>
        public static void deleteXmlFile()
        {
            // Removes every XML file in the folder, for all parked sales alike. A file that cannot
            // be deleted throws to the caller and leaves the later ones in place.
            DirectoryInfo di = new DirectoryInfo(path);
            if (di.Exists)
            {
                FileInfo[] fi = di.GetFiles("*.XML");
                for (int i = 0; i <= fi.Length - 1; i++)
                {
                    File.Delete(path + "\\" + fi[i].Name);
                }
            }
        }


        //绑定挂起单的货号和单号
        public static void DuQuXML(ComboBoxEdit combNumbID)
        {
            try
            {
                // The first item of each file's first header row goes to OrderID and the second to
                // shopname. WriteXmlToFile stores the sale number in the first item, and only
                // OrderID reaches the combo box.
                DataTable dtID = new DataTable();
                DirectoryInfo di = new DirectoryInfo(path);
                // Both branches do the same thing: one list row per sale file, taken from the first two
                // columns of the first row of that file's first table.
                if (GenericCommon.Version.ProductVersion == DorvitecLibWindows.Version.SctTypeEnum.RETAIL || DorvitecLibWindows.Config.PlatformType == "WS")
                {
                    if (di.Exists)
                    {
                        dtID.Columns.Add("OrderID");
                        dtID.Columns.Add("shopname");
                        FileInfo[] fi = di.GetFiles("*.XML");
                        for (int i = 0; i <= fi.Length - 1; i++)
                        {
                            DataSet ds2 = new DataSet();
                            // Only sale files, whose first table is the header list, add an
                            // entry; the COF002, BACK001 and label files are skipped. One
                            // unreadable file stops the loop, and the combo box then keeps its
                            // old items.
                            ds2.ReadXml(di + "\\" + fi[i]);
                            DataTable dtt = ds2.Tables[0];
                            if (dtt.TableName != "QuabeNiaList") continue;
                            dtID.Rows.Add(Convert.ToString(dtt.Rows[0].ItemArray[0]), Convert.ToString(dtt.Rows[0].ItemArray[1]));
                        }
                    }
                }
                else //旗舰店
                {
                    if (di.Exists)
                    {
                        dtID.Columns.Add("OrderID");
                        dtID.Columns.Add("shopname");
                        FileInfo[] fi = di.GetFiles("*.XML");
                        for (int i = 0; i <= fi.Length - 1; i++)
                        {
                            DataSet ds2 = new DataSet();
                            ds2.ReadXml(di + "\\" + fi[i]);
                            DataTable dtt = ds2.Tables[0];
                            if (dtt.TableName != "QuabeNiaList") continue;
                            dtID.Rows.Add(Convert.ToString(dtt.Rows[0].ItemArray[0]), Convert.ToString(dtt.Rows[0].ItemArray[1]));
                        }
                    }
                }
                // Cleared only after all files were read. With no folder or no sale files, the box
                // ends up empty.
                combNumbID.Properties.Items.Clear();
                foreach (DataRow rowID in dtID.Rows)
                {
                    combNumbID.Properties.Items.Add(rowID["OrderID"]);
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// 在XML拿出挂起表的数据
        /// </summary>
        /// <returns></returns>
        public static System.Data.DataTable SelectSeve()
        {
            // Only the exact name COF002.XML matches; numbered files such as A12COF002.XML stay
            // and are merged below.
            String filepath = path + "\\COF002.XML";
            if (File.Exists(filepath))
            {
                File.Delete(filepath);
            }

            DataSet ds1 = new DataSet();
            DirectoryInfo di = new DirectoryInfo(path);
            if (di.Exists)
            {
                FileInfo[] fi = di.GetFiles("*.XML");
                for (int i = 0; i <= fi.Length - 1; i++)
                {
                    DataSet ds2 = new DataSet();
                    // No catch here, so a file that cannot be read or merged throws to the caller.
                    ds2.ReadXml(di + "\\" + fi[i].Name);
                    // Every file's tables are merged by name, so several parked sales (each with
                    // its own goods and extended files) are read together.
                    ds1.Merge(ds2);
                }
            }
            // Returns null when no file held a table named QuabeNiaList.
            DataTable dt = ds1.Tables["QuabeNiaList"];

            return dt;

        }

        /// <summary>
        /// 挂起单据
        /// </summary>
        /// <param name="dtDetail"></param>
        /// <param name="No"></param>
        public static void HangIn(DataTable dtDetail, string No, DataSet dsReturn, DataTable goodsLabelData, DataTable tempLabel, DataTable _dtReceiveInfo, Dictionary<string, string> dictExtend)
        {
            // Adds the caller's receive-info table to a new set. A table that already belongs to
            // another DataSet is refused with an exception, which leaves this method.
            DataSet dsExtend = new DataSet();
            dsExtend.Tables.Add(_dtReceiveInfo);
            // This second table is built from dictExtend; HangOut later renames the second table
            // of this file to ReturnByBill.
            dsExtend.Tables.Add(new ExDataTable().GetExTable<string, string>(dictExtend));
            // Written with its schema before the sale file, so SelectSeve inside WriteXmlToFile
            // finds it and merges it with the rest.
            dsExtend.WriteXml(path + "\\" + No + "COF002.XML", XmlWriteMode.WriteSchema);

            // Customer and VIP are empty and the discount is 100. The empty remark becomes
            // HangsName inside WriteXmlToFile, and the user and retail price come from the system
            // information service. The bool result is not used, so the files below are written
            // either way.
            HangsListXML.WriteXmlToFile(dtDetail, No, "", "", 100,
               "", ServiceFactory.Factory.GetSYSInformationService().UserID,
               ServiceFactory.Factory.GetSYSInformationService().RetailPrice);  //挂单 

            if (dsReturn != null)
            {
                dsReturn.WriteXml(path + "\\" + No + "BACK001.XML", XmlWriteMode.WriteSchema);
            }

            if (goodsLabelData != null && goodsLabelData.Rows.Count > 0)
            {
                // Renames the caller's own table, so the new name remains after the call; the file
                // is written only when there is at least one row.
                goodsLabelData.TableName = "LabelPrint";
                goodsLabelData.WriteXml(path + "\\" + No + "LABEL01.XML", XmlWriteMode.WriteSchema);
            }

            //暂存 条码打印
            if (tempLabel != null && tempLabel.Rows.Count > 0)
            {
                tempLabel.TableName = "TempLabelPrint";
                tempLabel.WriteXml(path + "\\" + No + "TEMPLABEL01.XML", XmlWriteMode.WriteSchema);
            }
        }

        /// <summary>
        /// 挂单
        /// </summary>
        /// <param name="dtDetail"></param>
        /// <param name="No"></param>
        /// <param name="dsReturn"></param>
        public static void HangIn(DataTable dtDetail, string No, string customerID, string vip, DataSet dsReturn, DataTable goodsLabelData, DataTable tempLabel)
        {
            // Same as the first overload, but with customer and VIP given and no NCOF002.XML
            // written. GetHangNoList only finds sales by that file.
            HangsListXML.WriteXmlToFile(dtDetail, No, customerID, vip, 100,
                "", ServiceFactory.Factory.GetSYSInformationService().UserID,
                ServiceFactory.Factory.GetSYSInformationService().RetailPrice);  //挂单 

            // Without dsReturn, no NBACK001.XML is written, and HangOut then fails when it reads
            // that file.
            if (dsReturn != null)
            {
                dsReturn.WriteXml(path + "\\" + No + "BACK001.XML", XmlWriteMode.WriteSchema);
            }
            if (goodsLabelData != null && goodsLabelData.Rows.Count > 0)
            {
                goodsLabelData.TableName = "LabelPrint";
                goodsLabelData.WriteXml(path + "\\" + No + "LABEL01.XML", XmlWriteMode.WriteSchema);
            }

            //暂存 条码打印
            if (tempLabel != null && tempLabel.Rows.Count > 0)
            {
                tempLabel.TableName = "TempLabelPrint";
                tempLabel.WriteXml(path + "\\" + No + "TEMPLABEL01.XML", XmlWriteMode.WriteSchema);
            }

        }

        /// <summary>
        /// 挂单
        /// </summary>
        /// <param name="dtDetail"></param>
        /// <param name="No"></param>
        /// <param name="dsReturn"></param>
        public static void HangIn(DataTable dtDetail, string No, string customerID, string vip, DataSet dsReturn)
        {
            // Writes only the header, the goods and the optional return data, with no label or
            // extended files.
            HangsListXML.WriteXmlToFile(dtDetail, No, customerID, vip, 100,
                "", ServiceFactory.Factory.GetSYSInformationService().UserID,
                ServiceFactory.Factory.GetSYSInformationService().RetailPrice);  //挂单 

            if (dsReturn != null)
            {
                dsReturn.WriteXml(path + "\\" + No + "BACK001.XML", XmlWriteMode.WriteSchema);
            }

        }

        /// <summary>
        /// 从Xml文件中删除这条数据。
        /// </summary>
        /// <param name="ds"></param>
        public static void WriteXmlFileoff(DataSet ds)
        {
            // Tables[0] must exist; if it has no rows, nothing is deleted.
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                // As in WriteXmlFile, the first column of the first row is the sale number.
                string sdbTableName = System.Convert.ToString(dt.Rows[0].ItemArray[0]);
                DirectoryInfo di = new DirectoryInfo(path);

                String filepath = path + "\\" + sdbTableName + "BACK001.XML";
                if (File.Exists(filepath))
                {
                    File.Delete(filepath);
                }
                //第二种方式 这个方式不是每行删除， 是在成功以后 全部删除所有有的XML文件
                FileInfo[] fi = di.GetFiles("*.XML");
                // Unlike WriteXmlFile, this deletes every XML file in the folder, so all other
                // parked sales are cleared too.
                for (int i = 0; i <= fi.Length - 1; i++)
                {
                    File.Delete(path + "\\" + fi[i].Name);
                }
            }


        }

        /// <summary>
        /// 设置 退单数据集
        /// </summary>
        /// <param name="No"></param>
        /// <param name="dsReturnByBill">可否退单原始数据集 传入几点用于保存可退单原始数据集
        /// 为后续获取可退单原始数据提供根据可退单数据</param>
        /// <returns></returns>
        public static DataSet HangOut(string No, ref DataSet dsReturnByBill)
        {

            // Extended data is optional; without NCOF002.XML the set stays empty and the cached
            // names keep their old values.
            var dsExtend = new DataSet();
            if (System.IO.File.Exists(path + "\\" + No + "COF002.XML"))
            {
                dsExtend.ReadXml(path + "\\" + No + "COF002.XML", XmlReadMode.ReadSchema);
            }
            if (dsExtend != null && dsExtend.Tables.Count > 0
                && dsExtend.Tables[0].Rows.Count > 0)
            {
                // Requires CustomerName, SalesManName and PartnerCustomerName in the first table,
                // which is the receive-info table from HangIn; a missing column throws out of this
                // method.
                Config.Extends.cacheForLoad["Customer"] = System.Convert.ToString(dsExtend.Tables[0].Rows[0]["CustomerName"]);
                Config.Extends.cacheForLoad["Salesman"] = System.Convert.ToString(dsExtend.Tables[0].Rows[0]["SalesManName"]);
                Config.Extends.cacheForLoad["PartnerCustomer"] = System.Convert.ToString(dsExtend.Tables[0].Rows[0]["PartnerCustomerName"]);
            }
            dsExtend.Dispose();


            DataSet ds = new DataSet();
            // Not guarded: NBACK001.XML exists only when HangIn got a non-null dsReturn, and
            // otherwise this read throws to the caller.
            ds.ReadXml(path + "\\" + No + "BACK001.XML", XmlReadMode.ReadSchema);

            //设置退单原始数据集
            if (dsReturnByBill != null)
            {
                try
                {
                    // Empties the caller's set in place, ignoring any error.
                    dsReturnByBill.Tables.Clear();
                }
                catch
                {

                }
            }
            if (File.Exists(path + "\\" + No + "COF002.XML"))
            {
                DataSet dsTemp = new DataSet();
                dsTemp.ReadXml(path + "\\" + No + "COF002.XML", XmlReadMode.ReadSchema);
                // The second table of NCOF002.XML is the one HangIn built from dictExtend; it is
                // renamed so the lookup below finds it by name.
                if (dsTemp.Tables.Count > 1)
                {
                    if (dsTemp.Tables[1] != null)
                        dsTemp.Tables[1].TableName = "ReturnByBill";
                }

                if (dsReturnByBill != null)
                {
                    try
                    {
                        // If the file has only one table, the lookup gives null and Copy throws.
                        // The error is ignored, so the caller's set stays empty.
                        dsReturnByBill.Tables.Add(dsTemp.Tables["ReturnByBill"].Copy());
                    }
                    catch { }
                }
            }

            // Returns only the return data; the extended values reach the caller through the cache
            // and dsReturnByBill.
            return ds;


        }

        /// <summary>
        /// 获取张挂单号列表
        /// </summary>
        /// <returns></returns>
        public static System.Collections.ArrayList GetHangNoList()
        {
            ArrayList hangNoList = new ArrayList();
            // A missing folder makes GetFiles throw; there is no catch here.
            DirectoryInfo info = new DirectoryInfo(path);
            FileInfo[] finfo = info.GetFiles("*.XML");
            for (int i = 0; i < finfo.Length; i++)
            {
                // The test > 0 requires at least one character before the suffix, so the plain
                // COF002.XML (index 0) is skipped; A12COF002.XML yields A12.
                if (finfo[i].Name.IndexOf("COF002.XML") > 0)
                {
                    string hangNo;
                    hangNo = finfo[i].Name.Replace("COF002.XML", "");
                    hangNoList.Add(hangNo);
                }
            }
            return hangNoList;
        }

        /// <summary>
        /// 获取张挂单号列表,快速收银专用
        /// </summary>
        /// <returns></returns>
        public static System.Collections.ArrayList GetHangNoListByQuick()
        {
            ArrayList hangNoList = new ArrayList();
            DirectoryInfo info = new DirectoryInfo(path);
            FileInfo[] finfo = info.GetFiles("*.XML");
            for (int i = 0; i < finfo.Length; i++)
            {
                if (finfo[i].Name.IndexOf("COF002.XML") > 0)
                {
                    string hangNo = finfo[i].Name.Replace("COF002.XML", "");
                    // With the flag on, only numbers containing this client's IP with the dots
                    // removed are listed, and the match must not start at index 0. If that text is
                    // X, then PX01 is listed but X01 is not.
                    if (ServiceFactory.Factory.GetSystemParamService().IsBanOneKeyPayFlag)
                    {
                        if (hangNo.ToUpper().IndexOf(DorvitecLibWindows.Config.ClientIP.Replace(".", "").ToUpper()) > 0)
                        {
                            hangNoList.Add(hangNo);
                        }
                    }
                    else
                    {
                        hangNoList.Add(hangNo);
                    }
                    
                }
            }
            return hangNoList;
        }
    }
}
