/*
 * Edits the name, maximum price, paused state and exclude words of one or more selected ad groups.
 * Each selection mode has its own fill method that loads and enables the controls. While filling,
 * these methods set ignoreEvent so the combo handler does not write loaded values back. User
 * changes go back through base.SetProperty, keyed by PhoenixAdGroupProperty. The exclude-word
 * label's Tag holds the words last shown, and the edit dialog starts from them.
 */
using System;
using System.Windows.Forms;

using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;
using VeldaBex.PhoenixManagementObjects;
using com.phoenix.v1;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    public partial class PhoenixAdGroupEditor : SEMObjectGenericEditorBase
    {
        public PhoenixAdGroupEditor()
            : base(null, null)
        {
            InitializeComponent();
            BindControlData();
        }

        public PhoenixAdGroupEditor(SelectedObject sourceSEMObjs, QuickEditorSourceObject parentSource)
            : base(sourceSEMObjs, parentSource)
        {
            InitializeComponent();
            BindControlData();
        }

        #region 父类方法重写
        /// <summary>
        /// Enables the paste link when the clipboard holds an ad group of the engine type checked
        /// here. With no selection, the link is left as it is. Invoke runs the update on the thread
        /// that owns the control, as WinForms requires.
        /// </summary>
        protected override void ChangedClipboard()
        {
            SelectedObject source = base.selectObject as SelectedObject;

            if (source != null && source.SelectMode != SourceMode.NoneMode)
            {
                this.Invoke(new Action(() =>
                    {
                        bool canLink = ClipboardObject.SingletonInstance.IsAdGroupInClipboard(SearchEngineType.Baiduv3);
                        SetPasteLinkControlStatus(canLink);
                    }));
            }
        }

        /// <summary>
        /// Skipped while a fill method loads the combo. In single mode the value is written only
        /// when it differs from the ad group's current Pause. With multiple or all objects it is
        /// always written, so every selected object receives it.
        /// </summary>
        private void cbPaused_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ignoreEvent)
            {
                return;
            }
            SelectedObject source = base.selectObject as SelectedObject;
            PhoenixAdGroup adGroup = source.ActiveObject as PhoenixAdGroup;
            if (source.SelectMode == SourceMode.MultiMode || source.SelectMode == SourceMode.AllMode || adGroup.Pause != PhoenixObjectUtils.GetPaused(this.cbPaused.Text))
            {
                base.SetProperty(PhoenixAdGroupProperty.Paused, PhoenixObjectUtils.GetPaused(this.cbPaused.Text));
            }
        }

        /// <summary>
        /// A locked ad group gets every editor and both links disabled. Otherwise the three editors
        /// and the edit link are enabled, and ChangedClipboard decides the paste link.
        /// </summary>
        protected override void SetSingleModeControlValue()
        {
            ignoreEvent = true;
            SelectedObject source = base.selectObject as SelectedObject;
            PhoenixAdGroup adGroup = source.ActiveObject as PhoenixAdGroup;
            this.txtUnitName.SetSource(source);
            this.txtMaxPrice.SetSource(source);
            this.cbPaused.Text = PhoenixObjectUtils.GetPaused(adGroup.Pause);
            this.UdateExcludeWordStatus(adGroup.ExcludeWord);
            if (SEMObjectDesignUtils.IsLocked(adGroup))
            {
                this.SetControlStatus(false, false, false);
                this.SetEditLinkControlStatus(false);
                this.SetPasteLinkControlStatus(false);
            }
            else
            {
                this.SetControlStatus(true, true, true);
                this.SetEditLinkControlStatus(true);
                this.ChangedClipboard();
            }
            ignoreEvent = false;
        }

        /// <summary>
        /// The combo and the exclude-word label show no single value, and the name editor stays
        /// disabled while price and paused remain editable. If any one object is locked, found
        /// through Find, everything is disabled.
        /// </summary>
        protected override void SetMultipleModeControlValue()
        {
            ignoreEvent = true;
            SelectedObject source = base.selectObject as SelectedObject;
            this.txtUnitName.SetSource(source);
            this.txtMaxPrice.SetSource(source);
            this.cbPaused.Text = null;
            this.UdateExcludeWordStatus(null);
            if (source.SEMObjects.Find(SEMObjectDesignUtils.IsLocked) != null)
            {
                this.SetControlStatus(false, false, false);
                this.SetEditLinkControlStatus(false);
                this.SetPasteLinkControlStatus(false);
            }
            else
            {
                this.SetControlStatus(false, true, true);
                this.SetEditLinkControlStatus(true);
                this.ChangedClipboard();
            }
            ignoreEvent = false;
        }

        protected override void SetNoneModeControlValue()
        {
            ignoreEvent = true;
            SelectedObject source = base.selectObject as SelectedObject;
            this.txtUnitName.SetSource(source);
            this.txtMaxPrice.SetSource(source);
            this.cbPaused.Text = null;
            this.UdateExcludeWordStatus(null);
            this.SetControlStatus(false, false, false);
            this.SetEditLinkControlStatus(false);
            this.SetPasteLinkControlStatus(false);
            ignoreEvent = false;
        }

        /// <summary>
        /// Behaves like the multiple-selection case: the name editor is disabled, and any locked
        /// object disables every control.
        /// </summary>
        protected override void SetAllModeControlValue()
        {
            ignoreEvent = true;
            SelectedObject source = base.selectObject as SelectedObject;
            this.txtUnitName.SetSource(source);
            this.txtMaxPrice.SetSource(source);
            this.cbPaused.Text = null;
            this.UdateExcludeWordStatus(null);
            if (source.SEMObjects.Find(SEMObjectDesignUtils.IsLocked) != null)
            {
                this.SetControlStatus(false, false, false);
                this.SetEditLinkControlStatus(false);
                this.SetPasteLinkControlStatus(false);
            }
            else
            {
                this.SetControlStatus(false, true, true);
                this.SetEditLinkControlStatus(true);
                this.ChangedClipboard();
            }
            ignoreEvent = false;
        }

        private void SetControlStatus(bool name, bool pause, bool maxPrice)
        {
            this.txtUnitName.Enabled = name;
            this.cbPaused.Enabled = pause;
            this.txtMaxPrice.Enabled = maxPrice;
        }

        /// <summary>
        /// Maps a property name to its control; for example, "Paused" gives cbPaused. Names with no
        /// editor here, such as ExcludeWord, pass null to the base overload. Enum.Parse throws
        /// ArgumentException for a name not in PhoenixAdGroupProperty.
        /// </summary>
        public override void SelectedEditorControl(string propertyName)
        {
            PhoenixAdGroupProperty property = (PhoenixAdGroupProperty)Enum.Parse(typeof(PhoenixAdGroupProperty), propertyName);
            Control control;
            switch (property)
            {
                case PhoenixAdGroupProperty.Name:
                    control = this.txtUnitName;
                    break;
                case PhoenixAdGroupProperty.Paused:
                    control = this.cbPaused;
                    break;
                case PhoenixAdGroupProperty.MaxPrice:
                    control = this.txtMaxPrice;
                    break;
                default:
                    control = null;
                    break;
            }
            this.SelectedEditorControl(control);
        }
        #endregion

        #region 排除词区域
        private void lblPasteExcludeKeywords_Click(object sender, EventArgs e)
        {
            if (ignoreEvent)
            {
                return;
            }
            // This expects the clipboard to hold a PhoenixAdGroup, which is the case
            // ChangedClipboard enables the paste link for.
            PhoenixAdGroup adGroup = ClipboardObject.SingletonInstance.AdGroup as PhoenixAdGroup;
            base.SetProperty(PhoenixAdGroupProperty.ExcludeWord, adGroup.ExcludeWord);
            this.UdateExcludeWordStatus(adGroup.ExcludeWord);
        }

        private void lblEditExcludeKeywords_Click(object sender, EventArgs e)
        {
            // The Tag holds the list UdateExcludeWordStatus last received. After a multiple, all
            // or none fill it is null, so the editor then opens without words.
            string[] excludeWords = lblEditExcludeKeywords.Tag as string[];
            using (VeldaBex.PhoenixManagementObjects.Design.EditTool.PhoenixExcludeKeywordEditor editor = new EditTool.PhoenixExcludeKeywordEditor(excludeWords))
            {
                // Only an OK result writes the edited words to the selection and refreshes the
                // label.
                if (editor.ShowDialog() == DialogResult.OK)
                {
                    base.SetProperty(PhoenixAdGroupProperty.ExcludeWord, editor.ExcludeWords);
                    this.UdateExcludeWordStatus(editor.ExcludeWords);
                }
            }
        }

        private void SetEditLinkControlStatus(bool status)
        {
            this.lblEditExcludeKeywords.Enabled = status;
        }

        private void SetPasteLinkControlStatus(bool status)
        {
            this.lblPasteExcludeKeywords.Enabled = status;
        }

        /// <summary>
        /// A non-null list is always shown as its display text. A null list is shown according to
        /// the selection mode: single mode still formats it, multiple and all show the
        /// multi-selected text, and no selection shows the none-selected text.
        /// </summary>
        private void UdateExcludeWordStatus(string[] excludeWords)
        {
            if (excludeWords != null)
            {
                this.lblExcludeWords.Text = PhoenixObjectUtils.GetExcludeWordDisplayText(excludeWords);
            }
            else
            {
                SelectedObject source = base.selectObject as SelectedObject;
                switch (source.SelectMode)
                {
                    case SourceMode.SingleMode:
                        this.lblExcludeWords.Text = PhoenixObjectUtils.GetExcludeWordDisplayText(excludeWords);
                        break;
                    case SourceMode.MultiMode:
                    case SourceMode.AllMode:
                        this.lblExcludeWords.Text = SR.Editor_MultiSelected_Value;
                        break;
                    case SourceMode.NoneMode:
                        this.lblExcludeWords.Text = SR.Editor_NoneSelected_Value;
                        break;
                    default:
                        break;
                }
            }
            // Tag is set in every case, including null, so the edit dialog always starts from the
            // list last passed here.
            this.lblEditExcludeKeywords.Tag = excludeWords;
        }
        #endregion
    }
}
