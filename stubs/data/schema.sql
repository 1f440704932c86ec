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
-- 盘点 (stock count)
-- 客户（门店机构）：Shop 表即客户资料；UserCustomer 为收银员可见的机构。
create table UserCustomer (UserID text, CustomerID text, primary key (UserID, CustomerID));
create table Module (ModuleID text primary key, ModuleName text);
-- 尺码组：每组的尺码按顺序横排（SizeQty1、SizeQty2…）；商品所属尺码组。
create table SizeClassSize (SizeClass text, SizeNo integer, SizeID text, primary key (SizeClass, SizeNo));
create table GoodsSizeClass (GoodsID text primary key, SizeClass text);
-- 账面库存：门店、商品、颜色、尺码（库存查询读此表）。
create table Stock (ShopID text, GoodsID text, ColorID text, SizeID text, Qty numeric, primary key (ShopID, GoodsID, ColorID, SizeID));
-- 盘点单：门店某停盘日期的实盘数量。
create table ShopStocktake (ShopID text, StocktakeDate text, GoodsID text, ColorID text, SizeID text, Qty numeric, primary key (ShopID, StocktakeDate, GoodsID, ColorID, SizeID));
-- 库存校正：过账时写入的账面与实盘数量。
create table StockCorrection (ShopID text, CorrectDate text, GoodsID text, ColorID text, SizeID text, BookQty numeric, CountQty numeric, UserID text, CorrectTime text);
-- POS 日结（同步）日期。
create table PosBalance (ShopID text, BalanceDate text, primary key (ShopID, BalanceDate));
-- 单据：Posted=0 为未记账。
create table Bill (BillNo text primary key, BillType text, BillTypeName text, CustomerID text, BillDate text, Posted integer);
