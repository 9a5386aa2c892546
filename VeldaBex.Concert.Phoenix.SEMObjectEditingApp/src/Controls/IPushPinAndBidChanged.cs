/*
 * Declares the contracts for bulk edits and the controls that run them. Each edit kind (bid
 * change, text append, text replace, URL change) pairs a method that starts the edit with an event
 * of AdvancedEditEventHandler. The config interfaces carry the parameters of a text replacement or
 * URL change. An external controller limits URL changes through an accepted UrlChangeType set and
 * a per-object match test. The remaining contracts cover a grid column filter popup and a region
 * target editor.
 */
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectEditing;
using System.Collections.Generic;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Editors;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    public interface IBidChangeable
    {
        void ChangeBid();
        event AdvancedEditEventHandler BidChanged;
    }

    public interface IAdvancedChangeUrlExternalController
    {
        /// <summary>
        /// A set of UrlChangeType bits, so one controller can accept several kinds of change at
        /// once.
        /// </summary>
        UrlChangeType AcceptableChangeType { get; }

        /// <summary>
        /// Decides from the object and the change config whether this controller's URL change
        /// applies to that object.
        /// </summary>
        bool IsObjectMatched(SEMObjectBase obj, IUrlChangeConfig config);
    }

    public interface ITextAppendable
    {
        void AppendText();
        event AdvancedEditEventHandler TextAppended;
    }

    public interface ITextReplaceable
    {
        void ReplaceText();
        event AdvancedEditEventHandler TextReplaced;
    }

    public interface IUrlChangeable
    {
        void ChangeUrl();
        event AdvancedEditEventHandler UrlChanged;
    }

    public interface IAdvancedEditable
    {
        event AdvancedEditEventHandler AdvancedEdited;
    }


    public interface ICustomColumnFilterPopup : System.IDisposable
    {
        System.Windows.Forms.Control EditingControl { get; }
        DevExpress.XtraGrid.Columns.GridColumn FilteringColumn { get; set; }

        event System.EventHandler Completed;
        /// <summary>
        /// Tells the owner whether the popup is to be disposed once it raises Completed.
        /// </summary>
        bool AutoDispose { get; }
    }

    public interface IReplaceTextConfig
    {
        string OriginalText { get; }
        string ReplaceText { get; }
        IEnumerable<string> PropertyNames { get; }
        bool MatchCase { get; }
        bool MatchWholeWord { get; }
        bool CreateNew { get; }
    }

    public interface IUrlChangeConfig
    {
        UrlChangeType ChangeType { get; }
        string ChangeText { get; }
        IEnumerable<string> Properties { get; }
    }

    public interface IRegionTargetEdit
    {
        void Initialize(object arg);

        bool Editable { get; }

        /// <summary>
        /// The selected regions as an array of integers, the same shape RegionTargetEdit uses for
        /// its Value.
        /// </summary>
        int[] Value { get; set; }
    }
}
