using System;
using System.IO;
using System.Windows;
using System.Diagnostics;

namespace GarnoBex
{
    class DebugWriter : TextWriterTraceListener
    {
        private static MyTraceListener myListener = null;
        /// <summary>
        /// Starts true, so WriteLog sends messages to Trace even before DebugOn runs; the file
        /// listener stays null until then.
        /// </summary>
        private static bool bOn = true;
		private static String DebugInfoFolder = @Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\_debuginfo"; 

        public static bool IsDebugMode()
        {
            return DebugWriter.bOn;
        }

        public static void DebugOn()
        {
            try
            {
                // CreateDirectory does nothing if the folder already exists; only an IOException
                // is caught here, so other exceptions reach the caller.
                Directory.CreateDirectory(DebugInfoFolder);
                myListener = new MyTraceListener(DebugInfoFolder + @"\eSignature_debug.log");
                DebugWriter.bOn = true;
            }
            catch (IOException io_e)
            {
                MessageBox.Show(io_e.Message);
            }
        }

        public static void WriteLog(string message)
        {
            if (!DebugWriter.bOn)
                return;

            try
            {
                // Trace goes to whatever listeners are registered, and myListener is written
                // separately.
                Trace.WriteLine(message);
                if(myListener != null)
                    myListener.WriteLine(message);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Ignores bOn and writes only to myListener, as title, colon, then uppercase hex with two
        /// digits per byte: {0x0A, 0xFF} gives "0AFF".
        /// </summary>
        public static void WriteLogWithByteArray(byte[] byte_array, string logtitle)
        {
            string packet = "";
            for (int i = 0; i < byte_array.Length; i++)
            {
                packet += string.Format("{0:X2}", byte_array[i] & 0xFF);
            }
            if (myListener != null)
                myListener.WriteLine(logtitle + ":" + packet);
        }

        public static void DebugOff()
        {
            DebugWriter.bOn = false;
            if (myListener != null)
                myListener.Close();
        }

    }
}
