// 替身：通用 Web 服务代理中订金、补货、选项所用的方法（服务器参数、收银机、尺码、仓库），在替身库上执行。
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using StandIn;

namespace Regent.Generic
{
    public partial class WebServiceRegentGeneric
    {
        /// <summary>
        /// 保存服务器参数（表 Options）。
        /// </summary>
        public void SaveOptions(string optionName, string optionValue)
        {
            Store.Execute("insert or replace into Options (OptionName, OptionValue) values (@p0, @p1)", optionName, optionValue);
            this.ReturnID = 1;
            this.ReturnMessage = "";
        }

        /// <summary>
        /// 客户（门店）的收银机编号。ReturnID：1 有，0 没有。
        /// </summary>
        public string[] GetCustomerMachineList(string customerID)
        {
            DataTable table = Store.Query("select MachineID from Machine where CustomerID=@p0 order by MachineID", customerID);
            string[] machines = new string[table.Rows.Count];
            for (int i = 0; i < machines.Length; i++)
            {
                machines[i] = Convert.ToString(table.Rows[i]["MachineID"]);
            }
            this.ReturnID = machines.Length > 0 ? 1 : 0;
            this.ReturnMessage = "";
            return machines;
        }

        /// <summary>
        /// 服务器上是否有该对象（表 ServerObject）。
        /// </summary>
        public bool IsExistObject(string objectName, string objectType)
        {
            return Convert.ToInt32(Store.Scalar("select count(*) from ServerObject where ObjectName=@p0 and ObjectType=@p1", objectName, objectType)) > 0;
        }

        /// <summary>
        /// 参数的可选项（表 OptionsCombo）：编号 ID、名称 Name 两列。
        /// </summary>
        public DataSet GetOptionsComboList(string optionID)
        {
            DataSet result = new DataSet();
            result.Tables.Add(Store.Query("select ItemID as ID, ItemName as Name from OptionsCombo where OptionID=@p0 order by ItemID", optionID));
            this.ReturnID = result.Tables[0].Rows.Count;
            this.ReturnMessage = "";
            return result;
        }

        /// <summary>
        /// 商品在该颜色（编号或名称）下的第一个尺码的字段名 s1…sN（按尺码表顺序）；也接受尺码编号或名称。
        /// </summary>
        public string GetSizeFieldName(string goodsID, string name)
        {
            object rank = Store.Scalar("select (select count(*) from Size s2 where s2.rowid<=s.rowid) from Size s where s.SizeID=@p0 or s.SizeName=@p0", name);
            if (rank == null)
            {
                rank = Store.Scalar("select min((select count(*) from Size s2 where s2.rowid<=s.rowid)) from Barcode b join Size s on s.SizeID=b.SizeID"
                    + " left join Color c on c.ColorID=b.ColorID where b.GoodsID=@p0 and (b.ColorID=@p1 or c.ColorName=@p1)", goodsID, name);
            }
            return rank == null || rank == DBNull.Value ? "" : "s" + Convert.ToInt32(rank);
        }

        /// <summary>
        /// 收银员可用的仓库（表 UserWarehouse 与 Admin_Warehouse）。
        /// </summary>
        public Dorvitec.Generic.WsDorvitecGeneric.Warehouse[] GetWarehouseListByUser(string userID)
        {
            DataTable table = Store.Query("select w.Warehouse_ID, w.Warehouse_Name from UserWarehouse u join Admin_Warehouse w on w.Warehouse_ID=u.WarehouseID"
                + " where u.UserID=@p0 order by w.Warehouse_ID", userID);
            Dorvitec.Generic.WsDorvitecGeneric.Warehouse[] list = new Dorvitec.Generic.WsDorvitecGeneric.Warehouse[table.Rows.Count];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = new Dorvitec.Generic.WsDorvitecGeneric.Warehouse();
                list[i].WarehouseId = Convert.ToString(table.Rows[i]["Warehouse_ID"]);
                list[i].WarehouseName = Convert.ToString(table.Rows[i]["Warehouse_Name"]);
            }
            this.ReturnID = list.Length;
            this.ReturnMessage = "";
            return list;
        }
    }
}
