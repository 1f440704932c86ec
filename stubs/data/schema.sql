-- 替身库的表结构（代替总部服务器与本地数据库）。
create table Shop (ShopID text primary key, ShopName text, ShopDate text, UserShift text);
create table Users (UserID text primary key, UserName text, Password text, ShopID text);
create table UserModuleRight (UserID text, ModuleID text, primary key (UserID, ModuleID));
create table Language (LanguageID text, Key text, Text text, primary key (LanguageID, Key));
create table Color (ColorID text primary key, ColorName text);
create table Size (SizeID text primary key, SizeName text);
create table Goods (GoodsID text primary key, GoodsName text, UnitPrice numeric, Unit text, PicturePath text);
create table Barcode (Barcode text primary key, GoodsID text, ColorID text, SizeID text);
-- 会员 (VIP)：会员卡（卡号、加密卡号、姓名、等级、折扣、积分、余额、有效期、发卡门店、生日），系统参数
create table Vip (VipID text primary key, EncryptVIP text, VipName text, VipGrade text, Discount numeric, Points numeric, Balance numeric, BeginDate text, EndDate text, ShopID text, BirthDate text);
create table if not exists Options (OptionID text primary key, OptionValue text);
