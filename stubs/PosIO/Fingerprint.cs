// 替身：指纹仪（FRT610）。本机没有指纹仪：初始化失败并说明，不产生指纹。
using System;

namespace PosIO
{
    public class FingerprintEventArgs : EventArgs
    {
    }

    public interface IFingerprint
    {
        int VerifyReferenceValue { get; set; }
        int VerifyValue { get; }
        string Feature { get; }
        string Message { get; }
        event EventHandler<FingerprintEventArgs> GetFeature;
        int Init();
        void StartGetFeature();
        void Close();
    }

    public class FingerprintFRT610 : IFingerprint
    {
        public int VerifyReferenceValue { get; set; }
        public int VerifyValue { get; private set; }
        public string Feature { get; private set; }
        public string Message { get; private set; }
        public event EventHandler<FingerprintEventArgs> GetFeature;

        /// <summary>
        /// 没有设备：返回 -1，Message 说明。
        /// </summary>
        public int Init()
        {
            this.Message = "指纹仪替身：本机没有指纹仪";
            return -1;
        }

        /// <summary>
        /// 没有设备，不会采到指纹，GetFeature 不触发。
        /// </summary>
        public void StartGetFeature()
        {
        }

        public void Close()
        {
        }
    }
}
