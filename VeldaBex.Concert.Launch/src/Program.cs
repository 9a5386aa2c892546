using System;
using System.Windows.Forms;

namespace VeldaBex.Concert
{
    internal static class Program
    {
        /// <summary>
        /// A second launch while one runs ends here without a window.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            if (!ApplicationMutex.CreateMutex())
            {
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ConcertApplicationContext());
        }
    }
}
