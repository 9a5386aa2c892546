/*
 * Keeps one editor control per key. Each editor is built on first request through a factory
 * delegate, and later requests return the cached instance. Creation raises CreatingEditor before
 * the editor is cached, and Dispose releases the event list and every cached editor. The derived
 * ImageComboBoxRelatedEditorProvider links the cache to an image combo box. Each change of the
 * combo box value fetches the editor for the new key and swaps it into a host container as the
 * active editor, and disposing the host disposes the provider.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace VeldaBex.Concert.Conversions.Controls
{
    /// <summary>
    /// Callers using the non-generic IEditorProvider reach the same cache through the explicit
    /// members at the end, which cast object keys to TKey.
    /// </summary>
    public class EditorProvider<TKey, TEditor> : IEditorProvider, IDisposable
        where TEditor : Control, IConversionEditor
    {

        /// <summary>
        /// Created editors by key, compared with the dictionary's default equality for TKey.
        /// </summary>
        private Dictionary<TKey, TEditor> dicEditor = null;
        private readonly Func<TKey, TEditor> funcCreateEditor = null;
        public EditorProvider(Func<TKey, TEditor> funcCreateEditor)
        {
            if (funcCreateEditor == null)
            {
                throw new ArgumentNullException("funcCreateEditor", "The method to create editor by id cannot be null.");
            }
            this.funcCreateEditor = funcCreateEditor;
            dicEditor = new Dictionary<TKey, TEditor>();
            Events = new EventHandlerList();
        }
        /// <summary>
        /// Holds the handlers of every event declared here and in the derived class, each stored
        /// under its own static key object.
        /// </summary>
        protected EventHandlerList Events { get; private set; }


        /// <summary>
        /// Builds a new editor on every call and raises CreatingEditor for it. Caching is left to
        /// GetEditor, and the method is virtual so derived providers can change how editors are
        /// created.
        /// </summary>
        public virtual TEditor CreateEditor(TKey id)
        {
            TEditor editor = funcCreateEditor(id);
            OnCreatingEditor(new ConversionEditorEventArgs(editor));
            return editor;
        }

        public Type IdentifierType
        {
            get { return typeof(TKey); }
        }

        /// <summary>
        /// Returns the cached editor for id, or creates, caches and returns one. The factory runs
        /// once per key, so asking for the same key again returns the same instance and its state.
        /// A null key makes the dictionary throw ArgumentNullException.
        /// </summary>
        public TEditor GetEditor(TKey id)
        {
            TEditor editor;
            if (!dicEditor.TryGetValue(id, out editor))
            {
                editor = CreateEditor(id);
                dicEditor.Add(id, editor);
            }
            return editor;
        }

        /// <summary>
        /// Disposes the event list first, then each non-null cached editor, and then empties the
        /// cache.
        /// </summary>
        public void Dispose()
        {
            Events.Dispose();
            foreach (var item in dicEditor)
            {
                var editor = item.Value;
                if (editor != null)
                {
                    editor.Dispose();
                }
            }
            dicEditor.Clear();
        }

        /// <summary>
        /// Returns a lazy sequence that reads the live dictionary only when enumerated, so adding
        /// an editor during enumeration throws InvalidOperationException.
        /// </summary>
        public IEnumerable<KeyValuePair<TKey, TEditor>> GetEnumerator()
        {
            return dicEditor.Select(p => new KeyValuePair<TKey, TEditor>(p.Key, p.Value));
        }



        public event ConversionEditorEventHandler CreatingEditor
        {
            add { Events.AddHandler(EventCreatingEditor, value); }
            remove { Events.RemoveHandler(EventCreatingEditor, value); }
        }
        private static readonly object EventCreatingEditor = new object();
        protected virtual void OnCreatingEditor(ConversionEditorEventArgs e)
        {
            ConversionEditorEventHandler handler = (ConversionEditorEventHandler)Events[EventCreatingEditor];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Casts the key to TKey, so a key of another type throws InvalidCastException.
        /// </summary>
        IConversionEditor IEditorProvider.GetEditor(object id)
        {
            return GetEditor((TKey)id);
        }
        IEnumerable<KeyValuePair<object, IConversionEditor>> IEditorProvider.GetEnumerator()
        {
            return GetEnumerator().Select(p => new KeyValuePair<object, IConversionEditor>(p.Key, p.Value));
        }
    }
    /// <summary>
    /// Editors here must derive from ConversionEditorBase, and the value of the related combo box
    /// is used as the key.
    /// </summary>
    public class ImageComboBoxRelatedEditorProvider<TKey, TEditor> : EditorProvider<TKey, TEditor>, IActivableEditorProvider
    where TEditor : ConversionEditorBase
    {
        public ImageComboBoxRelatedEditorProvider(DevExpress.XtraEditors.ImageComboBoxEdit relatedEdit, Control hostContainer, Func<TKey, TEditor> funcCreateEditor)
            : base(funcCreateEditor)
        {
            if (relatedEdit == null)
            {
                throw new ArgumentNullException("relatedEdit", "The related edit of the ImageComboBoxRelatedEditorProvider cannot be null.");
            }
            if (hostContainer == null)
            {
                throw new ArgumentNullException("hostContainer", "The host container of the managed editors cannot be null.");
            }
            RelatedEdit = relatedEdit;
            HostContainer = hostContainer;
            RelatedEdit.EditValueChanged += new EventHandler(RelatedEdit_EditValueChanged);
            // Subscribing to the host's Disposed event ties the provider's lifetime, and with it
            // every cached editor, to the host container.
            HostContainer.Disposed += new EventHandler(HostContainer_Disposed);
        }

        private TEditor activeEditor = null;

        void RelatedEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Each selection change looks up or creates the editor for the selected key and makes
            // it active. Picking a key seen before brings back its existing editor.
            TKey id = (TKey)RelatedEdit.EditValue;
            ActiveEditor = GetEditor(id);

        }
        void HostContainer_Disposed(object sender, EventArgs e)
        {
            Dispose();
        }

        public DevExpress.XtraEditors.ImageComboBoxEdit RelatedEdit { get; private set; }
        public Control HostContainer { get; private set; }

        public TEditor ActiveEditor
        {
            get { return activeEditor; }
            // Setting the same editor again does nothing. Otherwise the old editor is removed from
            // the host before EditorInactived fires, the new one is added before EditorActived
            // fires, and ActiveEditorChanged fires last, even when the new value is null.
            private set
            {
                if (activeEditor != value)
                {
                    if (activeEditor != null)
                    {
                        HostContainer.Controls.Remove(activeEditor);
                        OnEditorInactived(new ConversionEditorEventArgs(activeEditor));
                    }
                    activeEditor = value;
                    if (activeEditor != null)
                    {
                        HostContainer.Controls.Add(activeEditor);
                        OnEditorActived(new ConversionEditorEventArgs(activeEditor));
                    }
                    OnActiveEditorChanged(EventArgs.Empty);
                }
            }
        }

        public event EventHandler ActiveEditorChanged
        {
            add { Events.AddHandler(EventActiveEditorChanged, value); }
            remove { Events.RemoveHandler(EventActiveEditorChanged, value); }
        }
        private static readonly object EventActiveEditorChanged = new object();
        protected virtual void OnActiveEditorChanged(EventArgs e)
        {
            EventHandler handler = (EventHandler)Events[EventActiveEditorChanged];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event ConversionEditorEventHandler EditorInactived
        {
            add { Events.AddHandler(EventEditorInactived, value); }
            remove { Events.RemoveHandler(EventEditorInactived, value); }
        }
        private static readonly object EventEditorInactived = new object();
        protected virtual void OnEditorInactived(ConversionEditorEventArgs e)
        {
            ConversionEditorEventHandler handler = (ConversionEditorEventHandler)Events[EventEditorInactived];
            if (handler != null)
            {
                handler(this, e);
            }
        }


        public event ConversionEditorEventHandler EditorActived
        {
            add { Events.AddHandler(EventEditorActived, value); }
            remove { Events.RemoveHandler(EventEditorActived, value); }
        }
        private static readonly object EventEditorActived = new object();
        protected virtual void OnEditorActived(ConversionEditorEventArgs e)
        {
            ConversionEditorEventHandler handler = (ConversionEditorEventHandler)Events[EventEditorActived];
            if (handler != null)
            {
                handler(this, e);
            }
        }


        IConversionEditor IActivableEditorProvider.ActiveEditor
        {
            get { return ActiveEditor; }
        }
    }
    /// <summary>
    /// Event data naming the editor that was created, activated or deactivated.
    /// </summary>
    public class ConversionEditorEventArgs : EventArgs
    {
        public ConversionEditorEventArgs(IConversionEditor editor)
        {
            this.Editor = editor;
        }

        public IConversionEditor Editor { get; private set; }
    }
}
