-- 替身库的表结构（代替总部服务器与本地数据库）。
create table Shop (ShopID text primary key, ShopName text, ShopDate text, UserShift text);
create table Users (UserID text primary key, UserName text, Password text, ShopID text);
create table UserModuleRight (UserID text, ModuleID text, primary key (UserID, ModuleID));
create table Language (LanguageID text, Key text, Text text, primary key (LanguageID, Key));
create table Color (ColorID text primary key, ColorName text);
create table Size (SizeID text primary key, SizeName text);
create table Goods (GoodsID text primary key, GoodsName text, UnitPrice numeric, Unit text, PicturePath text);
create table Barcode (Barcode text primary key, GoodsID text, ColorID text, SizeID text);
-- 界面与用户（ui）：系统日志、系统选项、历史密码。
create table SysLog (UserID text, Module text, Action text, Detail text, Remark text, LogTime text);
create table Options (OptionName text primary key, OptionValue text);
create table PasswordHistory (UserID text, Password text, ChangedAt text);
-- 界面与用户（ui）：字典（Dictionary.cs）用到的售货员、付款方式、固定字典项、商品的长度/颜色/尺码。
create table SalesMan (SalesManID text primary key, SalesManName text, CustID text, Valid text);
create table PayWay (ClassID text primary key, ClassName text, Display integer);
create table DictItem (DictName text, ItemKey text, ItemValue text, primary key (DictName, ItemKey));
create table GoodsLong (LongID integer, LongNameReal text, GoodsID text, Valid text);
create table VipValueClass (VipValueClass text primary key, VipValueName text, GradeType text);
create view GoodsColor as select distinct b.ColorID, c.ColorName as ColorNameReal, b.GoodsID, '1' as Valid from Barcode b join Color c on c.ColorID=b.ColorID;
create view GoodsSize as select distinct b.SizeID, s.SizeName as SizeNameReal, b.GoodsID, '1' as Valid from Barcode b join Size s on s.SizeID=b.SizeID;
-- 订金、补货、选项 (deposits, replenishment, options)
create table CheckSeries (SeriesID text primary key, SeriesName text);
create table DepositCustomer (CustomerID text primary key, CustomerName text, Phone text);
create table CheckOrder (ID text primary key, CheckSeriesID text, ShopID text, Date text, TakeDate text, ModifyDate text, CustomerID text, VipCardID text,
  SalesMan text, Amount numeric, Deposit numeric, Canceled integer default 0, CancelRecord integer default 0, SourceID text, UserID text);
create table CheckOrderDetail (CheckOrderID text, SeriesID text, GoodsID text, ColorID text, SizeID text, Quantity integer, RetailPrice numeric);
create table UserRightAdd (UserID text, ModuleID text, AddNew integer, Modify integer, DeleteRec integer, ReadRec integer, Post integer, primary key (UserID, ModuleID));
create table if not exists LocalGeneric (GenericKey text primary key, GenericValue text);
create table LocalOptions (OptionID text primary key, OptionValue text);
create table OptionsCombo (OptionID text, ItemID text, ItemName text, primary key (OptionID, ItemID));
create table ServerObject (ObjectName text, ObjectType text, primary key (ObjectName, ObjectType));
create table Machine (CustomerID text, MachineID text, MachineName text, primary key (CustomerID, MachineID));
create table ReportTemplate (Module text, PrintType text, Title text, Layout text, ModifyDate text, primary key (Module, PrintType));
create table if not exists Admin_Warehouse (Warehouse_ID text primary key, Warehouse_Name text, Manager numeric, Address text, Phone text, Memo text, Warehouse_Status integer, IsChildShop integer);
create table UserWarehouse (UserID text, WarehouseID text, primary key (UserID, WarehouseID));
create table ShopReplenish (SendBillNo text, ShopID text, WarehouseID text, BillDate text, GoodsID text, ColorID text, SizeID text, SuggestQty integer, WaitSendQty integer, AssistantName text);
create table BuOrder (BillNo text primary key, WarehouseID text, BillDate text, UserID text, Comment text, IsDraft integer, Confirmed integer, CreateTime text);
create table BuOrderDetail (BillNo text, RowNo integer, RefuseBillNo text, GoodsID text, ColorSizeNo text, SizeNo integer, Quantity integer, ExpectArriveDate text);
create table RechargeTurnCard (ID text primary key, ShopID text, OldCardID text, NewCardID text, Amount numeric, TurnDate text, UserID text);
create table IntegralTurnCard (ID text primary key, ShopID text, OldCardID text, NewCardID text, Integral numeric, TurnDate text, UserID text);
