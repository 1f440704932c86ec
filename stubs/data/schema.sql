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
-- 商品图片 (goods picture)：主窗口为选中的销售行显示商品图片（base64 PNG）
create table GoodsPicture (GoodsID text primary key, Picture text);
-- 商场 (mall)：模特、营销活动、商品电商说明、后场盘点单。
create table EMWSHOP (NAME text primary key);
create table EMULANT (IID text primary key, NAME varchar(50), CHI varchar(50), WZ varchar(50), DAT datetime, IMEM varchar(200), X numeric, Y numeric, MCX numeric, MCY numeric, SHOP text, EmployeeID text);
create table MarketActivity (ActivityID text primary key, ActivityName varchar(50), ActivityDescription varchar(200), BeginDate datetime, EndDate datetime, MaxPrice numeric, CustomerID text, EmployeeID text);
create table MarketActivityDetail (ActivityID text, ProductID text, ProductStatus integer);
create table Marketplace (MarketplaceID text primary key, MarketplaceName text);
create table USER_Explain (Explain_id text primary key, Explain_name varchar(50), Explain_content varchar(500), company_id text, company_name text, marketplaceId text, VALID text, EmployeeID text);
create table ScBackstoreApply (BillID text primary key, ShopID text, ShopName text, OperateDate datetime, make_Qty numeric, CreateDate datetime, ScCheckName text, DiffQty numeric, CheckCode text, customer text, salesman text, place text, Check_Qty numeric, Remark varchar(200), Posted boolean, Reviewed boolean, UserID text, ReviewedOperatorID text, PrintTimes integer);
create table ScBackstoreApplyGoods (BillID text, DetailId text, Item_No text, ItemName text, Make_Qty numeric, ItemPrice numeric, StatusCode integer, Remark text);
create table ScBackstoreApplySize (BillID text, DetailId text, ColorId text, SizeId text, SizeNo integer, Qty numeric);
create table StockDate (ShopID text primary key, StockDate datetime);
create table KeyDefine (KeyName text primary key, KeyLabel text);
create table CustomerStock (CustomerID text, GoodsID text, ColorID text, LongID text, SizeNo integer, Qty integer, OrderQty integer);
create table CustomerExchange (ShopID text, GoodsID text, ColorID text, LongID text, SizeColumn text, Qty integer);
create table BillMessage (BillID text, Page text, BillType text, UserID text, UserName text, SendTime text, Message text);
create table GridLayout (FormName text, UserID text, ViewName text, ColumnName text, VisibleIndex integer, Width integer, Visible integer);
create table CheckRule (ModuleID text, ControlName text, Rule text, Message text);
