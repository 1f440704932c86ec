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
-- 会员 (VIP)：会员卡（卡号、加密卡号、姓名、等级、折扣、积分、余额、有效期、发卡门店、生日）
create table Vip (VipID text primary key, EncryptVIP text, VipName text, VipGrade text, Discount numeric, Points numeric, Balance numeric, BeginDate text, EndDate text, ShopID text, BirthDate text);
-- 收银 (checkout)
-- 付款方式（表 PayWay 见 ui 一段）在收银用到的标志，按 ClassID 对应：Sorter 排序（大者在前），FisCash 是现金，
-- FisChange 可找零，FRelationName/FRelationSign 关联名称与标志，RegisterGUID 登记号，FlagYy 不计积分，NoSPromo 不参与促销。
create table PayWayFlag (ClassID text primary key, Sorter integer, FisCash integer, FisChange integer, FRelationName text,
  FRelationSign text, RegisterGUID integer, FlagYy integer, NoSPromo integer, PosPayCode text);
-- 销售状态：IsReturn=1 表示退货类状态（Utility.IsReturnSaleStatus）。
create table SaleStatus (SaleStatusID text primary key, SaleStatusName text, IsReturn integer);
-- 小票（一笔销售的表头），由 ShopSales.Business2 在一个事务中写入：
--   CheckID 小票号（门店+机器+营业日期+流水），ShopID 门店，MachineID 机器，CheckDate 营业日期 yyyy-MM-dd，
--   OperDate 保存时刻 yyyy-MM-dd HH:mm:ss，UserID 收银员，UserShift 班次，CustomerID 客户，VipID 会员卡，
--   ManualID 手工单号，SaleStatusID 销售状态，PaymentStatusID 付款状态（1 已付），TotalCount 数量合计，
--   TotalAmount 应收金额，PayAmount 实收（付款合计），ChangeAmount 找零，DiscountAmount 折让，
--   CounteractIntegral 抵充积分，ClassName 班组，Remark 备注。
create table ShopCheck (CheckID text primary key, ShopID text, MachineID text, CheckDate text, OperDate text, UserID text,
  UserShift text, CustomerID text, VipID text, ManualID text, SaleStatusID text, PaymentStatusID integer, TotalCount numeric,
  TotalAmount numeric, PayAmount numeric, ChangeAmount numeric, DiscountAmount numeric, CounteractIntegral numeric,
  ClassName text, Remark text);
-- 小票明细：RowNo 行号，GoodsID 商品，GoodsName 名称，ColorID/SizeID 颜色尺码，Barcode 条码，Count 数量（退货为负），
--   RetailPrice 零售价，Price 成交价，Amount 金额，SalesManID 营业员。
create table ShopCheckDetail (CheckID text, RowNo integer, GoodsID text, GoodsName text, ColorID text, SizeID text, Barcode text,
  Count numeric, RetailPrice numeric, Price numeric, Amount numeric, SalesManID text, primary key (CheckID, RowNo));
-- 小票付款：每种付款方式一行（金额为 0 的不存）。PayWayID/PayWayName 付款方式，Amount 付款金额（现金含找零前的收款），
--   CardNo 卡号/券号/交易号（有时）。
create table ShopCheckPayment (CheckID text, RowNo integer, PayWayID text, PayWayName text, Amount numeric, CardNo text,
  primary key (CheckID, RowNo));
-- 会员储值卡付款：CardNo 卡号，PayWayID 付款方式，Amount 金额。
create table ShopCheckVipPayment (CheckID text, RowNo integer, CardNo text, PayWayID text, Amount numeric, primary key (CheckID, RowNo));
-- 用券（代币券/抵用券）：TokenID 券号，Amount 金额。
create table ShopCheckTokenCoil (CheckID text, RowNo integer, TokenID text, Amount numeric, primary key (CheckID, RowNo));
-- 营业员分成（PosCheckScale 的表）：SalesManID 营业员，UserID/UserName 营业员编号姓名，PayAmount 分得金额。
create table ShopCheckScale (CheckID text, RowNo integer, SalesManID text, UserID text, UserName text, PayAmount numeric,
  primary key (CheckID, RowNo));
-- 储值卡（定金卡）使用：CardNo 卡号，Amount 金额。
create table ShopCheckDepositCard (CheckID text, RowNo integer, CardNo text, Amount numeric, primary key (CheckID, RowNo));
-- 参与的促销：PromoID 促销编号，Amount 优惠金额。
create table ShopCheckPromo (CheckID text, RowNo integer, PromoID text, Amount numeric, primary key (CheckID, RowNo));
-- 银行卡刷卡：CardNo 卡号，TradeNo 交易参考号，Amount 金额。
create table ShopCheckBankCard (CheckID text, RowNo integer, CardNo text, TradeNo text, Amount numeric, primary key (CheckID, RowNo));
-- 商场信息（PosMarket 的表）：Field1..Field3 商场小票号等。
create table ShopCheckMarket (CheckID text, RowNo integer, Field1 text, Field2 text, Field3 text, primary key (CheckID, RowNo));
-- 收货人：ReceiverName 姓名，Mobile 电话，Address 地址。
create table ShopCheckReceiver (CheckID text primary key, ReceiverName text, Mobile text, Address text);
-- 其它附表（标签、扩展数据集）：TableName 原表名，RowNo 行号，Content 该行各列 "列=值" 以 ; 连接。
create table ShopCheckExtra (CheckID text, TableName text, RowNo integer, Content text, primary key (CheckID, TableName, RowNo));
-- 微信消息模板与已推送的消息（ShopSales.SendSmsMsgByAddIntegral）；会员等级（会员的积分在 Vip.Points）。
create table WxMsgTemplate (MsgID text primary key, MsgType text, Content text);
create table WxMessage (MsgID text, MsgType text, Content text, SendTime text);
create table VipLevel (VipLevelID integer primary key, VipLevelName text, MinIntegral numeric);
-- 支付网关替身的交易表：TradeNo 网关交易号，OutTradeNo 商户订单号，Gateway 网关（ALI/WX），AuthCode 付款码，
-- Amount 金额，RefundAmount 已退金额，Status 状态（TRADE_FINISHED/TRADE_REFUND/TRADE_CLOSED），BuyerLogonId 买家账号。
create table PayTrade (TradeNo text primary key, OutTradeNo text, Gateway text, AuthCode text, Amount numeric, RefundAmount numeric,
  Status text, BuyerLogonId text, CreateTime text);
-- 代币券：TokenCoilId 券号，PaymentId/PaymentName 适用付款方式，Amount 面额，LowerLimit 最低消费，IsOverlay 可叠加，
-- Vip 限用会员，FinishDate 有效期止，Used 已使用。
create table TokenCoil (TokenCoilId text primary key, PaymentId text, PaymentName text, Amount numeric, Remark text, TokenCoilType text,
  ManualId text, PostedDate text, FinishDate text, CustomerId text, CustomerAbbrev text, Vip text, LowerLimit text, IsOverlay integer, Used integer);
-- 会员卡（收银用到的列；姓名在 Vip）：VipID 卡号，VipMobile 手机，Password 密码，Locked 锁定。
create table VipCard (VipID text primary key, VipMobile text, Password text, Locked integer, ClientToken text, UseGroup text);
-- 积分政策：每 Score 元积 Integral 分（GoodsID 为空为通用）。
create table IntegralPolicy (GoodsID text, Score numeric, Integral numeric);
-- 渠道（客户）选项：CustomerID 门店/客户，OptionID 选项，OptionValue 值。
create table ChannelOption (CustomerID text, OptionID text, OptionValue text, primary key (CustomerID, OptionID));
-- 付款方式扩展属性（PropName 如 isstored、SETAMOUNTTODISVAL、NUMBERCOUNT）。
create table PayWayProp (PayWayID text, PropName text, PropValue text, primary key (PayWayID, PropName));
-- 支付方式特价（促销类型 18）与支付方式折扣券。
create table PaymentSpecialPrice (spid text, PaymentID text, spType integer, Points numeric, ShopID text, BeginDate text, EndDate text);
create table PaymentDiscount (PaymentID text, Amount numeric, ShopID text, Vip text, BeginDate text, EndDate text);
-- 门店结算折扣。
create table ShopSettleRate (ShopID text primary key, Rate numeric);
-- 收银员可让价的比例。
create table UserDiscount (UserID text primary key, Discount numeric);
-- 打印设置：模板名、纸宽、份数、字体、打印机名（打印件写进 print 目录，打印机名只记在文件里）。
create table PrintSetting (TemplateName text primary key, PaperWidth integer, Copies integer, FontName text, PrinterName text);
-- 赠送促销券的规则：小票金额达到 MinAmount 送面额 TokenAmount 的券。
create table PromoTokenCoilRule (CustomerID text, MinAmount numeric, TokenAmount numeric);
-- 会员储值账户：VipID 会员卡，SerialID 账户编号（余额在 Vip.Balance）。短信模板：TemplateID 编号，Content 内容。
create table VipStoredValue (VipID text, SerialID text primary key);
create table SmsTemplate (TemplateID text primary key, Content text);
-- 商品图片 (goods picture)：主窗口为选中的销售行显示商品图片（base64 PNG）
create table GoodsPicture (GoodsID text primary key, Picture text);
-- 考勤、消息 (attendance, messages)
-- 门店人员（营业员，表 SalesMan 见上）的指纹。
create table SalesManFingerprint (SalesManID text primary key, Fingerprint text);
-- 考勤记录：一条记录为一名人员某天某类签到（OnDutyTime）与签退（OffDutyTime）；签退后 IsCloseCheck='1'。
create table CheckWork (RecordID integer primary key autoincrement, ShopID text, EmployeeID text, CheckType text, WorkDate text, OnDutyTime text, OffDutyTime text, Machine text, OperatorID text, IsCloseCheck text default '0');
-- 短信（收银的校验码短信与考勤、消息一段的短信共用）：Mobile 手机，Content 内容，Code 校验码（校验码短信才有），
-- UserID/OperatorID 发送人，VipID/VipName 收信会员，SendType 发送类别，SendTime 发送时刻。
create table SmsMessage (MessageID integer primary key autoincrement, Mobile text, Content text, Code text, UserID text, VipID text, VipName text, SendType text, OperatorID text, SendTime text);
-- 小票的补打记录（WebServiceRegentGeneric.BillPrint / GetBillPrintQuantity）。
create table BillPrint (ShopID text, CheckID text, UserID text, PrintTime text);
-- 总部的小票表名（按小票打印用）：收银保存的小票，SalesCheck 为小票号。
create view Shop_SalesCheck as select CheckID, ShopID, CheckID as SalesCheck, ManualID, OperDate, UserID, VipID, TotalAmount from ShopCheck;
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
-- 盘点 (stock count)：客户（专柜）的盘点单、库存校正、POS 日结日期、单据、尺码组；账面库存即 CustomerStock（库存查询读它）。
create table Module (ModuleID text primary key, ModuleName text);
-- 尺码组：每组的尺码按顺序横排（SizeQty1、SizeQty2…）；商品所属尺码组。
create table SizeClassSize (SizeClass text, SizeNo integer, SizeID text, primary key (SizeClass, SizeNo));
create table GoodsSizeClass (GoodsID text primary key, SizeClass text);
-- 盘点单：客户某停盘日期的实盘数量。
create table ShopStocktake (CustomerID text, StocktakeDate text, GoodsID text, ColorID text, SizeID text, GoodsLong text, Quantity integer, primary key (CustomerID, StocktakeDate, GoodsID, ColorID, SizeID, GoodsLong));
-- 库存校正：过账时每款的账面与实盘数量。
create table StockCorrection (CustomerID text, CorrectDate text, GoodsID text, ColorID text, SizeID text, GoodsLong text, BookQuantity integer, CountQuantity integer, UserID text, CorrectTime text);
-- POS 日结（同步）日期。
create table PosBalance (ShopID text, BalanceDate text, primary key (ShopID, BalanceDate));
-- 单据：Posted=0 为未记账。
create table Bill (BillNo text primary key, BillType text, BillTypeName text, CustomerID text, BillDate text, Posted integer);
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
-- 查询菜单 (query)：进店客流每次登记一行（ShopID 门店，CountTime 时刻 yyyy-MM-dd HH:mm:ss，Tickets 人数，ServiceAdd 1=手输人数）；
-- 销售目标（ShopID 门店，TargetMonth yyyy-MM，TargetAmount 目标金额）。
create table InShopCount (ShopID text, CountTime text, Tickets integer, ServiceAdd integer);
create table SaleTarget (ShopID text, TargetMonth text, TargetAmount numeric, primary key (ShopID, TargetMonth));
-- 日结 (day end)：另用盘点一段的 PosBalance（总部的日结日期）与 Bill（未过账单据）、订金一段的 UserRightAdd（日结 PosDayBalance、删除 Delete 的权限）与 LocalGeneric（登录备用金，键 "RegentLoginReserveMoney.门店_营业日期"）。
-- 交接班：门店、营业日期、班次、交接时刻。
create table PosClass (ShopID text, BusDate text, UserShift text, CloseTime text, primary key (ShopID, BusDate, UserShift));
-- 本地的日结记录：日期、备用金、写入时刻；已日结的小票（营业日期不晚于最后日结日期）。
create table PosDayBalanceLocal (ShopID text, BalanceDate text, ReserveMoney numeric, WriteTime text, primary key (ShopID, BalanceDate));
create table ShopCheckBalanced (CheckID text primary key, BalanceDate text);
-- 调价单：到 ExecuteDate 执行，商品售价改为 NewPrice；Executed=1 已执行。
create table PriceAdjust (BillNo text, ShopID text, GoodsID text, NewPrice numeric, ExecuteDate text, Executed integer default 0, primary key (BillNo, GoodsID));
-- 弹出选择框按模块取可选的行：POS 客户（门店）。
create view DAT_POSCUSTOMER as select ShopID as CustomerID, ShopName as CustomerName from Shop;
-- 付款 (payments)：会员卡付款窗口读的会员视图 V_VIP（UserID 卡号，CardNo 手机（校验码发往它），VipSerialID/SerialID 储值账户，
-- PayType 会员付款类型，PosID 发卡门店）；付款类型 PayType（ForbidAllPayType 整单禁用其它付款）。
alter table VipCard add column PayType text;
create table PayType (PayType text primary key, PayTypeName text, ForbidAllPayType integer);
create view V_VIP as select c.VipID as UserID, c.VipMobile as CardNo, s.SerialID as VipSerialID, s.SerialID as SerialID,
  ifnull(c.PayType, '') as PayType, '' as PosID from VipCard c left join VipStoredValue s on s.VipID = c.VipID;
-- 付款 (payments)：门店的支付宝接口（商户号 PartnerID、MD5 密钥 MD5Secret）。
create table "支付宝接口信息" (ShopID text primary key, PartnerID text, MD5Secret text);
-- 付款 (payments)：折扣券：券号 DiscountTicketNo、手工单号 ManualID、适用门店 ShopID 与会员 Vip（空为不限）、
-- 抵扣金额 DiscountTicketBalance、只按单价 CheckOnlyPrice、价格类型 UnitPriceType、按价取货顺序 PriceOrder、
-- 适用件数 GoodsQuantity、有效期 BeginDate..EndDate、已使用 Used。积分兑换商品：ExchangeGoodsCode 商品，CreditRatio 每件所需积分。
create table DiscountTicket (DiscountTicketNo text primary key, ManualID text, ShopID text, Vip text, DiscountTicketBalance numeric,
  CheckOnlyPrice integer, UnitPriceType integer, PriceOrder integer, GoodsQuantity integer, BeginDate text, EndDate text, Used integer);
create table tblPosIntegralExchange (ExchangeGoodsCode text, CreditRatio numeric);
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
create table CustomerExchange (ShopID text, GoodsID text, ColorID text, LongID text, SizeColumn text, Qty integer);
create table BillMessage (BillID text, Page text, BillType text, UserID text, UserName text, SendTime text, Message text);
create table GridLayout (FormName text, UserID text, ViewName text, ColumnName text, VisibleIndex integer, Width integer, Visible integer);
create table CheckRule (ModuleID text, ControlName text, Rule text, Message text);
