using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// PostMessage and SendMessage to a window of this program. On Windows through user32; under Mono, which has no
    /// user32, through its Windows Forms driver (XplatUI), which queues the same message for the window's WndProc.
    /// </summary>
    internal static class WindowMessages
    {
        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        private static extern bool Win32PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr Win32SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        private static readonly Type XplatUI = Environment.OSVersion.Platform == PlatformID.Win32NT ? null
            : typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");

        public static bool Post(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam)
        {
            if (XplatUI == null) return Win32PostMessage(hWnd, Msg, wParam, lParam);
            return hWnd != IntPtr.Zero && (bool)Driver("PostMessage", hWnd, Msg, wParam, lParam);
        }

        public static IntPtr Send(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam)
        {
            if (XplatUI == null) return Win32SendMessage(hWnd, Msg, wParam, lParam);
            return hWnd == IntPtr.Zero ? IntPtr.Zero : (IntPtr)Driver("SendMessage", hWnd, Msg, wParam, lParam);
        }

        private static object Driver(string name, IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam)
        {
            Type msgType = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            MethodInfo method = XplatUI.GetMethod(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null,
                new[] { typeof(IntPtr), msgType, typeof(IntPtr), typeof(IntPtr) }, null);
            return method.Invoke(null, new object[] { hWnd, Enum.ToObject(msgType, (int)Msg), wParam, lParam });
        }
    }
}
