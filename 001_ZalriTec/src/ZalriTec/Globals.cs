using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ZalriTec
{
    /// <summary>
    /// Shared message IDs and window handles through which the editor's windows address each other.
    /// Every ID must stay unique within this set, since a receiver tells messages apart only by
    /// number.
    /// </summary>
    public static class Globals
    {
        // Custom window message constants
        public const UInt32 WM_USER = 0x0400;
        /// <summary>
        /// Private messages must lie between WM_USER and WM_USER_END, so new IDs continue the
        /// sequence above 0x040C without passing 0x7FFF.
        /// </summary>
        public const UInt32 WM_USER_END = 0x7fff;

        public const UInt32 MSG_PROGRESS = WM_USER + 2;
        public const UInt32 MSG_PROG_ERROR = WM_USER + 3;
        public const UInt32 MSG_LOG_TEXT = WM_USER + 4;
        public const UInt32 MSG_TERM_HBEAT = WM_USER + 5;
        public const UInt32 MSG_DISABLE_INSPECT = WM_USER + 6;
        public const UInt32 MSG_CANCEL_TRANS = WM_USER + 7;
        public const UInt32 MSG_COMMAND_LIST = WM_USER + 8;
        public const UInt32 MSG_COMMAND_LIST1 = WM_USER + 9;
        public const UInt32 MSG_LOG_TEXT_2 = WM_USER + 10;
        public const UInt32 MSG_TERM_CMD = WM_USER + 11;
        public const UInt32 MSG_LOADSAVE_PG = WM_USER + 12;
        // Not WM_USER + 1: Mono's Windows Forms driver sends that number (its mouse enter) to every window.
        public const UInt32 MSG_UPDATE = WM_USER + 13;

        /// <summary>
        /// Zero means the window is not registered yet; senders should check before posting.
        /// </summary>
        public static IntPtr MainformHandle = (IntPtr)0; // Form Window
        public static IntPtr ProgErrorWinHandle = (IntPtr)0; // Prog Error Window

        public static IntPtr SendWinHandle = (IntPtr)0; // Command Sender
        public static IntPtr RecieveWinHandle = (IntPtr)0; // Command Receiver
        public static IntPtr CommandWinHandle = (IntPtr)0; // Command Status Window

        /// <summary>Running under Mono, which has no user32.</summary>
        public static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// True when path lies in folder: it starts with folder, ignoring case, and a separator ('\'
        /// or '/') follows it or ends it. "D:\Prj\A\x.as" lies in "D:\Prj", "D:\Prj2\x.as" does not.
        /// </summary>
        public static bool IsInFolder(string path, string folder)
        {
            return path.ToUpper().StartsWith(folder.ToUpper())
                && (path.Length == folder.Length || folder.EndsWith("\\") || folder.EndsWith("/")
                    || path[folder.Length] == '\\' || path[folder.Length] == '/');
        }

        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        private static extern bool PostMessageWin(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessageWin(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Queues a message for a window from any thread. Mono has no user32; there the message goes
        /// into the queue of its Windows Forms driver (XplatUI), which hands it to the window's
        /// WndProc the same way. A window that is not open yet (handle 0) gets nothing there.
        /// </summary>
        public static bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam)
        {
            if (!OnMono)
                return PostMessageWin(hWnd, Msg, wParam, lParam);
            return hWnd != IntPtr.Zero && (bool)XplatUI(XplatPost, hWnd, Msg, wParam, lParam);
        }

        /// <summary>
        /// Delivers a message to a window and returns when its WndProc has handled it; under Mono
        /// through its Windows Forms driver, as PostMessage.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam)
        {
            if (!OnMono)
                return SendMessageWin(hWnd, Msg, wParam, lParam);
            return hWnd == IntPtr.Zero ? IntPtr.Zero : (IntPtr)XplatUI(XplatSend, hWnd, Msg, wParam, lParam);
        }

        // Mono's driver types, looked up once: the worker threads post their messages often.
        private static readonly Type MsgType = typeof(System.Windows.Forms.Control).Assembly.GetType("System.Windows.Forms.Msg");
        private static readonly MethodInfo XplatPost = XplatUIMethod("PostMessage");
        private static readonly MethodInfo XplatSend = XplatUIMethod("SendMessage");

        private static MethodInfo XplatUIMethod(string method)
        {
            Type xplat = OnMono ? typeof(System.Windows.Forms.Control).Assembly.GetType("System.Windows.Forms.XplatUI") : null;
            return xplat?.GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
                null, new Type[] { typeof(IntPtr), MsgType, typeof(IntPtr), typeof(IntPtr) }, null);
        }

        private static object XplatUI(MethodInfo call, IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam)
        {
            return call.Invoke(null, new object[] { hWnd, Enum.ToObject(MsgType, Msg), wParam, lParam });
        }
    }
}
