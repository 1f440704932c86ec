-- 替身库的表结构（代替总部服务器与本地数据库）。
create table Shop (ShopID text primary key, ShopName text, ShopDate text, UserShift text);
create table Users (UserID text primary key, UserName text, Password text, ShopID text);
create table UserModuleRight (UserID text, ModuleID text, primary key (UserID, ModuleID));
create table Language (LanguageID text, Key text, Text text, primary key (LanguageID, Key));
create table Color (ColorID text primary key, ColorName text);
create table Size (SizeID text primary key, SizeName text);
create table Goods (GoodsID text primary key, GoodsName text, UnitPrice numeric, Unit text, PicturePath text);
create table Barcode (Barcode text primary key, GoodsID text, ColorID text, SizeID text);
-- 考勤、消息 (attendance, messages)
-- 门店人员（营业员）：CustID 为所属门店，Valid='1' 为在职。
create table SalesMan (SalesManID text, SalesManName text, CustID text, Department text, Valid text, Fingerprint text, primary key (SalesManID, CustID));
-- 考勤记录：一条记录为一名人员某天某类签到（OnDutyTime）与签退（OffDutyTime）；签退后 IsCloseCheck='1'。
create table CheckWork (RecordID integer primary key autoincrement, ShopID text, EmployeeID text, CheckType text, WorkDate text, OnDutyTime text, OffDutyTime text, Machine text, OperatorID text, IsCloseCheck text default '0');
-- 发出的短信。
create table SmsMessage (MessageID integer primary key autoincrement, Mobile text, Content text, UserID text, VipID text, VipName text, SendType text, OperatorID text, SendTime text);
