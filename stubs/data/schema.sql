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
-- 库存 (stock)：门店、客户（专柜）、仓库与批次、附近门店、云仓的库存，及其所需的选项与商品资料。
create table GoodsClass (GoodsID text primary key, BrandName text, SeasonName text, YearName text, LinesName text, TypeName text, CostPrice numeric, DpPrice numeric);
create table ShopStock (ShopID text, GoodsID text, ColorID text, SizeID text, GoodsLong text, Quantity integer, primary key (ShopID, GoodsID, ColorID, SizeID, GoodsLong));
create table Customer (CustomerID text primary key, CustomerAbbrev text, ShopID text, SupplierID text, SupplierAbbrev text);
create table CustomerStock (CustomerID text, GoodsID text, ColorID text, SizeID text, GoodsLong text, Quantity integer, BillNo text, primary key (CustomerID, GoodsID, ColorID, SizeID, GoodsLong));
create table NearShop (ShopID text, NearShopID text, primary key (ShopID, NearShopID));
create table Admin_Warehouse (Warehouse_ID text primary key, Warehouse_Name text, Manager numeric, Address text, Phone text, Memo text, Warehouse_Status integer, IsChildShop integer);
create view Admin_Goods as select GoodsID Goods_No, GoodsName Goods_Name, UnitPrice Price, Unit Unit_Name_Stock, null Date_Arrive from Goods;
create table Goods_GoodsArriveBatch (Goods_No text, ColorID text, SizeID text, GoodsLong text, Warehouse_ID text, Account_Month text, Account_Term text, Stock_Quantity integer, Date_PO text, Cost_USD numeric);
create table LocalGeneric (GenericKey text primary key, GenericValue text);
-- 会员 (VIP)：会员卡（卡号、加密卡号、姓名、等级、折扣、积分、余额、有效期、发卡门店、生日）
create table Vip (VipID text primary key, EncryptVIP text, VipName text, VipGrade text, Discount numeric, Points numeric, Balance numeric, BeginDate text, EndDate text, ShopID text, BirthDate text);
