using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VeldaBex.Search.Presentation.Controls
{
	public class LoadingCircleDriver
	{
		private	Control			control = null;
		private MaskControl		cp	= null;

		public static LoadingCircleDriver GetLoadingCircle(Control c)
		{
			return new LoadingCircleDriver(c);
		}

		private LoadingCircleDriver(Control c)
		{
			control			= c;
			// Hooking Disposed frees the mask when the host control goes away, because the mask is
			// only a child of the host while loading is shown.
			control.Disposed+=new EventHandler(control_Disposed);

			cp				= new MaskControl();
		}

		private void control_Disposed(object sender,EventArgs e)
		{
			if(cp!=null)
			{
				cp.Dispose();
				cp=null;
			}
			if(control!=null)
			{
				// Unhooking and dropping references lets both objects be collected. After this
				// point the setters would throw, because cp is null.
				control.Disposed-=new EventHandler(control_Disposed);
				control=null;
			}
		}

		public void SetLoadingText(string loadingText)
		{
			cp.LoadingString=loadingText;
		}

		public void SetMaskColor(System.Drawing.Color maskColor)
		{
			cp.MaskColor=maskColor;
		}

		public void SetWaitType(MaskControl.LoadingWaitType waitType)
		{
			cp.WaitType	=	waitType;
		}

		public void SetCircleColor(System.Drawing.Color circleColor)
		{
			cp.CircleColor	=	circleColor;
		}

		public void SetStylePreset(MaskControl.StylePresets stylePresets)
		{
			cp.StylePreset	=	stylePresets;
		}

		public void ShowLoading()
		{
			// The host is disabled before the fill-docked mask is added and brought to the front,
			// so input is blocked underneath the overlay.
			control.Enabled=false;
			control.Controls.Add(cp);
			cp.Dock=System.Windows.Forms.DockStyle.Fill;

			cp.BringToFront();
			cp.ShowLoading();
		}

		public void HideLoading()
		{
			if(control!=null)
			{
				control.Enabled=true;
				if(cp!=null)
				{
					// The mask is removed but not disposed, so it can be shown again, and
					// control_Disposed still owns its disposal.
					control.Controls.Remove(cp);
				}
			}
		}
	}
}
