/*
 * Extends SageGridView with an overlay drawn after the normal grid paint. While IsLoading is true
 * it covers the area inside a one-pixel inset with a translucent white fill and centres the
 * loading text. Otherwise, a non-null ErrorMessage is centred over the grid. Setting IsLoading
 * repaints at once, but setting ErrorMessage does not, so a new message shows on the next paint.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Search.Presentation.Controls
{   
	public class LoadDataView : SageGridView
	{
		private bool isLoading;
		/// <summary>
		/// Shared by all instances: text is centred both ways, trimmed with an ellipsis and limited
		/// to whole lines.
		/// </summary>
		private static StringFormat stringFormat;

		static LoadDataView()
		{
			LoadDataView.stringFormat = new StringFormat();
			LoadDataView.stringFormat.Trimming = StringTrimming.EllipsisCharacter;
			LoadDataView.stringFormat.Alignment = StringAlignment.Center;
			LoadDataView.stringFormat.LineAlignment = StringAlignment.Center;
			LoadDataView.stringFormat.FormatFlags |= StringFormatFlags.LineLimit;		
		}

		[DefaultValue(false)]
		public bool IsLoading
		{
			get
			{
				return this.isLoading;
			}
			set
			{
				this.isLoading = value;
				this.Invalidate();
			}
		}

		public string ErrorMessage { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{			
			base.OnPaint(e);

			if (this.IsLoading)
			{
				Rectangle borders = new Rectangle(1, 1, this.Width - 2, this.Height - 2);
				GraphicsUtils.FillBackground(e.Graphics, 
					borders, Color.FromArgb(210, Color.White));
					
				GraphicsUtils.DrawString(e.Graphics, SR.LoadDataView_IsLoading, 
					this.DefaultCellStyle.Font, this.DefaultCellStyle.ForeColor, borders, stringFormat);
			}
			else if (this.ErrorMessage != null)
			{
				Rectangle borders = new Rectangle(1, 1, this.Width - 2, this.Height - 2);
				GraphicsUtils.DrawString(e.Graphics, this.ErrorMessage, this.DefaultCellStyle.Font, 
					this.DefaultCellStyle.ForeColor, borders, stringFormat);
			}
		}		
	}
}
