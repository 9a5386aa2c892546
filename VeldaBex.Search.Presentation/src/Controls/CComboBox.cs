/*
	*	文	件	名	：	CComboBox.cs
	*	系统名称	：	广告搜索系统客户端 C# 版本
	*	模 块 名	：	Presentation
	*	版	本	号	：	1.1
	*	完 成 日	：	2008-05-16
	*	功能说明	：	ComboBox,可设置空文本
*/
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// ComboBox,可设置空文本
    /// </summary>
    public class CComboBox : ComboBox
    {
        #region  属性DefaultText

        private string defaultText;
        /// <summary>
		/// 默认文本值
		/// </summary>
        /// <value>The default text.</value>
		[Browsable(false)]
		[DefaultValue(null)]
		public string DefaultText
		{
			get	{ return defaultText; }
			set
			{
				defaultText = value;
				// Setting the text clears the selection so index -1 is drawn and the placeholder
				// shows; the old selection is lost.
				SelectedIndex = -1;
				Invalidate();
			}
		}
	
        #endregion

		public CComboBox()
		{  
			// Owner drawing is needed so OnDrawItem runs and can paint the placeholder when
			// nothing is selected.
			DrawMode = DrawMode.OwnerDrawFixed;
			defaultText = null;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{ 
			e.DrawBackground();
			e.DrawFocusRectangle();
			Rectangle r = e.Bounds;
			// Index -1 is the edit area with no selected item; with DefaultText null it stays
			// blank after the background is drawn.
			if (e.Index == -1)
			{
				if (DefaultText!= null)
				{
					e.Graphics.DrawString(DefaultText, e.Font, new SolidBrush(e.ForeColor), e.Bounds);
				}
			}
			else
			{
				// Items are drawn with ToString, so DisplayMember is not used here.
				e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), r.Left, r.Top);
			}
			base.OnDrawItem(e);
		}
    }

    /// <summary>
    /// 无下拉列表的Combox,只在Combox中显示选中项，不列出所有选中项
    /// </summary>
    class NoListCombox : CComboBox
    {
        /// <summary>
        /// NoListCombox构造函数
        /// </summary>
        public NoListCombox()
        {
            // The list is forced closed on creation and on every mouse press and release, so only
            // the selected item is ever shown.
            DroppedDown = false;
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="e">鼠标参数</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Base handling is skipped, so the mouse never opens the list.
            DroppedDown = false;
        }

        /// <summary>
        /// 鼠标弹起事件
        /// </summary>
        /// <param name="e">鼠标参数 </param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            DroppedDown = false;
        }
    }
}
