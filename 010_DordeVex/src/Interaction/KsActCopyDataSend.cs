/*
 * A trigger action that sends a WM_COPYDATA message to another top-level window found by its
 * title. Invoke expects InteractionRequestedEventArgs whose Notification carries the target title
 * in Title and an integer key in Content. If any of these, or the window hosting the associated
 * element, is missing, it logs and returns. The key travels in dwData, the sending window's handle
 * in wParam, and a fixed placeholder string is the payload.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Interop;
using System.Windows.Threading;

using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Practices.Prism.Logging;

using DordeVex.Framework;

namespace DordeVex.Interaction
{
    /// <summary>指定タイトルのウィンドウに WM_COPYDATA メッセージ送信をする Action。</summary>
    public class KsActCopyDataSend : TriggerAction<UIElement>
    {
        #region [DllImport]

#pragma warning disable 1591 // 不要な警告を止めさせる。
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern UInt32 SendMessage(IntPtr hWnd, Int32 msg, IntPtr wParam, ref COPYDATASTRUCT lParam);
#pragma warning restore 1591
        #endregion

        #region copydata の構造体を定義
        private struct COPYDATASTRUCT
        {
#pragma warning disable 1591 // 不要な警告を止めさせる。
            public IntPtr dwData;
            public UInt32 cbData;
            public IntPtr lpData;
#pragma warning restore 1591
        }
        #endregion

        #region copydata メッセージ
        private const Int32 WM_COPYDATA = 0x4A;
        #endregion

        #region ProtectedMethod
        /// <summary>Activate </summary>
        /// <param name="parameter">Notification</param>
        protected override void Invoke(object parameter)
        {
            // InteractionRequestedEventArgs 取得
            InteractionRequestedEventArgs eventArgs = parameter as InteractionRequestedEventArgs;
            if (eventArgs == null)
            {
                ObviVo.SystemLog.Log("KsActCopyDataSend.Invoke\tInteractionRequestedEventArgs is null.", Category.Exception, Priority.High);
                return;
            }

            // Notification 取得
            Notification inf = eventArgs.Context;
            if (inf == null)
            {
                ObviVo.SystemLog.Log("KsActCopyDataSend.Invoke\tNotification is null.", Category.Exception, Priority.High);
                return;
            }
            // A boxed int unboxes to int?; any other content type, including null, yields no value
            // and ends the action.
            int? nKey = inf.Content as Int32?;
            if (!nKey.HasValue)
            {
                ObviVo.SystemLog.Log("KsActCopyDataSend.Invoke\tnKey is null.", Category.Exception, Priority.High);
                return;
            }

            // Window:winMsg 取得（送信元のウィンドウ）
            Window winMsg = Window.GetWindow(AssociatedObject);
            if (winMsg == null)
            {
                ObviVo.SystemLog.Log("KsActCopyDataSend.Invoke\tWindow is null.", Category.Exception, Priority.High);
                return;
            }

            // 送信元ウィンドウの ハンドル取得
            WindowInteropHelper wih = new WindowInteropHelper(winMsg);
            // The handle of the window that hosts the associated element, passed as wParam, where
            // WM_COPYDATA carries the sender's handle.
            IntPtr hwinTarget = wih.Handle;

            // With a null class name, FindWindow matches on the window title alone; IntPtr.Zero
            // means no window with that title was found.
            IntPtr hWin = FindWindow(null, inf.Title);
            if (hWin == IntPtr.Zero)
            {
                ObviVo.SystemLog.Log("KsActCopyDataSend.Invoke\thwinTarget is null.", Category.Exception, Priority.High);
                return;
            }

            // メッセージ送信 
            COPYDATASTRUCT data;
            data = new COPYDATASTRUCT();
            // The key goes in dwData, which the receiver can read without touching the buffer at
            // lpData.
            data.dwData = new IntPtr(nKey.Value);

            string strDummy = "Dummy";
            data.lpData = Marshal.StringToBSTR(strDummy);                               // バイトサイズは必要
            // StringToBSTR stores UTF-16 text at two bytes per character, so the five-character
            // string gives cbData 10.
            data.cbData = (uint)(strDummy.Length * 2);
            SendMessage(hWin, WM_COPYDATA, hwinTarget, ref data);
            // SendMessage returns only after the receiver has handled the message, so the buffer
            // can be freed right away; a receiver must copy any data it wants to keep.
            Marshal.FreeBSTR(data.lpData);
        }
        #endregion
    }
}
