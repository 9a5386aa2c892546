using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Editors
{
    public class PhoenixEditorHost<T> : GenericEditorControlBase
        where T : Control, ISEMObjectEditor, new()
    {
        // Methods
        public PhoenixEditorHost()
        {
            // The editor is built once per host and kept for its lifetime; every override below
            // forwards to this same instance.
            this.EditorControl = new T();
            this.EditorControl.Dock = DockStyle.Fill;
            this.EditorControl.ObjectPropertyChanged += new ObjectPropertyChangedEventHandler(this.EditorControl_ObjectPropertyChanged);
            base.Controls.Add(this.EditorControl);
            // Copied after the control exists so the host can never be sized smaller than the
            // editor it wraps.
            base.MinimumSize = this.EditorControl.MinimumSize;
            this.RegisterAdvancedEditEvents();
            // Seeded with an empty selection so the editor never sees a null SelectedObject before
            // a source is assigned; OnSourceChanged keeps the same rule.
            this.EditorControl.SelectedObject = new SelectedObject();

        }

        /// <summary>
        /// Each bulk-edit capability is optional: an editor that lacks the interface simply gets no
        /// handler, and AdvanceEdit then throws NotSupportedException for that type.
        /// </summary>
        private void RegisterAdvancedEditEvents()
        {
            this.AttachTextAppendableEvent();
            this.AttachTextReplaceableEvent();
            this.AttachUrlChangeableEvent();
            this.AttachBidChangeableEvent();
        }

        private void AttachTextReplaceableEvent()
        {
            var textReplaceableControl = this.EditorControl as ITextReplaceable;
            if (textReplaceableControl == null)
            {
                return;
            }

            textReplaceableControl.TextReplaced += this.EditorControl_AdvancedEdited;
        }

        private void AttachTextAppendableEvent()
        {
            var textAppendableControl = this.EditorControl as ITextAppendable;
            if (textAppendableControl == null)
            {
                return;
            }

            textAppendableControl.TextAppended += this.EditorControl_AdvancedEdited;
        }

        private void AttachUrlChangeableEvent()
        {
            var urlChangeableControl = this.EditorControl as IUrlChangeable;
            if (urlChangeableControl == null)
            {
                return;
            }

            urlChangeableControl.UrlChanged += this.EditorControl_AdvancedEdited;
        }

        private void AttachBidChangeableEvent()
        {
            var bidChangeableControl = this.EditorControl as IBidChangeable;
            if (bidChangeableControl == null)
            {
                return;
            }

            bidChangeableControl.BidChanged += this.EditorControl_AdvancedEdited;
        }

        /// <summary>
        /// Shared handler for all four bulk-edit events, so append, replace, URL and bid edits
        /// reach the panel the same way.
        /// </summary>
        private void EditorControl_AdvancedEdited(object sender, AdvancedEditEventArgs e)
        {
            // An edit that touched no objects is dropped rather than sent on as an empty change.
            if (e.EffectedObjects.Any() == false)
            {
                return;
            }

            // CreateNew edits produce new objects, which go through the paste path instead of
            // changing properties on existing ones.
            if (e.CreateNew)
            {
                this.FirePasteAction(e.EffectedObjects);
            }
            else
            {
                this.SetProperty(this, e.EffectedObjects, e.PropertyName, e.CurrentValue, e.IsBatch);
            }
        }

        /// <summary>
        /// Single-property edits apply to the current source, so no object list is passed, unlike
        /// the bulk path above.
        /// </summary>
        private void EditorControl_ObjectPropertyChanged(object sender, ObjectPropertyChangedEventArgs e)
        {
            this.SetProperty(this, e.PropertyName, e.NewValue, e.IsBatch);
        }

        // Properties
        public T EditorControl { get; private set; }

        #region GenericEditorControlBase Members

        /// <summary>
        /// All three display modes are handled the same way here; the editor works out none, single
        /// or multiple selection from SelectedObject itself.
        /// </summary>
        protected override void SetNoneModeControlValue()
        {
            this.EditorControl.UpdateData();
        }

        protected override void SetSingleModeControlValue()
        {
            this.EditorControl.UpdateData();
        }

        protected override void SetMultipleModeControlValue()
        {
            this.EditorControl.UpdateData();
        }

        protected override void OnSourceChanged(EventArgs e)
        {
            // The base runs first so Source is current before it is handed to the editor.
            base.OnSourceChanged(e);
            this.EditorControl.SelectedObject = this.Source ?? new SelectedObject();
        }

        /// <summary>
        /// Runs on the editor's own thread and may show UI; the result comes back through the
        /// events wired in RegisterAdvancedEditEvents.
        /// </summary>
        public override void AdvanceEdit(AdvanceEditingType type)
        {
            switch (type)
            {
                case AdvanceEditingType.TextAppend:
                    var appendableControl = this.EditorControl as ITextAppendable;
                    if (appendableControl == null)
                    {
                        throw new NotSupportedException();
                    }
                    appendableControl.AppendText();
                    break;

                case AdvanceEditingType.TextReplace:
                    var replaceableControl = this.EditorControl as ITextReplaceable;
                    if (replaceableControl == null)
                    {
                        throw new NotSupportedException();
                    }
                    replaceableControl.ReplaceText();
                    break;

                case AdvanceEditingType.URLEdit:
                    var urlChangeableControl = this.EditorControl as IUrlChangeable;
                    if (urlChangeableControl == null)
                    {
                        throw new NotSupportedException();
                    }
                    urlChangeableControl.ChangeUrl();
                    break;

                case AdvanceEditingType.AdGroupBidEdit:
                    var bidChangeableControl = this.EditorControl as IBidChangeable;
                    if (bidChangeableControl == null)
                    {
                        throw new NotSupportedException();
                    }
                    bidChangeableControl.ChangeBid();
                    break;
                // KeywordBidEdit and AdGroupBidEdit both end in the same ChangeBid call.
                case AdvanceEditingType.KeywordBidEdit:
                    var keywordBidChangeableControl = this.EditorControl as IBidChangeable;
                    if (keywordBidChangeableControl == null)
                    {
                        throw new NotSupportedException();
                    }
                    keywordBidChangeableControl.ChangeBid();
                    break;
                default:
                    throw new InvalidEnumArgumentException("type", (int) type, typeof (AdvanceEditingType));
            }
        }

        #endregion
    }
}
