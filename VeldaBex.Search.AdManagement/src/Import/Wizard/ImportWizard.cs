using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VeldaBex.SEMObjects.Design;
using VeldaBex.Shared.WizardFramework;

namespace VeldaBex.Search.AdManagement.Import.Wizard
{
    /// <summary>
    /// The bulk add, update and delete wizard: the typed rows first, then their validation and
    /// import. The pages read the target and the operation from Inputs; Finish closes with OK.
    /// </summary>
    public class ImportWizard : WizardFrameForm
    {
        private readonly List<WizardPage> pages = new List<WizardPage>();
        private readonly Panel pagePanel = new Panel();
        private readonly Button btnBack = new Button();
        private readonly Button btnNext = new Button();
        private readonly Button btnFinish = new Button();
        private readonly Button btnCancel = new Button();
        private readonly Timer buttonTimer = new Timer();
        private int current = -1;

        public ImportWizard(TitleObject titleObject, DestinationType destinationType)
        {
            Inputs["TitleObject"] = titleObject;
            Inputs["DestinationType"] = destinationType;
            ReadExcelEngine.OperateType = destinationType;
            ImportWizardHelper.ResetTitle(this, destinationType, titleObject.ObjectType);

            btnBack.Text = "<";
            btnNext.Text = ">";
            btnFinish.Text = DialogResult.OK.ToString();
            btnCancel.Text = DialogResult.Cancel.ToString();
            btnBack.Click += (sender, e) => ShowPage(current - 1);
            btnNext.Click += (sender, e) => ShowPage(current + 1);
            btnFinish.Click += (sender, e) => Finish();
            btnCancel.Click += (sender, e) => Close();
            FlowLayoutPanel buttonRow = new FlowLayoutPanel();
            buttonRow.FlowDirection = FlowDirection.RightToLeft;
            buttonRow.Dock = DockStyle.Bottom;
            buttonRow.Height = 36;
            buttonRow.Controls.AddRange(new Control[] { btnCancel, btnFinish, btnNext, btnBack });
            Browser.Dock = DockStyle.Left;
            Browser.Width = 200;
            pagePanel.Dock = DockStyle.Fill;
            Controls.Add(pagePanel);
            Controls.Add(buttonRow);
            pagePanel.BringToFront();
            Width = 820;
            Height = 560;
            StartPosition = FormStartPosition.CenterParent;

            pages.Add(new ImportPreBulkInput(this));
            pages.Add(new ImportValidationWizardPage(this));
            foreach (WizardPage page in pages)
            {
                page.Dock = DockStyle.Fill;
                IImportDisposableDelegate disposable = page as IImportDisposableDelegate;
                if (disposable != null)
                {
                    disposable.Initialized();
                }
            }

            // The pages set NextEnabled and FinishEnabled as their work goes on.
            buttonTimer.Interval = 200;
            buttonTimer.Tick += (sender, e) => RefreshButtons();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowPage(0);
            buttonTimer.Start();
        }

        /// <summary>
        /// The current page leaves first and may refuse; the next one is then entered.
        /// </summary>
        private void ShowPage(int index)
        {
            if (index < 0 || index >= pages.Count)
            {
                return;
            }
            if (current >= 0)
            {
                CancelEventArgs leave = new CancelEventArgs();
                pages[current].OnLeaveWizardPage(leave, index > current);
                if (leave.Cancel)
                {
                    return;
                }
                pagePanel.Controls.Remove(pages[current]);
            }
            current = index;
            NextEnabled = false;
            FinishEnabled = false;
            pagePanel.Controls.Add(pages[current]);
            pages[current].OnEnterWizardPage();
            NextEnabled = pages[current].NextCanBeEnabled() && NextEnabled;
            RefreshButtons();
        }

        private void RefreshButtons()
        {
            btnBack.Enabled = current > 0 && !IsBusy();
            btnNext.Enabled = current < pages.Count - 1 && NextEnabled;
            btnFinish.Enabled = current == pages.Count - 1 && FinishEnabled;
            if (!string.IsNullOrEmpty(pages[current].PageTitle))
            {
                Text = pages[current].PageTitle;
            }
        }

        private void Finish()
        {
            CancelEventArgs leave = new CancelEventArgs();
            pages[current].OnLeaveWizardPage(leave, true);
            if (!leave.Cancel)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private bool IsBusy()
        {
            IImportDisposableDelegate disposable = pages[current] as IImportDisposableDelegate;
            return disposable != null && disposable.IsBusy();
        }

        /// <summary>
        /// Any page may refuse the cancel; a page still working keeps the wizard open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                CancelEventArgs cancel = new CancelEventArgs();
                foreach (WizardPage page in pages)
                {
                    IImportWizardPageCancel cancelable = page as IImportWizardPageCancel;
                    if (cancelable != null)
                    {
                        cancelable.OnCancel(cancel);
                    }
                }
                e.Cancel = cancel.Cancel || IsBusy();
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                buttonTimer.Dispose();
                foreach (WizardPage page in pages)
                {
                    IImportDisposableDelegate disposable = page as IImportDisposableDelegate;
                    if (disposable != null)
                    {
                        disposable.Release();
                    }
                    page.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
