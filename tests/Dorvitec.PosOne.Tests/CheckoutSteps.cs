using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Dorvitec.PosOne.Tests
{
    /// <summary>
    /// 收银的共同步骤：从主窗口打开收银窗口，等收银结果窗口。
    /// </summary>
    public static class CheckoutSteps
    {
        /// <summary>
        /// 主窗口录入两件商品（99 + 259），打开收银窗口（如同按收银按钮）并让它载入。
        /// </summary>
        public static PosCheck OpenCheckout(PosFormMain main)
        {
            Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1001");
            Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1002");
            PosCheck posCheck = main.NewCheck();
            posCheck.Show();
            return posCheck;
        }

        /// <summary>
        /// 收银确认后在另一线程打开的收银结果窗口。
        /// </summary>
        public static PosSale WaitForPosSale()
        {
            for (int i = 0; i < 100; i++)
            {
                foreach (Form form in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                {
                    if (form is PosSale) return (PosSale)form;
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("PosSale did not open");
        }
    }
}
