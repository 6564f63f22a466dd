/*
 * Writes trace output to a file, emptying it when the listener is created and then reopening it in
 * append mode for each write. Each entry starts with the local time; Write ends it with a comma
 * and WriteLine with a line break.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace GarnoBex
{
    internal class MyTraceListener : TextWriterTraceListener
    {
        private TextWriter sw;
        private string logPath;

        public MyTraceListener(string s)
        {
            this.logPath = s;
            sw = new StreamWriter(logPath);
            sw.Close();
            sw = null;
        }

        public override void Write(string s)
        {
            if (sw == null)
            {
                sw = new StreamWriter(logPath, true);
            }
            sw.Write("[" + DateTime.Now.ToString() + "] " + s + ",");
            sw.Close();
            sw = null;
        }

        public override void WriteLine(string s)
        {
            if (sw == null)
            {
                sw = new StreamWriter(logPath, true);
            }
            sw.WriteLine("[" + DateTime.Now.ToString() + "] " + s);
            sw.Close();
            sw = null;
        }

        /// <summary>
        /// Nothing is left open between writes, since each write closes its own writer, so Close,
        /// which the finalizer also calls, does nothing.
        /// </summary>
        public override void Close() { }

        ~MyTraceListener()
        {
            Close();
        }
    }
}
