-- 会员入会确认：卡号 @P_CARDID、手机 @P_PHONE、会员 @P_USERID；卡存在时给出会话令牌 stoken 与客户端令牌 ftoken。
update VipCard set VipMobile=@P_PHONE where VipID=@P_CARDID;
select lower(hex(randomblob(8))) as stoken, lower(hex(randomblob(8))) as ftoken from VipCard where VipID=@P_CARDID;
