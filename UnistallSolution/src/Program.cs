/*
 * Entry point that, if a helper check on the product name passes, runs the uninstaller for a
 * ClickOnce install, then cleans temp files and the shortcut once it is gone, showing any
 * exception's message.
 */
using System;
using System.Windows.Forms;
namespace UnistallSolution
{
    public class Program
    {
        static void Main(string[] args)
        {
           try
            {
                if (SetupUtils.Helper.CheckApplicationRunningForUninstall(SetupUtils.SetupConstants._PRODUCTNAME))
                {

                    if (SetupUtils.Helper.CheckClickOnceInstalled(SetupUtils.SetupConstants._PUBLISHERNAME))
                    {
                        SetupUtils.Helper.RunUnistaller();

                    }
                    // Checked again rather than using else, so cleanup also runs right after the
                    // uninstaller removes the install; if it remains, nothing is cleaned.
                    if (!SetupUtils.Helper.CheckClickOnceInstalled(SetupUtils.SetupConstants._PUBLISHERNAME))
                    {
                        SetupUtils.Helper.CleanTempFiles();
                        SetupUtils.Helper.RemoveUnistallShortCut(SetupUtils.SetupConstants._PUBLISHERNAME, SetupUtils.SetupConstants._PRODUCTNAME);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    }
}
