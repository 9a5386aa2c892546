/*
 * Starts the Windows Forms application with visual styles on an STA thread and runs
 * AutoPositionMainForm as its main window.
 */
using System;
using System.Windows.Forms;

namespace VeldaBex.Concert.AutoPosition.UI
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new AutoPositionMainForm());
        }
    }
}
