/*
 * Wraps an arbitrary control in a borderless ToolStrip dropdown popup. The popup takes the
 * control's size, keeps the hosted control pinned to that size on every resize, and disposes the
 * control along with itself. Show places the popup under a control or rectangle and moves it to
 * stay on the screen's working area. Subscribers to FireClosing are called when the popup starts
 * closing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VeldaBex.Concert.Design
{
    public class DropdownContainer : ToolStripDropDown
    {
        public Control Content { get; private set; }
        private ToolStripControlHost host;
        private IContainer components;        
     
        public DropdownContainer(Control content)
        {
            if (content == null)
            {
                throw new ArgumentNullException("content");
            }
         
            this.InitializeComponent();        
         
            this.Content = content;        
            this.AutoSize = false;
            this.DoubleBuffered = true;            
            this.ResizeRedraw = true;
         
            this.host = new ToolStripControlHost(content);
            // Zero padding and margins on both the popup and the host let the content fill the
            // popup edge to edge.
            this.Padding = this.Margin = host.Padding = host.Margin = Padding.Empty;
            this.Size = content.Size;
            this.TabStop = content.TabStop = true;            
            content.Location = Point.Empty;
         
            this.Items.Add(host);
        }
     
        public event Action FireClosing;
     
        public void Show(Control control)
        {
            this.Show(control, control.ClientRectangle);
        }

        public void Show(Control control, Rectangle area)
        {
            // The candidate point is the bottom-left corner of the area, in screen coordinates.
            Point point = control.PointToScreen(new Point(area.Left, area.Top + area.Height));
            Rectangle workingArea = Screen.FromControl(control).WorkingArea;
            if ((point.X + this.Size.Width) > (workingArea.Left + workingArea.Width))
            {
                // Shifted left to stay on screen: working area ending at 1920 with a popup 300
                // wide and x = 1800 gives x = 1620.
                point.X = (workingArea.Left + workingArea.Width) - this.Size.Width;
            }
            if ((point.Y + this.Size.Height) > (workingArea.Top + workingArea.Height))
            {
                // Flipped above the area: y = 900, popup 200 high and area 20 high gives 900 - 220
                // = 680, so its bottom meets the area's top.
                point.Y = point.Y - (this.Size.Height + area.Height);
            }
         
            // The base Show overload used here takes a point relative to the control, so the
            // screen point is converted back.
            point = control.PointToClient(point);
            base.Show(control, point, ToolStripDropDownDirection.BelowRight);
        }
     
        protected override void OnClosing(ToolStripDropDownClosingEventArgs e)
        {        
            base.OnClosing(e);
            // Copying the handler to a local before the null check keeps a handler removed in
            // between from causing a null call.
            Action handler = this.FireClosing;
            if (handler != null)
            {
                handler();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if (this.Content != null)
            {
                // Setting both minimum and maximum sizes to the popup size keeps the hosted
                // control from resizing away from it.
                this.Content.MinimumSize = this.Size;
                this.Content.MaximumSize = this.Size;
                this.Content.Size = this.Size;
                this.Content.Location = Point.Empty;
            }
            this.host.Size = this.Size;     
            base.OnSizeChanged(e);
        }
     
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                // The popup owns the content: Content is cleared before the control is disposed.
                if (this.Content != null)
                {
                    Control oldContent = this.Content;
                    this.Content = null;
                    oldContent.Dispose();
                }
            }
            base.Dispose(disposing);
        }
     
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
