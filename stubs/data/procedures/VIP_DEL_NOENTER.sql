-- 未确认入会的会员卡删除：卡号 @P_CARDNO。
delete from VipCard where VipID=@P_CARDNO and ifnull(ClientToken,'')='';
select changes() as deleted;
