/*
 * Shows a preview object by letting DetailViewContentFactory pick a content type for it and
 * displaying a matching content control as the only child of this view. RefreshView creates at
 * most one control per content type, caches it and reuses it on later previews. The CurrentContent
 * property swaps children by clearing Controls, so the active content always fills the view alone.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VeldaBex.Hosting.TrackingObjectModel;

namespace VeldaBex.Concert.Conversions.Controls
{
    public partial class ConversionDetailView : DevExpress.XtraEditors.XtraUserControl, IDetailViewContentExtensionData
    {
        private TrackingConversionStepObject objPreview;
        /// <summary>
        /// Holds one content control per content type, created on first need and kept for the life
        /// of the view.
        /// </summary>
        private Dictionary<DetailViewContentTypes, DetailViewContentBase> cachedContent;

        public ConversionDetailView()
        {
            InitializeComponent();
            this.cachedContent = new Dictionary<DetailViewContentTypes, DetailViewContentBase>();
        }

        public TrackingConversionStepObject PreviewObject
        {
            get
            {
                return this.objPreview;
            }
            set
            {
                // Assigning an equal object skips the refresh, so call RefreshView directly to
                // redraw the same object.
                if (!object.Equals(this.objPreview, value))
                {
                    this.objPreview = value;
                    this.RefreshView();
                }
            }
        }

        public void RefreshView()
        {
            DetailViewContentTypes? contentType = DetailViewContentFactory.GetContentType(this.PreviewObject);
            DetailViewContentBase content = null;
            // A null content type leaves content null, which removes the current child below.
            if (contentType.HasValue && !this.cachedContent.TryGetValue(contentType.Value, out content))
            {
                content = DetailViewContentFactory.Factory(contentType.Value);
                content.ExtensionData = this;
                content.Dock = DockStyle.Fill;
                this.cachedContent.Add(contentType.Value, content);
                // Cached controls are registered in components so Dispose releases them, because
                // Controls.Clear only detaches them.
                if (this.components == null)
                {
                    this.components = new System.ComponentModel.Container();
                }
                this.components.Add(content);
            }
            this.CurrentContent = content;
            if (content != null)
            {
                content.PreviewingObject = this.PreviewObject;
            }
        }

        private DetailViewContentBase CurrentContent
        {
            get
            {
                // Only a DetailViewContentBase at index 0 counts; any other first child, such as
                // the designer's table layout, yields null.
                if (this.Controls.Count > 0)
                {
                    return this.Controls[0] as DetailViewContentBase;
                }
                return null;
            }
            set
            {
                if (this.CurrentContent != value)
                {
                    // Clearing also removes the table layout added by InitializeComponent.
                    this.Controls.Clear();
                    if (value != null)
                    {
                        this.Controls.Add(value);
                    }
                }
            }
        }

        public List<TrackingConversionObject> ConversionGroupList
        {
            get;
            set;
        }
    }
}
