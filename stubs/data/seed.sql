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
insert into PayWayFlag values ('01', 100, 1, 1, null, null, 0, 1, 0, 'CASH');
insert into PayWayFlag values ('02', 90, 0, 0, null, null, 0, 0, 0, 'CARD');
insert into PayWayFlag values ('03', 80, 0, 0, '会员卡', 'V', 0, 0, 1, 'VIP');
insert into Options values ('PriceDigit', '2');
insert into Options values ('DiscountDigit', '2');
insert into Options values ('MinDiscount', '0.5');
insert into Options values ('CardReaderPort', 'COM1');
insert into Options values ('ShowVipCardNo', '1');
insert into Options values ('ispublicbonuspoints1', '1');
insert into SaleStatus values ('0', '销售', 0);
insert into SaleStatus values ('1', '退货', 1);
insert into SaleStatus values ('2', '换货', 1);
insert into PrintSetting values ('ConsumePrintPayment', 80, 1, '宋体', 'POS58');
insert into Language values ('zh-CN', 'Message.CK-11', '付款不足，不能完成收银。');
-- 商品图片 (goods picture)
insert into GoodsPicture values ('G1001', 'iVBORw0KGgoAAAANSUhEUgAAACQAAAAkCAIAAABuYg/PAAAO8ElEQVR42g2WBzfqDwBAf0aJeLIe2RlllVFkRBShZ0QkIuI72REZFVlJyHvIqheSkfHsUcjeIf7/j3DPueeeC4S6xNDBtun2GKpNqpc1FB8LGW7bXeR+73cO6fWH3INDZfMQKNMpONY5wzEblVni7kDNLvCYa9+9b9nnng1sXO8smv5oD1cwSD/30ho/u2wkmRhekRCUa9u5qe55mRauq5uMra97Bx9ff4BwZkQOkZoIgQYQSoshNhWlqPOD62/N+P2CUVGvnek57djgelUHwdh+MTFEO7cELCXQCU8Zu1PPXM9LhLxeoeRSUrd+JEYEAc6x6ZF5WSEwZlo+ncEGr5iuP/eUSpWSv2ZQcftaBpYB1x/hOWAHIMvlf7g8K1vPvCihYURxMrva2bGuXVv7zRPwn8PZiGSmK8nSk4xxZmZYccjI87Zb2dZsz8zb0M4/k27KMHTK8fDFsn3gJCK6wsoqkIDwYJ4oNOYHxSxviC9Z7Z8eWDs7BYBkekShXZFjNKsKnvwTXxAG/XxQalXPvAdRT1eD8EhrvhDk5RCKIlwoFJilRTndgVzphO/7HmwYGZTrhl+PJmX/1F3cJ3RiEZUUmwpLdyGnWcbXuOcCpk9hr2D17KFzjzt5vbW9t/YO1Dhk2vh5BIKq7VMTMq04kPjQU93JZv/NmGZzx7ymk95uyfbgCU6xjjHxIbbFvnG2XsVIxxrh/fnlrGCkWzv03K5cFxmHRGX4NGx4LBwdAi3HWIZTEuPL6hemts7kmy0d7xI+TzbaZBIDAVWwOAYC65Kelk0sDYUG2jDFi62j9Ya2TxnvZKhF1rlSN02JDciHgchlvj9cEWB3OIqG2n4dkGt0V72jis/6kca6+kcdxSON4JfgUETHFxEzYlJRTC/JdP/do6FbpWjuqmvVP40siQAuzzivM44fS2/kTSti0aimFoEJo4T6WaO80O5AWJQdITD1ol+qM9W2yb7aBKqjJmX9xATNx45KrnIpYuVEc0LLiS5B5Wfngqbv+0394uOtWde9/aLbtyyhskqYhT52ViCnAoxDVEIm0Kyv1+9cS9dltSufLc+6nbZLMqSSTfC3RfhWVHn6sOmJxKjWtevxt6ZT/Xl/67FgauTi+QaZn+VkkWyTEsCwZ3oxUoLLSONarfatc7f/N2+1Xr7S+qXTBER7etpSoc6VZAQGlktLC/wB3M1KNtaVDaLa9WuNauJRoFZEhTiGAaFV4TGOcJYFO9g/EqJcOGqdXXwZax7jN1+OG4TSUXxaiEd1ZJwVh4alUDzL7cAVfzWnL93n4+vNu109q+rp8YkRNpuOwNJ9kcmZxTGOboWutp6AzryxO6SZetUsdu/2Sdt6p/egIb6RiCy4ZSUuGldJ9owKCH/hbowdzHZd67b1H4Nto9IFVWECHmUJs44r4xB+pQC2MeQkjfSdPyQUbl3zvx9uz19XeLs1IADmk2VdyELCaP7kAnwpB+hob53YPuxbkA19HNfW7UysjIUU+hHIvhQ/K1wZHWVj6UFknKt5IxLj4pxko/F2+l49e62EA8HsVIgnEY6q9vBJ8kZwgvlnG6fioXW1kXssUDYPNhwLYsFlNu4xCayQih92bmEe7nQy8Kxt/G18mJ+bWu7h1/LGeAq1YybHMwpdjcJDwWUEeGRGgsfk7NNqg/6v1Kx/UzXNN2pbPm38PSohueGYgLA8EKKSxQwJnKh9eDk2G1oaviX81XutaeHDH0+EEd0t2EhmtUuub2hIIgbIsUuDx1S5+uEgdOtkSkaoaxy/VXbGG2hXb9xpeiXd6pWzK9/K9JpijmNNcHBgVkCkPxsBX5aKpcPC8cO+yRbliFS3LbmwpydZOwAEn4RIULCPI9gjh9rXOrfZqzmRmUzGWr7h+O5MAXhZR4Y7gzz9rXMq6J4WoThGpPjsd+tA48fG7lrL3/YP5eWusCAdSneNKQ3ABRWjYsGoyiy0Wl3/9jl73q98VA3ULokWO76h2GxMYrUrzAJMcS6MgWbnRz7pegSKcdFWTwt/Yf3F/GHuB5AwUHIIOLcgGsrKZ7oWeOdjT/tXxfuDTaot0cJMp1D68NUHyqxiWBeHOkbnJFJoNSh6LOpQurhwOafRLffW156ta4c1r/k1iT8JWAcIDI3HQONT04pATYYu3uMf08Mmr/lFN3/x3t0AQPIqmD88YClBbiXl3pCIvCp/0eTp2NeKYES3NnAkO9UN/5mzhrtjXQsCGaFRbogf1WRwAUazt3V4wx/Z0SufPudk83MHAkwYxy7e52deJTiY5I8qoBaFPNY+Nw4J5af6JfXmbHPXuuQUoIMswUAWGulAQqd746jIX04Ds2erou66T+mdUNPeYhAY3wOwCAubwsyInEJqfC6pgujnVtvE3WlQiYdFXBO/7nT3sl+Ag5NyC1MLC2PzfqahIEgauPx97X6ndn7pWct7utD0DvFlEqDQ2jGskolggQMKKAx8CQkRfD7I09X1yIaf+0XPk30LU8fDUTRmcTqBQC4FrPDlPtkor5izw9b9HkFjQwf/TKQQ3DY0NDkxCwtApRA2CPKLg4GnF0Oq7hf40oGBjsZG84uh7ftFrx8H1tq72j9ezgfkf6YXZfWKkfFmFicytDo3lRCUX2mFs8KTqu0Vq3fNO/uD999tB1/jPUu12/1BnCowEJFin8J0J/6KSENku45/Dd5KNno6DG+89ffbvXe+PhRtj42phMYVWkV6IhFxGaluwLxestK1c/xy83Jy3qg4nNwSJhRR2KFuSfHMan+qDywsqbB0WNc3OvFy930mfPhfmMmTLYWrb6gHosLBrcgBHu3ijKxA4sf6+Qb+2MCCtrFO9bF0M6TTBydZOvvnsrEA2w9fmv2rsjAWkBgfLkznt4eSK/F558rSH5m+1D7WD8ti0Vz945ITLfNxJMal+GLSVLewzm8c+Tcoun/v34qwz07M8GQR0iwLIknhOHai57VYufna+Xg6Y+COjM2ruHWtsbG0UgaainDwRrKxZO+YJC+gp8vUYv409K2e7z0MfQlmjAZcUjCHQofVENA+AWVRJf5xDPFarfnhc2xGejExuba+eGbgFWFckNE2dlmhTuSIAqpFkYVn64V85KT9UCARmzSKd+GA6iPdLY+ZCy2mFCDhRKYX2Y4dDxg79jplasl39+rGHndNK7hd9yO6ZeSwAdfQpNIsYnFwUmSc+qpVbJg1nDfUnzZdP02Z2zeTU6qcrb1YsTRYuH0RJpxQQ959Gxhfml4c2W3+lstnvjdUU6kBqRGedKJjmEfI/y3+VQAFAaqHXdW/g2bVBL+2qe979eTt0iY1Iy8qz5nGKGXmlNh5gYoLVvSvve2X4ka1qf2ibu67+/13ZhkC6R5rHWKJzyqkgolZJNB3p8msPrhVaVrqrheOjy6Fq9U4ioNdIcHLhWYRB1iUFDtCAS9HGMEysDzLL6Gi0h2Mqalk3QgeX3ly/d7dxopxpPm+sY5rQS/Jt4tGoSpy3FJybUIisyuWV696BJ8ds+ci/ad6bcH0rgmoygoLDrTJp5flhOWWW7jkoA4XpfML1/MnbxKzZvymdlI2CsS5/uKAgpyznQMpJTXEiHS7jN31z/n+95cHye8T7pVSezcw8qvKIjoxA5qOrob4xFBJCFLomu6ov2+wr01svpXPHuzPqEwkFz8QMdIhkpZk5xKSYxURSDqpb28c2F8/2h+UmcYW2zVvR0AuzN86HO4eZWcFts6MLEtMgRwblJ13bSN/9iXnbUadUqwRRfqWe/+09kfbUKzAiLQydiFnjdsu+PNS23/1PHF0tPx6wV8NjfSPdoxMjnKL93VmWCSxPKxFQ61nc8/dJk37Qr2+VTM9+Q34JP+gYZzDvNk27qwEinO8S4D6r1TYMHogn/rska3z/6ysdbik2dCKvTKTgxz9q+AYPMLXt31BrhZxH+QCQ/2yWTe92b0MkIPcMXgQzisw293JnVTtw+rtP+a1nTxuvI71DnSfGu/0ZsCDioJbQJgVJFy5DSkiLKiA2Fb393Wt2zgqFe/PNopu5w6OATQpgWTriGb5hdaworKrbIL5jxuazYbtz53uemnb0Jm4h4/yz7SytC9leyAscwqyk0i+pct8Rft9b9Nop3bjUPc61tHZCWCdMn75+DgXZydVxrhZFkQzY49PthuVzabZadXw1P3S/ufkFzYTHEpyLkH7xRXRLDAOZHfI5FK/zlg/1K1WmlYMTeamxvP8AEZ+AC3DOt/e35FkgfcFBXX8Vpz3dHKPN0d52qMdwXLnJtAl/3swPiZ9anv6N75yerM/dBENp5RhEinIvGQCysovzNsj7d/CobJuRjQ8uTe5Pjo+KOe+WbpSILkR8UU2pOh4NJvjQPK+ehKqp40z3Vf9p6dj31vtT88cQgCtjFYGwzkAuGoK1ZEYAxwI1e9jZycd85qblfGHGfmMkpyZE10YClQSo+KR7ulIZ3z2/KGk7Xtq8kQ6ObBY19A8sr+BTK9BpefjSaSKEnx0EhqUw1Bo6q5atiXtf+d0qou9A2GfOgUbX53/K5xJroS6YUIwtqg0oLfjQn4z/b2p1ou25V+bA7o+nLsNLSvXAZ1FKygHMXEWAOruZrd2Qtl+VGds6O/deNvdHy1MT3POhuNyHZ1dSZw0Byt7256t9W/t6ZL5k3tRd/12OCm490UHulkH0OypkAiPhPxoS7A3oDx8bVpuPhuWDjWJjnr/1H6tIGNz/YkQP0Y0g0X1xqGwrJT6j/+HsmdmXlwrV+7NdkztLIRh6RDHuAiKX7RHUlCEL9460NgwbRYO33W19Y/+e+/aW9Z++LpGor3KsVE0qieSkOrpk8AAuu5kx8tHcztS1cnmYNdL59UmNCOAXc2JtipiZTmjLKLLoMxek2Sy75Lfsjdr1r1O9LXc/4Z6B8FY2CA0NqmGRoMF/rTCXH1e3ij+Nlze3Wqlqhl9u1j+IyC3wpvFAGFBua54eBXSJQp4atr9rTf07kv2N+63RpaM1wcRwA9ODT0IRM0tBfuV/LAO8TQpntvUN8/K59Ohse02xeLyNDOVzaTREtLAjFLPOEZaDSzlta/p9tu8J+v9JzIZhv/JpFw3dAQOCi9AOTmVlKUUJ/uW+f4HwUdq0JQeQ+oAAAAASUVORK5CYII=');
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
insert into VipCard (VipID, VipName, VipMobile, Locked) values ('V0001', '王芳', '13800000001', 0);
insert into VipCard (VipID, VipName, VipMobile, Locked) values ('V0002', '刘洋', '13800000002', 0);
insert into VipCard (VipID, VipName, VipMobile, Locked) values ('V0003', '陈静', '13800000003', 0);
-- 商场 (mall)
insert into UserModuleRight values ('0001', 'FormEmulant');
insert into UserModuleRight values ('0001', 'MarketActivity');
insert into UserModuleRight values ('0001', 'MarketPlaceExplain');
insert into UserModuleRight values ('0001', 'Token0030');
insert into EMWSHOP values ('中心商场');
insert into EMWSHOP values ('东门商场');
insert into EMULANT values ('EM0001', '中心商场', '小雅', 'A区橱窗', '2026-12-01 00:00:00', '冬装', 10, 20, 1, 2, 'S001', '0001');
insert into EMULANT values ('EM0002', '东门商场', '小慧', 'B区入口', '2026-12-05 00:00:00', '', 30, 40, 3, 4, 'S001', '0001');
insert into MarketActivity values ('MA0001', '圣诞满减', '满500减50', '2026-12-01 00:00:00', '2026-12-31 00:00:00', 500, 'S001', '0001');
insert into MarketActivityDetail values ('MA0001', 'G1001', 0);
insert into MarketActivityDetail values ('MA0001', 'G1002', 0);
insert into Marketplace values ('TMALL', '天猫');
insert into Marketplace values ('JD', '京东');
insert into USER_Explain values ('EX0001', '洗涤说明', '冷水手洗', 'C01', '总公司', 'TMALL', 'Y', '0001');
insert into ScBackstoreApply values ('SBA-S001-0001', 'S001', '中心店', '2026-12-10 00:00:00', 3, '2026-12-10 00:00:00', '张敏', 0, '', '', '', '后场', 0, '月中盘点', 0, 0, '0001', '', 0);
insert into ScBackstoreApplyGoods values ('SBA-S001-0001', '1', 'G1001', '棉质T恤', 3, 99.00, 0, '');
insert into ScBackstoreApplySize values ('SBA-S001-0001', '1', '01', '-', 2, 2);
insert into ScBackstoreApplySize values ('SBA-S001-0001', '1', '02', '-', 3, 1);
insert into StockDate values ('S001', '2026-12-01 00:00:00');
insert into KeyDefine values ('filter', '模特查询');
insert into CustomerStock values ('S001', 'G1001', '01', '-', 2, 5, 1);
