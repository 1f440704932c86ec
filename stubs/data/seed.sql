-- 替身库的种子数据：一家小店。
insert into Shop values ('S001', '中心店', '2026-12-13', '1');
insert into Shop values ('S002', '东门店', '2026-12-13', '1');
insert into Users values ('0001', '张敏', '123', 'S001');
insert into Users values ('0002', '李强', '456', 'S001');
insert into UserModuleRight values ('0001', 'PosCheckSelect');
insert into Color values ('01', '黑色');
insert into Color values ('02', '白色');
insert into Color values ('03', '红色');
insert into Size values ('S', 'S');
insert into Size values ('M', 'M');
insert into Size values ('L', 'L');
insert into Goods values ('G1001', '棉质T恤', 99.00, '件', 'G1001.png');
insert into Goods values ('G1002', '牛仔裤', 259.00, '条', 'G1002.png');
insert into Goods values ('G1003', '针织开衫', 188.50, '件', 'G1003.png');
insert into Barcode values ('6901001010001', 'G1001', '01', 'M');
insert into Barcode values ('6901001020001', 'G1001', '02', 'L');
insert into Barcode values ('6901002010001', 'G1002', '01', 'M');
insert into Barcode values ('6901003030001', 'G1003', '03', 'S');
-- 界面与用户（ui）：售货员、付款方式、裤长、会员等级。
insert into SalesMan values ('SM01', '王芳', 'S001', '1');
insert into SalesMan values ('SM02', '赵磊', 'S001', '1');
insert into PayWay values ('01', '现金', 1);
insert into PayWay values ('02', '银行卡', 1);
insert into PayWay values ('03', '会员卡', 1);
insert into GoodsLong values (30, '30', 'G1002', '1');
insert into GoodsLong values (32, '32', 'G1002', '1');
insert into VipValueClass values ('1', '普通会员', '1');
insert into VipValueClass values ('2', '金卡会员', '1');
-- 会员 (VIP)：三张有效卡、一张过期卡；会员相关参数；0002 有会员折扣授权权限
insert into Vip values ('V0001', 'A1F3C9E0', '王芳', '金卡', 0.85, 1200, 500.00, '2026-01-01', '2027-12-31', 'S001', '1990-03-18');
insert into Vip values ('V0002', 'B27D4E11', '刘洋', '银卡', 0.95, 300, 0.00, '2026-01-01', '2027-12-31', 'S001', '1985-08-20');
insert into Vip values ('V0003', 'C38E5F22', '陈静', '普通卡', 1.00, 0, 50.00, '2025-06-01', '2028-05-31', 'S002', '2000-07-02');
insert into Vip values ('V0009', 'D49F6A33', '赵雷', '金卡', 0.85, 800, 100.00, '2024-01-01', '2025-12-31', 'S001', '1978-05-05');
insert into Options (OptionName, OptionValue) values ('VipCardMode', '0');
insert into Options (OptionName, OptionValue) values ('ShopPOSVerifyVip', '0');
insert into Options (OptionName, OptionValue) values ('AntiCard', 'false');
insert into Options (OptionName, OptionValue) values ('ShowCardNo', '1');
insert into Options (OptionName, OptionValue) values ('EditCardNO', '0');
insert into UserModuleRight values ('0002', 'VipDiscountAuthorize');
-- 收银 (checkout)
insert into PayWayFlag values ('01', 100, 1, 1, null, null, 0, 1, 0);
insert into PayWayFlag values ('02', 90, 0, 0, null, null, 0, 0, 0);
insert into PayWayFlag values ('03', 80, 0, 0, '会员卡', 'V', 0, 0, 1);
insert into Options values ('PriceDigit', '2');
insert into Options values ('DiscountDigit', '2');
insert into Options values ('MinDiscount', '0.5');
insert into Options values ('CardReaderPort', 'COM1');
insert into Options values ('ShowVipCardNo', '1');
insert into SaleStatus values ('0', '销售', 0);
insert into SaleStatus values ('1', '退货', 1);
insert into SaleStatus values ('2', '换货', 1);
-- 考勤、消息 (attendance, messages)
insert into SalesMan values ('SM03', '刘洋', 'S002', '1');
insert into SalesMan values ('SM09', '陈静', 'S001', '0');
insert into Options values ('TheControlEmployeeWOrCBCheckWork', '否');
-- 补打小票：经打印服务预览打印（记打印次数），补打上限 2 次，0002 有超限补打的权限；门店 S001 打印小票。
insert into Options values ('PrintService', '1');
insert into Options values ('MaximumReprint', '2');
insert into Options values ('PREVIEW_HOTICKY_REPORT', 'Y');
insert into Options values ('SHOP_SALESCHECK_PRINT_TIMES_NO_AUDIT', '2');
insert into ChannelOption values ('S001', 'IsPrint', '1');
insert into UserModuleRight values ('0002', 'MaxReprintCheck');
insert into UserModuleRight values ('0002', 'A0200012');
-- 发短信：会员卡的手机号。
insert into VipCard values ('V0001', '王芳', '13800000001', 0);
insert into VipCard values ('V0002', '刘洋', '13800000002', 0);
insert into VipCard values ('V0003', '陈静', '13800000003', 0);
