/*
 * Keeps the app to a single running instance through a named mutex. A later launch looks for the
 * running app's window and process, then either passes it a PDF path by WM_COPYDATA or posts it a
 * registered show-tip message, and exits. The first instance records a PDF argument and a debug
 * switch before normal startup continues.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using System.Threading;
using System.Runtime.InteropServices;         //for DllImport
using System.Diagnostics;                     //for Debug
using GarnoBex;
using System.Security.Principal;

namespace GarnoBex
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Set only by the first instance, and empty when no argument names an existing PDF.
        /// </summary>
        public static string argsFilePath = "";
        /// <summary>
        /// Kept in a field so the named mutex stays referenced while this instance runs, letting
        /// later launches detect it by name.
        /// </summary>
        private Mutex mutex;
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool IsWindow(IntPtr handle);
        protected override void OnStartup(StartupEventArgs e)
        {
            const string appName = "SollaNo.eSignature";
            bool createdNew;
            // createdNew is false when another process already created a mutex with this name.
            mutex = new Mutex(true, appName, out createdNew);
            if (!createdNew)
            {
                //Try to find the other app
                //app is already running! Exiting the application 
                string windowTitle = "GarnoBexWnd";

                if (!string.IsNullOrEmpty(windowTitle))
                {
                    Process[] ps = Process.GetProcessesByName("GarnoBex");

                    IntPtr foundWindow = FindWindow(null, windowTitle);
                    // Without both the window and an "GarnoBex" process, nothing is sent and this
                    // launch just exits.
                    if (IsWindow(foundWindow) && (ps.Length > 0))
                    {
                        String FilePath = "";

                        // Only the first argument is forwarded, and any others are ignored.
                        if (e.Args.Length > 0)
                        {
                            FilePath = e.Args[0];    //Get first argument
                        }

                        //Exec from explorer
                        if (System.IO.File.Exists(FilePath) == true && FilePath.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) == true)
                        {
                            String defaultResolutionFilePath = FilePath;
                            // The null terminator is part of the payload, so cbData counts it: for
                            // "a.pdf" that is 6 UTF-16 characters, giving 12 bytes.
                            defaultResolutionFilePath = defaultResolutionFilePath + '\0';
                            IntPtr hGlobal = Marshal.StringToHGlobalUni(defaultResolutionFilePath);

                            Util.COPYDATASTRUCT cds;
                            // dwData carries the registered message id so the receiver can tell
                            // what the payload is.
                            cds.dwData = (IntPtr)Util.RegisterWindowMessage("SOLLANO_SIGN_PDF");
                            cds.cbData = defaultResolutionFilePath.Length * 2;
                            cds.lpData = hGlobal;

                            IntPtr pointerCds = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
                            Marshal.StructureToPtr(cds, pointerCds, false);
                            // SendMessage blocks until the target window handles the message, so
                            // both buffers are freed only after it has read them.
                            var returnMessage = Util.SendMessage(foundWindow, (int)0x004A, IntPtr.Zero, pointerCds);
                            string result = Marshal.PtrToStringUni(hGlobal);

                            Marshal.FreeHGlobal(hGlobal);
                            Marshal.FreeHGlobal(pointerCds);
                        }
                        else //Only exec
                        {            
                            // Posted without waiting, and it carries no data.
                            Util.PostMessage(foundWindow, (int)Util.RegisterWindowMessage("SOLLANO_SHOW_TIP_WINDOW"), IntPtr.Zero, IntPtr.Zero);
                        }
                    }
                }

                // This launch always exits here, whether or not anything was sent.
                Shutdown();
                return;
            }

            // Every argument is checked, so when several PDFs are given, the last one wins.
            foreach (string s in e.Args)
            {
                if (System.IO.File.Exists(s) == true && s.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) == true)
                {
                    argsFilePath = s;
                }

                if (s == "-debug")
                {
                    DebugWriter.DebugOn();
                }
            }
            // Called after argsFilePath is set, so the rest of startup can read it.
            base.OnStartup(e);
        }
    }
}
