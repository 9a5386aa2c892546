/*
 * Lays a MaskControl over a host control to show a loading indicator while the host is disabled.
 * The factory creates one driver with its own mask for the host. The setters pass their values to
 * that mask, ShowLoading docks the mask over the host, and HideLoading takes it off again. When
 * the host is disposed, the mask is disposed and both references are set to null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VeldaBex.Search.Presentation.Controls
{
	public class LoadingCircleDriver
	{
		private	Control			control = null;
		private MaskControl		mask	= null;

		public static LoadingCircleDriver GetLoadingCircle(Control c)
		{
			return new LoadingCircleDriver(c);
		}

		private LoadingCircleDriver(Control c)
		{
			control			= c;
			// Listening to the host's Disposed event ties the mask's lifetime to the host's.
			control.Disposed+=new EventHandler(control_Disposed);

			mask				= new MaskControl();
		}

		private void control_Disposed(object sender,EventArgs e)
		{
			if(mask!=null)
			{
				mask.Dispose();
				mask=null;
			}
			if(control!=null)
			{
				// Unhooking and dropping references lets both objects be collected. After this
				// point the setters would throw, because mask is null.
				control.Disposed-=new EventHandler(control_Disposed);
				control=null;
			}
		}

		public void SetLoadingText(string loadingText)
		{
			mask.LoadingString=loadingText;
		}

		public void SetMaskColor(System.Drawing.Color maskColor)
		{
			mask.MaskColor=maskColor;
		}

		public void SetWaitType(MaskControl.LoadingWaitType waitType)
		{
			mask.WaitType	=	waitType;
		}

		public void SetCircleColor(System.Drawing.Color circleColor)
		{
			mask.CircleColor	=	circleColor;
		}

		public void SetStylePreset(MaskControl.StylePresets stylePresets)
		{
			mask.StylePreset	=	stylePresets;
		}

		/// <summary>
		/// The host is disabled first so it takes no input. Fill docking and BringToFront make the
		/// mask cover every other child. After the host is disposed, control is null, so this must
		/// not be called then.
		/// </summary>
		public void ShowLoading()
		{
			control.Enabled=false;
			control.Controls.Add(mask);
			mask.Dock=System.Windows.Forms.DockStyle.Fill;

			mask.BringToFront();
			mask.ShowLoading();
		}

		/// <summary>
		/// After the host is disposed, control is null and this does nothing. Remove only takes the
		/// mask out of the host; it does not dispose it.
		/// </summary>
		public void HideLoading()
		{
			if(control!=null)
			{
				control.Enabled=true;
				if(mask!=null)
				{
					control.Controls.Remove(mask);
				}
			}
		}
	}
}
