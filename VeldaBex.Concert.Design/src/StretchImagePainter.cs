/*
 * Draws an image stretched to fill a rectangle while keeping its margins unscaled, by splitting
 * both the image and the target into nine regions, one for each ContentAlignment value. Corners
 * keep the margin size, edge regions stretch along one axis and the middle stretches along both.
 * The same margin, in pixels, cuts both the image and the target.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using ContentAlignment = System.Drawing.ContentAlignment;
using System.ComponentModel;

namespace VeldaBex.Concert.Design {
	public static class StretchImagePainter {
		public static void DrawStretchImagePainter(Graphics grfx, Rectangle bounds, Image image, Padding contentMargin) {
			if(grfx != null && image != null) {
				Rectangle imageBounds = new Rectangle(Point.Empty, image.Size);
				// Each alignment maps one image region to the matching target region; nothing is
				// drawn when the graphics or image is null.
				foreach(ContentAlignment align in Enum.GetValues(typeof(ContentAlignment)))
					grfx.DrawImage(image, 
						GetContentRect(bounds, contentMargin, align),
						GetContentRect(imageBounds, contentMargin, align),
						GraphicsUnit.Pixel
					);
			}
		}

		/// <summary>
		/// Splits a ContentAlignment into its horizontal and vertical parts; any value other than
		/// the nine named ones throws.
		/// </summary>
		private static Rectangle GetContentRect(Rectangle bounds, Padding margin, ContentAlignment align) {
			VerticalAlignment vertical;
			HorizontalAlign horizon;
			switch(align) {
				case ContentAlignment.TopLeft:
					vertical = VerticalAlignment.Top;
					horizon = HorizontalAlign.Left;
					break;
				case ContentAlignment.TopCenter:
					vertical = VerticalAlignment.Top;
					horizon = HorizontalAlign.Center;
					break;
				case ContentAlignment.TopRight:
					vertical = VerticalAlignment.Top;
					horizon = HorizontalAlign.Right;
					break;
				case ContentAlignment.MiddleLeft:
					vertical = VerticalAlignment.Center;
					horizon = HorizontalAlign.Left;
					break;
				case ContentAlignment.MiddleCenter:
					vertical = VerticalAlignment.Center;
					horizon = HorizontalAlign.Center;
					break;
				case ContentAlignment.MiddleRight:
					vertical = VerticalAlignment.Center;
					horizon = HorizontalAlign.Right;
					break;
				case ContentAlignment.BottomLeft:
					vertical = VerticalAlignment.Bottom;
					horizon = HorizontalAlign.Left;
					break;
				case ContentAlignment.BottomCenter:
					vertical = VerticalAlignment.Bottom;
					horizon = HorizontalAlign.Center;
					break;
				case ContentAlignment.BottomRight:
					vertical = VerticalAlignment.Bottom;
					horizon = HorizontalAlign.Right;
					break;
				default:
					throw new InvalidEnumArgumentException("align", (int) align, typeof(ContentAlignment));
			}
			return GetContentRect(bounds, margin, horizon, vertical);
		}

		/// <summary>
		/// Example: bounds (0,0,100,40) and margin 10 on every side give Left (0,?,10,?), Center
		/// (10,?,80,?) and Right (90,?,10,?); with a 30x30 image, the Center source width is
		/// 30-20=10, so 10 pixels are stretched to 80.
		/// </summary>
		private static Rectangle GetContentRect(Rectangle bounds, Padding margin, HorizontalAlign horizontalAlign, VerticalAlignment verticalAlign) {
			int x, y, width, height;
			switch(horizontalAlign) {
				case HorizontalAlign.Left:
				x = bounds.Left;
				width = margin.Left;
				break;
				case HorizontalAlign.Center:
				x = bounds.Left + margin.Left;
				width = bounds.Width - margin.Horizontal;
				break;
				case HorizontalAlign.Right:
				x = bounds.Right - margin.Right;
				width = margin.Right;
				break;
				default:
				throw new InvalidEnumArgumentException("horizontalAlign", (int) horizontalAlign, typeof(HorizontalAlign));
			}

			switch(verticalAlign) {
				case VerticalAlignment.Top:
				y = bounds.Top;
				height = margin.Top;
				break;
				case VerticalAlignment.Center:
				y = bounds.Top + margin.Top;
				height = bounds.Height - margin.Vertical;
				break;
				case VerticalAlignment.Bottom:
				y = bounds.Bottom - margin.Bottom;
				height = margin.Bottom;
				break;
				default:
				throw new InvalidEnumArgumentException("verticalAlign", (int) verticalAlign, typeof(VerticalAlignment));
			}
			return new Rectangle(x, y, width, height);
		}
	}
}
