/*
 * Runs the main form as a single instance: a second launch finds the named mutex already owned and
 * exits without opening a window.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace TimeCloseComputer
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        public static void Main()
        {
            bool ret;
            // ret is true only when this call created the mutex and took ownership of it.
            Mutex mutex = new Mutex(true, Application.ProductName, out ret);
            if (ret)
            {
                Application.EnableVisualStyles();
                Application.DoEvents();
                Application.Run(new Form1());
                mutex.ReleaseMutex();
                
            }
            else
            {
                Application.Exit();
            }
        }
    }
}
