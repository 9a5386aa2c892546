/*
 * Base user control that holds one tracking conversion step being previewed. It raises
 * PreviewingObjectChanged whenever that step is assigned. The handlers live in the control's
 * Events list, keyed by a static object, rather than in a delegate field.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils.Menu;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Permission;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Hosting.TrackingObjectModel;

namespace VeldaBex.Concert.Conversions.Controls
{
	public partial class DetailViewContentBase : DevExpress.XtraEditors.XtraUserControl
	{
		private TrackingConversionStepObject objPreview;

		public DetailViewContentBase()
		{
			InitializeComponent();
		}

		public IDetailViewContentExtensionData ExtensionData
		{
			get;
			set;
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TrackingConversionStepObject PreviewingObject
		{
			get
			{
				return this.objPreview;
			}

			set
			{
				// The event fires on every set, even when the same object or null is assigned
				// again, so handlers must cope with repeats and null.
				this.objPreview = value;
				this.OnPreviewingObjectChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// One shared key per type, used to store and find this event's handler delegate in Events.
		/// </summary>
		private static readonly object EventPreviewingObjectChanged = new object();

		/// <summary>
		/// Event raised when the PreviewingObject property is changed.
		/// </summary>
		[Description("Event raised when the PreviewingObject property is changed."), Category("Property Changed")]
		public event EventHandler PreviewingObjectChanged
		{
			add
			{
				this.Events.AddHandler(EventPreviewingObjectChanged, value);
			}

			remove
			{
				this.Events.RemoveHandler(EventPreviewingObjectChanged, value);
			}
		}

		protected virtual void OnPreviewingObjectChanged(System.EventArgs e)
		{
			// Events yields null when no handler has been added, so the null check lets the event
			// be raised with no subscribers.
			EventHandler temp = (EventHandler)this.Events[EventPreviewingObjectChanged];

			if (temp != null) {
				temp(this, e);
			}
		}
	}
}
