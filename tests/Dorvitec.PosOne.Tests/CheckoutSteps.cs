/*
 * Shared checkout steps. OpenCheckout fills the main window's sale with two goods and shows the
 * PosCheck window built from it. ClosePosSale waits for the PosSale result window, which opens on
 * another thread after the checkout is confirmed. It runs the leave step on that window's own
 * thread and then waits for that thread to end. CheckoutTests confirm the checkout and call
 * ClosePosSale before saving through the main window.
 */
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
            // TypeAndEnter types a code into textGoodsCode and fires its KeyDown handler. Each
            // code adds one sale line, 99 and 259, for a total of 358.
            Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1001");
            Ui.TypeAndEnter(main, "textGoodsCode", "textGoodsCode_KeyDown", "G1002");
            // NewCheck builds the checkout from the main window's current sale, and Show runs its
            // loading.
            PosCheck posCheck = main.NewCheck();
            posCheck.Show();
            return posCheck;
        }

        /// <summary>
        /// 等收银确认后在另一线程打开的收银结果窗口，在它自己的线程上由 leave 离开它（无 leave 则关掉它），
        /// 并等那个线程结束：Mono 的 libgdiplus（pango）经不起两个线程同时量字、画字，会破坏堆。
        /// 用 BeginInvoke：Mono 尚未记下窗口所属线程时，Invoke 会在调用的线程上直接执行。
        /// </summary>
        public static void ClosePosSale(Action<PosSale> leave = null)
        {
            PosSale posSale = null;
            // Polls up to 100 times with 50 ms sleeps, about five seconds in all. Only a form
            // whose handle exists is taken, because BeginInvoke needs a handle.
            for (int i = 0; i < 100 && posSale == null; i++)
            {
                // OpenForms is copied into a list before the loop because the other thread may
                // open or close forms while it is being read.
                foreach (Form form in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                {
                    if (form is PosSale && form.IsHandleCreated) posSale = (PosSale)form;
                }
                if (posSale == null) Thread.Sleep(50);
            }
            if (posSale == null) throw new TimeoutException("PosSale did not open");
            Thread owner = null;
            // EndInvoke blocks until the delegate has run on PosSale's thread, so owner is set
            // before Join uses it.
            posSale.EndInvoke(posSale.BeginInvoke(new MethodInvoker(() =>
            {
                owner = Thread.CurrentThread;
                (leave ?? (form => form.Close()))(posSale);
            })));
            // Waits up to ten seconds for PosSale's thread to finish once its window is gone.
            if (!owner.Join(10000)) throw new TimeoutException("PosSale's thread did not end");
        }
    }
}
