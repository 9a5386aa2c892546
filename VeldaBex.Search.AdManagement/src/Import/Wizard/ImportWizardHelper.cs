/*
 * Helpers for the import wizard: they show or hide one shared wait cursor on a form's UI thread,
 * load embedded resource bytes by name suffix, build localized progress text for an import step,
 * set the wizard frame's caption and icons for the operation, and build a page address from a step
 * number. The wait cursor lives in one static field, so ShowWaitCursor and DisposeWaitCursor must
 * be called in pairs. GetProcess reads ReadExcelEngine.OperateType, so that must be set before the
 * end-step text is requested.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using VeldaBex.SEMObjects;
using VeldaBex.Search.AdManagement.Controls;
using VeldaBex.Search.Presentation;
using VeldaBex.Shared.WizardFramework;

namespace VeldaBex.Search.AdManagement.Import.Wizard
{
    public static class ImportWizardHelper
    {
        /// <summary>
        /// The step number is appended right after "step=", so step 3 gives
        /// "ImportWizard.htm?A=1&amp;step=3".
        /// </summary>
        internal const string ImportWizardHtmlFileName = "ImportWizard.htm?A=1&step=";

        /// <summary>
        /// Null means no wait cursor is showing; the field is shared by every caller of this class.
        /// </summary>
        internal static WaitCursor waitCursor;

        internal static void ShowWaitCursor(Form form)
        {
            // A cursor is created only when none exists, so a second call keeps the first cursor
            // instead of stacking another.
            Action action = new Action(() =>
            {
                if (waitCursor == null)
                {
                    waitCursor = new WaitCursor(form);
                }
            });

            // Invoke runs the action on the form's UI thread and blocks until it finishes, so the
            // field is set before this method returns.
            if (form.InvokeRequired)
            {
                form.Invoke(action);
                return;
            }

            action();
        }

        internal static void DisposeWaitCursor(Form form)
        {
            Action action = new Action(() =>
            {
                if (waitCursor != null)
                {
                    waitCursor.Dispose();
                    // Clearing the field lets a later ShowWaitCursor create a new cursor, and
                    // calling this method with no cursor does nothing.
                    waitCursor = null;
                }
            });

            if (form.InvokeRequired)
            {
                form.Invoke(action);
                return;
            }

            action();
        }

        /// <summary>
        /// Returns null when no embedded resource name ends with file; suffix matching lets a bare
        /// file name match a name with a namespace prefix.
        /// </summary>
        internal static byte[] GetResource(string file)
        {
            byte[] reslut = null;
            var thisExecute = Assembly.GetExecutingAssembly();
            var res = thisExecute.GetManifestResourceNames();
            // Each matching name reassigns the result, so if several names match, the last one
            // scanned wins.
            foreach (string resourcename in res)
            {
                if (resourcename.EndsWith(file))
                {
                    using (Stream rstream = thisExecute.GetManifestResourceStream(resourcename))
                    using (StreamReader rReader = new StreamReader(rstream))
                    {
                        reslut = new byte[rstream.Length];
                        rstream.Read(reslut, 0, (int)rstream.Length);
                    }
                }
            }
            return reslut;
        }

        /// <summary>
        /// 根据导入流程获取当前执行过程
        /// </summary>
        /// <param name="process"></param>
        /// <returns></returns>
        internal static string GetProcess(ImportProcess process)
        {
            try
            {
                // This text takes two format arguments, the display names of the ad group and ad
                // object types.
                if (process == ImportProcess.CreatingParent)
                {
                    return SR.Keys.GetString(
                            "Import_Process_" + process.ToString(),
                            SEMObjectUtils.GetObjectTypeText(SEMObjectType.ADGROUP),
                            SEMObjectUtils.GetObjectTypeText(SEMObjectType.AD));
                }
                else if (process == ImportProcess.OperationEnd)
                {
                    string operationType = string.Empty;
                    // Any other OperateType leaves operationType empty, and the end text is
                    // formatted with an empty string.
                    switch (ReadExcelEngine.OperateType)
                    {
                        case DestinationType.Import:
                            operationType = SR.Import_Form_Button_Import;
                            break;
                        case DestinationType.Delete:
                            operationType = SR.Delete_Form_Button_Import;
                            break;
                        case DestinationType.Both:
                            operationType = SR.Replace_Form_Button_Import;
                            break;
                    }

                    // Keys are "Import_Process_" plus the enum member name, so OperationEnd looks
                    // up "Import_Process_OperationEnd".
                    return SR.Keys.GetString("Import_Process_" + process.ToString(), operationType);
                }

                return SR.Keys.GetString("Import_Process_" + process.ToString()); ;
            }
            catch
            {
                //未知错误
            }
            // Reached only when a lookup or formatting throws, so callers get an empty string
            // instead of an exception.
            return string.Empty;
        }

        /// <summary>
        /// 获取和SEMObjectType对应的向导界面标题
        /// </summary>
        /// <param name="form"></param>
        /// <param name="destinationType"></param>
        /// <param name="objectType"></param>
        internal static void ResetTitle(
            WizardFrameForm form,
            DestinationType destinationType,
            SEMObjectType objectType)
        {
            string text = SEMObjectUtils.GetObjectTypeText(objectType);
            ThemeService theme = PresentationServiceContainer.GetService<ThemeService>();

            // Each case sets the caption, header text, 32-pixel header image and 16-pixel icon;
            // any other destination leaves the form unchanged.
            switch (destinationType)
            {
                case DestinationType.Import:
                    form.Text = SR.Bulk_Replace_Form_Title(text);
                    // Copying Text keeps the wizard header and the window caption identical.
                    form.TitleText = form.Text;
                    form.TitleImage = theme.Theme.GetPixel32Image("Bulk_Export_32.png");
                    form.Icon = theme.Theme.GetPixel16Icon("Bulk_Export_16.png");
                    break;
                case DestinationType.Delete:
                    form.Text = SR.Bulk_Delete_Form_Title(text);
                    form.TitleText = form.Text;
                    form.TitleImage = theme.Theme.GetPixel32Image("Bulk_Delete_32.png");
                    form.Icon = theme.Theme.GetPixel16Icon("Bulk_Delete_16.png");
                    break;
                case DestinationType.Both:
                    form.Text = SR.Bulk_Replace_Form_Title(text);
                    form.TitleText = form.Text;
                    form.TitleImage = theme.Theme.GetPixel32Image("Bulk_Replace_32.png");
                    form.Icon = theme.Theme.GetPixel16Icon("Bulk_Replace_16.png");
                    break;
            }
        }

        internal static string GetCurrentPageHtml(WizardInputs inputs, int step)
        {
            // For step 2 this returns "ImportWizard.htm?A=1&step=2".
            return ImportWizardHtmlFileName + step;
        }
    }
}
