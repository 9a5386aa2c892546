/*
 * Builds paths in a "Wizards" folder beside the executing assembly, where it writes, checks and
 * opens HTML pages in a wizard form's browser, and it adds or removes entries in the wizard's
 * Inputs dictionary. GetBackHtmlFilePath supplies the base folder to all three file methods. The
 * write and exists checks create the "Wizards" folder if it is missing, so a later write finds it
 * in place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace VeldaBex.Shared.WizardFramework
{
    public class WizardHelper
    {
        /// <summary>
        /// Protected so subclasses may exist while the static members are used without an instance.
        /// </summary>
        protected WizardHelper()
        {
        }

        /// <summary>
        /// 公共方法，设定Html地址
        /// </summary>
        public static void SetBackHtml(WizardFrameForm wizard, string url)
        {
            string path = WizardHelper.GetBackHtmlFilePath();
            string friendlyUrl = Path.Combine(path, @"Wizards\" + url);

            string tarUrl = friendlyUrl;

            int index = tarUrl.IndexOf('?');
            if (index > 0)
            {
                tarUrl = tarUrl.Substring(0, index);
            }

            // If the page is missing, the browser is left where it was.
            if (File.Exists(tarUrl))
            {
                wizard.Browser.Navigate("file:///" + friendlyUrl);
            }
        }

        public static void WriteBackHtmlFile(byte[] file, string url)
        {
            string path = GetBackHtmlFilePath();
            string wizardsPath = Path.Combine(path, "Wizards");
            if (!Directory.Exists(wizardsPath))
            {
                Directory.CreateDirectory(wizardsPath);
            }
            string filePath = Path.Combine(wizardsPath, url);
            // FileMode.Create replaces any existing file with the same name.
            using (Stream outFile = File.Open(filePath, FileMode.Create))
            {
                outFile.Write(file, 0, file.Length);
            }
        }

        public static bool ExistBackHtmlFile(string url)
        {
            string path = WizardHelper.GetBackHtmlFilePath();
            string wizardsPath = Path.Combine(path, "Wizards");
            if (!Directory.Exists(wizardsPath))
            {
                Directory.CreateDirectory(wizardsPath);
            }
            return File.Exists(Path.Combine(wizardsPath, url));
        }

        private static string GetBackHtmlFilePath()
        {
            Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            Uri uri = new System.Uri(asm.CodeBase);
            // A non-file CodeBase falls back to the current directory.
            string path = uri.IsFile ? uri.LocalPath : Environment.CurrentDirectory;
            // Cuts off the last segment, e.g. "C:\App\bin\X.dll" gives "C:\App\bin"; for a
            // current-directory fallback this also drops that directory's last folder.
            int index = path.LastIndexOf('\\');
            if (index > 0)
            {
                path = path.Substring(0, index);
            }
            return path;
        }

        /// <summary>
        /// 公共方法，添加输入变量到Wizard中
        /// </summary>
        public static void AddWizardInputs(WizardFrameForm wizard, object key, object value)
        {
            // Adds the key, or overwrites its value if it is already present.
            if (wizard.Inputs.ContainsKey(key))
            {
                wizard.Inputs[key] = value;
            }
            else
            {
                wizard.Inputs.Add(key, value);
            }
        }

        /// <summary>
        /// 公共方法，移除输入变量到Wizard中
        /// </summary>
        public static object RemoveWizardInputs(WizardFrameForm wizard, object key)
        {
            // Returns null when the key is absent, which looks the same as a stored null.
            object temp = null;
            if (wizard.Inputs.ContainsKey(key))
            {
                temp = wizard.Inputs[key];
                wizard.Inputs.Remove(key);
            }
            return temp;
        }
    }
}
