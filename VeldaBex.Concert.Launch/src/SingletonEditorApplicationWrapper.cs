/*
 * Runs a new T as a single-instance application's message loop; a later launch brings the running
 * main window to the front, maximizing it if minimized.
 */
namespace VeldaBex.Concert {
    using Microsoft.VisualBasic.ApplicationServices;
    using System.Windows.Forms;

    public class SingletonEditorApplicationWrapper<T> : WindowsFormsApplicationBase where T : ApplicationContext, new() {
        private T context;

        public SingletonEditorApplicationWrapper() { 
            IsSingleInstance = true;
        }

        protected override bool OnStartup(StartupEventArgs eventArgs) {            
            this.context = new T();
            Application.Run(this.context);
            // Application.Run blocks until the context exits; returning false keeps the base class
            // from starting its own loop afterward.
            return false;
        }
        protected override void OnStartupNextInstance(StartupNextInstanceEventArgs eventArgs) {
            // Null until OnStartup has created the context.
            if (this.context != null)
            {
                Form mainWindow;
                if ((mainWindow = this.context.MainForm) != null) {
                    if (mainWindow.WindowState == FormWindowState.Minimized) {
                        // Minimized windows return maximized, not at their earlier size.
                        mainWindow.WindowState = FormWindowState.Maximized;
                    }
                    //Necessary to ensure the form actually gets brought to the front and not focus flashed in taskbar
                    mainWindow.TopMost = true;
                    mainWindow.Activate();                    
                    mainWindow.TopMost = false;
                }
            }  
        }
    }
}
