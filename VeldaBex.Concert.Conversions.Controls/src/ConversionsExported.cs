/*
 * Defines the contracts that conversion editors and their hosts share. An editor exposes its size,
 * the existing conversion groups, the step being edited and a New/Edit style, each paired with a
 * change event, and raises EditValueChanged when its input changes. Providers look up editors by
 * identifier and raise CreatingEditor. Activable providers also track a single active editor and
 * report activation changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VeldaBex.Hosting.TrackingObjectModel;
using System.Windows.Forms;

namespace VeldaBex.Concert.Conversions.Controls
{
    public delegate void ConversionEditorEventHandler(object sender, ConversionEditorEventArgs e);

    public interface IConversionEditor
    {
        Size Size { get; set; }
        event EventHandler SizeChanged;

        TrackingConversionObject[] ExistingConversionGroups { get; set; }
        event EventHandler ExistingConversionGroupsChanged;

        TrackingConversionStepObject EditingConversion { get; set; }
        event EventHandler EditingConversionChanged;

        void UploadData();
        void DownloadData();

        string GetErrorMessage();

        EditConversionStyles EditingStyle { get; set; }
        event EventHandler EditingStyleChanged;

        event EventHandler EditValueChanged;
    }

    /// <summary>
    /// Same members as EditConversionStyles but a separate type, so converting between them needs
    /// an explicit cast.
    /// </summary>
    public enum EditConversionGroupStyles
    {
        New,
        Edit,
    }

    public enum EditConversionStyles
    {
        New,
        Edit,
    }


    public interface IEditorProvider
    {
        /// <summary>
        /// The runtime type expected for the id argument of GetEditor.
        /// </summary>
        Type IdentifierType { get; }

        IConversionEditor GetEditor(Object id);

        event ConversionEditorEventHandler CreatingEditor;

        /// <summary>
        /// Despite its name, this returns an enumerable of identifier–editor pairs, so callers
        /// iterate it with foreach.
        /// </summary>
        IEnumerable<KeyValuePair<Object, IConversionEditor>> GetEnumerator();
    }

    public interface IActivableEditorProvider : IEditorProvider
    {
        IConversionEditor ActiveEditor { get; }
        event EventHandler ActiveEditorChanged;

        event ConversionEditorEventHandler EditorActived;
        event ConversionEditorEventHandler EditorInactived;

    }

    public enum DetailViewContentTypes
    {
        /// <summary>
        /// Explicit values fix the integer mapping, so reordering members leaves casts from stored
        /// integers unchanged.
        /// </summary>
        AFS=0,
        Complex=1
    }

    public interface IDetailViewContentExtensionData
    {
        List<TrackingConversionObject> ConversionGroupList { get; }
    }

}
