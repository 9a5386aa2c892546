/*
	*	文	件	名	：	TipComboBox.cs
	*	系统名称	：	广告搜索系统客户端 C# 版本
	*	模 块 名	：	Presentation
	*	版	本	号	：	1.1
	*	完 成 日	：	2008-05-16
	*	功能说明	：	下拉框项带提示框
*/
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// 下拉框项带提示类
    /// </summary>
    [ToolboxBitmap(typeof(ComboBox))]
    [ToolboxItem(true)]
    public class TipComboBox : ComboBox
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public TipComboBox() 
        {
            // One tooltip is shared by all items and is reused for each selected row.
            toolTip=new ToolTip();
			DrawMode = DrawMode.OwnerDrawFixed;
		}

        #endregion

        #region "私有变量"

        private bool isDropDown;
		private ToolTip toolTip;
	
        #endregion

        #region 属性ToolTip

        /// <summary>
        /// 提示对象 
        /// </summary>
        public ToolTip ToolTip
        {
            get { return toolTip; }
        }

        #endregion

        /// <summary>
        /// 绘制下拉项
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // draw a tooltip for the selected item while the list is dropped down
            if (e.Index == -1) { return;}
			e.DrawBackground();
			object	item = Items[e.Index];
			string toDisplay = item.ToString();
			// With DisplayMember set, the item must have a public property of that name with a
			// non-null value, or this throws.
			if (!string.IsNullOrEmpty(DisplayMember))
			{
				Type	itemType = item.GetType();
				System.Reflection.PropertyInfo p = itemType.GetProperty(DisplayMember);
				toDisplay = p.GetValue(item, null).ToString();
			}
			// Text is always black, whatever the selection state or fore colour.
			e.Graphics.DrawString(toDisplay, e.Font, Brushes.Black, e.Bounds);
			// The tooltip is only shown for the highlighted row while the list is open, at that
			// row's bottom-right corner.
			if (((e.State & DrawItemState.Selected) == DrawItemState.Selected) && isDropDown)
  			    toolTip.Show(toDisplay, this, e.Bounds.X + e.Bounds.Width , e.Bounds.Y + e.Bounds.Height);
  		
  			e.DrawFocusRectangle();
  			base.OnDrawItem(e);
        }

        /// <summary>
        /// 下拉框关闭时将调用此函数
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnDropDownClosed(System.EventArgs e)
        {
			// when	DropDown closed, set isDropDown to false, and hide the tooltip(if have one displayed)
			toolTip.Hide(this);
			// Clearing the flag stops later redraws from showing the tooltip again.
			isDropDown = false;
			base.OnDropDownClosed(e);
		}

        /// <summary>
        /// 下拉时将调用此函数
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnDropDown(System.EventArgs e)
        {
            //when DropDown opened, set isDropDown to true.
            isDropDown = true;
            // The flag is set before the base call so rows drawn when the list opens can show the
            // tooltip.
            base.OnDropDown(e);
        }
    }
}
