// 替身：收银外设库 PosIO 的客显、刷卡终端。这里没有这些设备：客显把要显示的内容写进日志，
// 刷卡终端回答失败并说明没有设备。
using System;
using System.Collections.Generic;
using System.Data;

namespace PosIO
{
    /// <summary>
    /// 客户显示屏。
    /// </summary>
    public interface IShow
    {
        string CommPort { get; set; }
        string Amount { get; set; }
        string PayAmount { get; set; }
        string GiveChange { get; set; }
        void Init();
        void Pay();
        void Close();
    }

    /// <summary>
    /// 各型号客显：没有设备，显示内容写入日志 log.txt。
    /// </summary>
    public class CustomerDisplay : IShow
    {
        public string CommPort { get; set; }
        public string Amount { get; set; }
        public string PayAmount { get; set; }
        public string GiveChange { get; set; }

        private void Show(string text)
        {
            Regent.Generic.GenericObject.WriteTextLog(string.Format("客显 {0} {1}（没有客显设备）: {2}", GetType().Name, CommPort, text));
        }

        public void Init() { Show("应收 " + Amount); }
        public void Pay() { Show("实收 " + PayAmount + " 找零 " + GiveChange); }
        public void Close() { Show("关闭"); }
    }

    public class BS_D808 : CustomerDisplay { }
    public class ZT314 : CustomerDisplay { }
    public class PDVFD8C : CustomerDisplay { }
    public class PD1800 : CustomerDisplay { }

    /// <summary>
    /// 刷卡交易的参数。
    /// </summary>
    public class PosTranParameterObject
    {
        private readonly Dictionary<string, object> data = new Dictionary<string, object>();

        public void AddData(string name, object value) { data[name] = value; }

        public string GetValue(string name)
        {
            object value;
            return data.TryGetValue(name, out value) ? Convert.ToString(value) : "";
        }

        /// <summary>
        /// 终端返回的交易数据。
        /// </summary>
        public DataTable TranDataOut { get; set; }
    }

    public interface IPos
    {
        PosTranParameterObject ParameterObject { get; set; }
        PosTranParameterObject ParameterObjectOut { get; }
        bool Tran();
    }

    /// <summary>
    /// 银行卡终端：没有设备，交易失败，ReturnDesc 说明原因。
    /// </summary>
    public class PosTran : IPos
    {
        public PosTranParameterObject ParameterObject { get; set; }
        public PosTranParameterObject ParameterObjectOut { get; private set; }

        public bool Tran()
        {
            ParameterObjectOut = new PosTranParameterObject();
            ParameterObjectOut.AddData("ReturnDesc", "本机没有银行卡终端，交易未做。");
            return false;
        }
    }
}

namespace PosIO.BankCard
{
    public class ReadBankCardInfo
    {
        public string ResultDescription { get; set; }
        public System.Data.DataTable OtherInfo { get; set; }
    }

    /// <summary>
    /// 银行卡读卡插件的接口（由插件实现）。
    /// </summary>
    public interface IReadBankCard
    {
        ReadBankCardInfo ReturnInfo { get; }
        bool Excute(string transCode, decimal amount, string userID);
        bool Excute(string transCode, decimal amount, string fromCashierID, string userID);
        bool Excute(string transCode, decimal amount, string cashierDate, string fromCashierID, string beginTime, string userID);
        bool Excute(string transCode, decimal amount, string fromCashierID, string userID, System.Data.DataTable cards, bool restoreCardAmount);
    }
}
