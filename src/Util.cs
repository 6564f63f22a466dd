using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace GarnoBex
{
    class Util
    {
        #region Win32
        /// <summary>
        /// The payload of WM_COPYDATA: dwData tells its kind, lpData points to cbData bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern uint RegisterWindowMessage(string lpString);

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        private static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        private const uint GW_OWNER = 4;
        #endregion

        /// <summary>
        /// Sends keys count times to the foreground window: {PASTE} is Ctrl+V, other keys are in
        /// SendKeys' notation, such as {ENTER}.
        /// </summary>
        public static void SendKeys(string keys, int count)
        {
            string sendKeys = (keys == "{PASTE}") ? "^v" : keys;
            for (int i = 0; i < count; i++)
            {
                System.Windows.Forms.SendKeys.SendWait(sendKeys);
            }
        }

        public static void KSleep(int ms)
        {
            Thread.Sleep(ms);
        }

        /// <summary>
        /// 0 normally; 1 when the foreground window is a browser showing the Adobe Sign page; 2
        /// when it is a file dialog opened over such a page.
        /// </summary>
        public static int IsAdobeSignOnline()
        {
            IntPtr hWnd = GetForegroundWindow();
            // A file dialog is judged by the window that owns it.
            if (GetClassNameOf(hWnd) == "#32770")
            {
                return IsAdobeSignPage(GetWindow(hWnd, GW_OWNER)) ? 2 : 0;
            }
            return IsAdobeSignPage(hWnd) ? 1 : 0;
        }

        private static bool IsAdobeSignPage(IntPtr hWnd)
        {
            string className = GetClassNameOf(hWnd);
            bool isBrowser = className == "Chrome_WidgetWin_1" || className == "MozillaWindowClass" || className == "IEFrame";

            StringBuilder title = new StringBuilder(512);
            GetWindowText(hWnd, title, title.Capacity);
            return isBrowser && (title.ToString().Contains("Adobe Sign") || title.ToString().Contains("Adobe Document Cloud"));
        }

        private static string GetClassNameOf(IntPtr hWnd)
        {
            StringBuilder className = new StringBuilder(256);
            GetClassName(hWnd, className, className.Capacity);
            return className.ToString();
        }
    }
}
