using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Conversions.Providers;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Hosting;
using VeldaBex.Hosting.TrackingObjectModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace VeldaBex.Concert.Conversions.Controls
{
    public class ConversionEditorBase : XtraUserControl, IConversionEditor
    {
        private Dictionary<object, IEditorProvider> htProvider;

        private TrackingConversionStepObject editingConversion;
        private EditConversionStyles editingStyle;
        private TrackingConversionObject[] existingConversionGroups = new TrackingConversionObject[0];

        protected ConversionEditorBase()
        {
            // Runs before htProvider is assigned and calls the virtual FixedWidth and FixedHeight,
            // so a derived override here runs before the derived constructor body; it must not
            // depend on derived fields.
            ResizeByFixed();

            htProvider = new Dictionary<object, IEditorProvider>();
        }


        #region Implementation of the IConversionEditor

        /// <summary>
        /// Registers an editor provider with the specific key into the editor.
        /// </summary>
        /// <param name="key">The key of the editor provider to register with.</param>
        /// <param name="provider">The editor provider registered into the editor. Pass null if it doesn't support the specific key.</param>
        /// <exception cref="ArgumentNullException"><paramref name="key"/> is null.</exception>
        /// <exception cref="ArgumentException">The provider with the specific key has been registered.</exception>
        /// <seealso cref="GetEditorProvider(object)"/>
        /// <seealso cref="GetEditorProvider{T}(object)"/>
        /// <seealso cref="RemoveEditorProvider"/>
        public void RegisterEditorProvider(object key, IEditorProvider provider)
        {
            if (key == null)
                throw new ArgumentNullException("key", "The key of the provider to register cannot be null.");

            if (htProvider.ContainsKey(key))
                throw new ArgumentException("The provider with the specific key has been registered.", "key");

            // A null provider is accepted but never stored, so the key stays free and a later
            // registration with the same key does not throw.
            if (provider != null)
            {
                // Each editor a provider creates is given the current groups, style and step
                // before it is used, so it never starts out of step with this panel.
                provider.CreatingEditor += provider_CreatingEditor;

                // If the provider has implemented the interface IActivableEditorProvider too...
                IActivableEditorProvider ap = provider as IActivableEditorProvider;
                if (ap != null)
                {
                    // Because this container that contains the editor provider may have more than one sub-controls 
                    // and the editor provider may create more than one editor in creating, 
                    // the active editor triggers the ActiveEditorChanged event when it is changed on this container.
                    ap.ActiveEditorChanged += provider_ActiveEditorChanged;
                }

                // Keys are compared with the key's own Equals and GetHashCode.
                htProvider.Add(key, provider);
            }
        }

        /// <summary>
        /// Registers an editor provider with the specific key into the editor.
        /// </summary>
        /// <typeparam name="T">The editor provider type registered into the editor.</typeparam>
        /// <param name="key">The key of the editor provider to register with.</param>
        /// <param name="provider">The editor provider registered into the editor. Pass null if it doesn't support the specific key.</param>
        /// <exception cref="ArgumentNullException"><paramref name="key"/> is null.</exception>
        /// <exception cref="ArgumentException">The provider with the specific key has been registered.</exception>
        /// <seealso cref="GetEditorProvider(object)"/>
        /// <seealso cref="GetEditorProvider{T}(object)"/>
        /// <seealso cref="RemoveEditorProvider"/>
        public void RegisterEditorProvider<T>(object key, T provider) where T : IEditorProvider
        {
            RegisterEditorProvider(key, (IEditorProvider)provider);
        }

        /// <summary>
        /// Gets the registered editor provider with the specific key.
        /// </summary>
        /// <param name="key">The key of an registered editor provider.</param>
        /// <returns>The registered editor provider with the specific key. If there isn't any registered editor provider with the specific key, return null.</returns>
        /// <seealso cref="GetEditorProvider{T}"/>
        /// <seealso cref="RegisterEditorProvider(object,IEditorProvider)"/>
        /// <seealso cref="RegisterEditorProvider{T}(object,T)"/>
        /// <seealso cref="RemoveEditorProvider"/>
        public IEditorProvider GetEditorProvider(object key)
        {
            if (key == null)
                throw new ArgumentNullException("key", "The key of an editor provider cannot be null.");

            if (htProvider.ContainsKey(key))
                return htProvider[key];
            else
                return null;
        }

        /// <summary>
        /// Gets the registered editor provider with the specific key.
        /// </summary>
        /// <param name="key">The key of an registered editor provider.</param>
        /// <returns>The registered editor provider with the specific key. If there isn't any registered editor provider with the specific key, return null.</returns>
        /// <seealso cref="GetEditorProvider"/>
        /// <seealso cref="RegisterEditorProvider(object,IEditorProvider)"/>
        /// <seealso cref="RegisterEditorProvider{T}(object,T)"/>
        /// <seealso cref="RemoveEditorProvider"/>
        public T GetEditorProvider<T>(object key) where T : IEditorProvider
        {
            IEditorProvider ep = GetEditorProvider(key);
            // A null result also fails this test, so a missing key throws just as a wrong type
            // does, instead of returning null.
            if (ep is T)
                return (T)ep;
            throw new InvalidProgramException(string.Format("The registered editor provider with the specific key is not the {0}.", typeof(T).FullName));
        }

        /// <summary>
        /// Removes the registered editor provider with the specific key.
        /// </summary>
        /// <param name="key">The key of the editor provider going to be removed.</param>
        /// <seealso cref="GetEditorProvider(object)"/>
        /// <seealso cref="GetEditorProvider{T}(object)"/>
        /// <seealso cref="RegisterEditorProvider(object,IEditorProvider)"/>
        /// <seealso cref="RegisterEditorProvider{T}(object,T)"/>
        public void RemoveEditorProvider(object key)
        {
            // A null key is ignored here instead of throwing as it does in Register and Get. An
            // unknown key is also ignored.
            if (key != null)
            {
                IEditorProvider ep = GetEditorProvider(key);
                if (ep != null)
                {
                    // Unhooks both events so that a removed provider no longer pushes data into
                    // its editors.
                    ep.CreatingEditor -= provider_CreatingEditor;

                    // If the provider has implemented the interface IActivableEditorProvider too...
                    IActivableEditorProvider aep = ep as IActivableEditorProvider;
                    if (aep != null)
                    {
                        aep.ActiveEditorChanged -= provider_ActiveEditorChanged;
                    }
                }

                htProvider.Remove(key);
            }
        }

        private void provider_CreatingEditor(object sender, ConversionEditorEventArgs e)
        {
            SyncDataToChildEditor(e.Editor);
        }

        /// <summary>
        /// Only the newly active editor is synced. Editors that are inactive are brought up to date
        /// when they become active.
        /// </summary>
        private void provider_ActiveEditorChanged(object sender, EventArgs e)
        {
            IActivableEditorProvider ap = sender as IActivableEditorProvider;
            if (ap != null)
            {
                SyncDataToChildEditor(ap.ActiveEditor);
            }
        }

        private void SyncDataToChildEditor(IConversionEditor editor)
        {
            if (editor != null)
            {
                // Groups and style are set before the step, because a child reacting to the new
                // step may already need them.
                editor.ExistingConversionGroups = ExistingConversionGroups;

                editor.EditingStyle = EditingStyle;
                editor.EditingConversion = EditingConversion;
            }
        }

        #endregion



        #region Overrides
        /// <summary>
        /// Zero means no fixed width. Derived editors override this with a positive value to pin
        /// the width through ResizeByFixed.
        /// </summary>
        [Browsable(false)]
        public virtual int FixedWidth
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Zero means no fixed height. Derived editors override this with a positive value to pin
        /// the height through ResizeByFixed.
        /// </summary>
        [Browsable(false)]
        public virtual int FixedHeight
        {
            get
            {
                return 0;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Enforces FixedWidth and FixedHeight on every resize. When the size had to be
            // corrected, the base call is skipped because the nested resize from ResizeByFixed has
            // already raised SizeChanged for the corrected size.
            if (!ResizeByFixed())
                base.OnSizeChanged(e);
        }
        #endregion

        #region IConversionEditor



        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TrackingConversionStepObject EditingConversion
        {
            get { return editingConversion; }
            set
            {
                // Compared by reference, so reassigning the same object does not reload, while a
                // different but equal object does.
                if (!ReferenceEquals(editingConversion, value))
                {
                    editingConversion = value;
                    OnEditingConversionChanged(EventArgs.Empty);
                }
            }
        }

        private static readonly object EventEditingConversionChanged = new object();

        /// <summary>
        /// Event raised when the EditingConversion property is changed.
        /// </summary>
        [Description("Event raised when the EditingConversion property is changed.")]
        [Category("Property Changed")]
        public event EventHandler EditingConversionChanged
        {
            add { Events.AddHandler(EventEditingConversionChanged, value); }
            remove { Events.RemoveHandler(EventEditingConversionChanged, value); }
        }

        protected virtual void OnEditingConversionChanged(EventArgs e)
        {
            // Fields are reloaded before handlers and active sub-editors see the new step. The
            // sub-editors also reload themselves when their own step is set in the loop below.
            DownloadData();

            EventHandler eh = Events[EventEditingConversionChanged] as EventHandler;
            if (eh != null)
                eh(this, e);

            // Only the active editor of an activable provider is updated. Plain providers' editors
            // get data only when they are created.
            foreach (IEditorProvider ep in htProvider.Values)
            {
                IActivableEditorProvider aep = ep as IActivableEditorProvider; // The container for editors
                if (aep != null)
                {
                    IConversionEditor editor = aep.ActiveEditor; // The editor is child control of the editor container
                    if (editor != null)
                    {
                        editor.EditingConversion = EditingConversion;
                    }
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TrackingConversionObject[] ExistingConversionGroups
        {
            get { return existingConversionGroups; }
            set
            {
                // Null is stored as an empty array, so the getter never returns null.
                TrackingConversionObject[] varValue = value ?? new TrackingConversionObject[0];

                // The reference test means that handing in the same array after changing its
                // contents raises nothing.
                if (existingConversionGroups != varValue)
                {
                    // Swapping one empty array for another is not reported as a change. This holds
                    // whether the null came in or the array was empty.
                    if ((existingConversionGroups.Length > 0 || varValue.Length > 0))
                    {
                        existingConversionGroups = varValue;
                        OnExistingConversionGroupsChanged(EventArgs.Empty);
                    }
                }
            }
        }

        private static readonly object EventExistingConversionGroupsChanged = new object();

        /// <summary>
        /// Event raised when the existingConversionGroups property is changed.
        /// </summary>
        [Description("Event raised when the ExistingConversionGroups property is changed.")]
        [Category("Property Changed")]
        public event EventHandler ExistingConversionGroupsChanged
        {
            add { Events.AddHandler(EventExistingConversionGroupsChanged, value); }
            remove { Events.RemoveHandler(EventExistingConversionGroupsChanged, value); }
        }

        protected virtual void OnExistingConversionGroupsChanged(EventArgs e)
        {
            EventHandler eh = Events[EventExistingConversionGroupsChanged] as EventHandler;
            if (eh != null)
                eh(this, e);

            foreach (IEditorProvider ep in htProvider.Values)
            {
                IActivableEditorProvider aep = ep as IActivableEditorProvider; // The container for editors
                if (aep != null)
                {
                    IConversionEditor editor = aep.ActiveEditor; // The editor is child control of the editor container
                    if (editor != null)
                    {
                        editor.ExistingConversionGroups = ExistingConversionGroups;
                    }
                }
            }
        }



        [Category("Behavior")]
        [Description("Indicates the editing style of the editor.")]
        [DefaultValue(typeof(EditConversionStyles), "New")]
        public EditConversionStyles EditingStyle
        {
            get { return editingStyle; }
            set
            {
                // Values outside the enum are rejected even when they would equal the current
                // style.
                if (Enum.IsDefined(typeof(EditConversionStyles), value))
                {
                    // If the value of the editing style has changed, the editor shows with the new style.
                    if (editingStyle != value)
                    {
                        editingStyle = value;
                        OnEditingStyleChanged(EventArgs.Empty);
                    }
                }
                else
                    throw new InvalidEnumArgumentException("EditingStyle", (int)value, typeof(EditConversionStyles));
            }
        }

        private static readonly object EventEditingStyleChanged = new object();

        /// <summary>
        /// Event raised when the EditingStyle property is changed.
        /// </summary>
        [Category("Property Changed")]
        [Description("Event raised when the EditingStyle property is changed.")]
        public event EventHandler EditingStyleChanged
        {
            add { Events.AddHandler(EventEditingStyleChanged, value); }
            remove { Events.RemoveHandler(EventEditingStyleChanged, value); }
        }

        protected virtual void OnEditingStyleChanged(EventArgs e)
        {
            EventHandler eh = Events[EventEditingStyleChanged] as EventHandler;
            if (eh != null)
                eh(this, e);

            foreach (IEditorProvider ep in htProvider.Values)
            {
                IActivableEditorProvider aep = ep as IActivableEditorProvider; // The container for editors
                if (aep != null)
                {
                    IConversionEditor editor = aep.ActiveEditor; // The editor is child control of the editor container
                    if (editor != null)
                    {
                        editor.EditingStyle = EditingStyle;
                    }
                }
            }
        }

        /// <summary>
        /// Saves through each provider's active editor only. Inactive editors and providers that
        /// are not activable are not saved.
        /// </summary>
        public virtual void UploadData()
        {
            foreach (IEditorProvider ep in htProvider.Values)
            {
                IActivableEditorProvider aep = ep as IActivableEditorProvider;
                if (aep != null)
                {
                    IConversionEditor editor = aep.ActiveEditor;
                    if (editor != null)
                    {
                        editor.UploadData();
                    }
                }
            }
        }

        public virtual void DownloadData()
        {
            foreach (IEditorProvider ep in htProvider.Values)
            {
                IActivableEditorProvider aep = ep as IActivableEditorProvider;
                if (aep != null)
                {
                    IConversionEditor editor = aep.ActiveEditor;
                    if (editor != null)
                    {
                        editor.DownloadData();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first non-null message, in the dictionary's enumeration order, or null when
        /// every active editor passes or no active editor is found.
        /// </summary>
        public virtual string GetErrorMessage()
        {
            string strMessage = null;

            foreach (IEditorProvider ep in htProvider.Values)
            {
                IActivableEditorProvider aep = ep as IActivableEditorProvider;
                if (aep != null)
                {
                    IConversionEditor editor = aep.ActiveEditor;
                    if (editor != null)
                    {
                        strMessage = editor.GetErrorMessage();
                        if (strMessage != null)
                            break;
                    }
                }
            }

            return strMessage;
        }

        private static readonly object EventEditValueChanged = new object();

        /// <summary>
        /// Event raised when the edit value is changed.
        /// </summary>
        [Category("Property Changed")]
        [Description("Event raised when the edit value is changed.")]
        public event EventHandler EditValueChanged
        {
            add { Events.AddHandler(EventEditValueChanged, value); }
            remove { Events.RemoveHandler(EventEditValueChanged, value); }
        }

        /// <summary>
        /// Nothing in this class raises this event; derived editors call this method when their
        /// value changes.
        /// </summary>
        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EventHandler eh = Events[EventEditValueChanged] as EventHandler;
            if (eh != null)
                eh(this, e);
        }
        #endregion Properties

        /// <summary>
        /// Clamps only the dimensions whose fixed value is positive. A value of 0 or less leaves
        /// that dimension free, as the base properties do. For example, FixedWidth 300 with
        /// FixedHeight 0 turns 250x120 into 300x120 and returns true.
        /// </summary>
        private bool ResizeByFixed()
        {
            bool isResized = false;
            int fixedWidth = FixedWidth;
            int fixedHeight = FixedHeight;
            Size sz = Size;
            if (fixedWidth > 0 && sz.Width != fixedWidth)
            {
                sz.Width = fixedWidth;
                isResized = true;
            }
            if (fixedHeight > 0 && sz.Height != fixedHeight)
            {
                sz.Height = fixedHeight;
                isResized = true;
            }
            // Assigning Size always, even when unchanged, is why OnSizeChanged must not call the
            // base when this returns true: the assignment raises a nested OnSizeChanged that then
            // sees the fixed size, returns false and raises SizeChanged once for the corrected
            // size.
            this.Size = sz;
            return isResized;
        }

        #region IConversionEditor Members

        /// <summary>
        /// Explicit implementation that maps the interface's Size onto the control's Size, so
        /// setting it goes through the fixed-size rule in OnSizeChanged.
        /// </summary>
        Size IConversionEditor.Size
        {
            get
            {
                return Size;
            }
            set
            {
                Size = value;
            }
        }

        /// <summary>
        /// Forwards to the control's own SizeChanged, so subscribers through the interface see only
        /// the sizes that passed ResizeByFixed.
        /// </summary>
        event EventHandler IConversionEditor.SizeChanged
        {
            add
            {
                SizeChanged += value;
            }
            remove
            {
                SizeChanged -= value;
            }
        }

        #endregion
    }
}
