using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjectEditing.Import;
using Xunit;

namespace VeldaBex.Tests.Editing
{
    /// <summary>
    /// The import progress dialog, which follows the import engine shared by every import.
    /// </summary>
    public class ImportProgressDialogTests
    {
        [Fact]
        public void AClosedDialogDoesNotBreakTheNextImport()
        {
            // The dialog's worker reports its completion through this thread's context, as on the
            // program's UI thread, so the loop below sees it before the dialog closes.
            var testContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using (var dialog = new ImportProgressDialog(new string[0, 3], null))
            {
                dialog.Show();
                var watch = Stopwatch.StartNew();
                do
                {
                    Application.DoEvents();
                }
                while (IsImporting(dialog) && watch.Elapsed < TimeSpan.FromSeconds(20));
                dialog.Close();
            }
            SynchronizationContext.SetSynchronizationContext(testContext);

            // The next import runs the engine on a worker thread, as the next dialog would.
            Type engineType = typeof(ImportProgressDialog).Assembly.GetType("VeldaBex.Concert.SEMObjectEditing.Import.GenericImportEngine");
            object engine = engineType.GetProperty("Instance").GetValue(null, null);
            Exception failure = null;
            var worker = new Thread(() =>
            {
                try { engineType.GetMethod("PreScan").Invoke(engine, new object[] { new string[0, 3], null }); }
                catch (TargetInvocationException ex) { failure = ex.InnerException; }
            });
            worker.Start();
            worker.Join();

            Assert.Null(failure);
        }

        private static bool IsImporting(ImportProgressDialog dialog)
        {
            var worker = (BackgroundWorker)typeof(ImportProgressDialog).GetField("backgroundWorker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            return worker == null || worker.IsBusy;
        }
    }
}
