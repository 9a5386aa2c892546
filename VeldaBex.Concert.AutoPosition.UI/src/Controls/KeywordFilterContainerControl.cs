/*
 * Scrollable list of KeywordFilterControl rows held in an inner panel, with an add button kept
 * just below the last row. InitControl creates the button and subscribes to the shared
 * KeywordFilterManager.Instance, whose OperatorButtonClicked event removes the sending row. The
 * overload that takes filters also builds one row per PerformanceFilter. Row positions are
 * computed by hand from the panel's scroll offset, and CalculatePanelHeights restacks all rows at
 * 25 pixels each after an add or remove. GetFilterConditions collects the rows' filters in panel
 * order, and ValidateChildren rejects duplicate filter names and rows that fail their own
 * validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Search.Presentation.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// 过滤条件容器控件
    /// </summary>
    public class KeywordFilterContainerControl : SageUserControl
    {
        private SEMObjectType objectType;
        private SEMObjectDetailType parentType;
        private LoadingCircleDriver lcd;
        /// <summary>
        /// The add button; AddFilterControl places the next row at its Top, and the layout methods
        /// move it below the last row.
        /// </summary>
        private SimpleButton button;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel;

        /// <summary>
        /// 指标所属对象类型
        /// </summary>
        public SEMObjectDetailType ParentType
        {
            get { return parentType; }
            set { parentType = value; }
        }
 
        /// <summary>
        /// 构造函数
        /// </summary>
        public KeywordFilterContainerControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        public void InitControl(SEMObjectType objectType, SEMObjectDetailType parentType)
        {
            // InitControl must be called before rows are added, because the layout methods read
            // button.Top and the manager subscriptions are made here.
            lcd = LoadingCircleDriver.GetLoadingCircle(this);
            this.objectType = objectType;
            this.parentType = parentType;

            this.AddButton();

            // The manager is a shared instance, so these handlers stay attached until Dispose
            // removes them.
            KeywordFilterManager.Instance.OperatorButtonClicked += new EventHandler<ControlEventArgs>(Instance_OperatorButtonClicked);
            KeywordFilterManager.Instance.PropertyChanged += new EventHandler<ControlEventArgs>(Instance_PropertyChanged);
        }

        public void InitControl(SEMObjectType objectType, SEMObjectDetailType parentType, IEnumerable<FilterBase> filters)
        {
            this.InitControl(objectType, parentType);

            // Only PerformanceFilter entries get a row, and other filter types are skipped; a null
            // sequence builds no rows and skips the scroll.
            if (filters != null)
            {
                foreach (FilterBase filter in filters)
                {
                    if (filter is PerformanceFilter)
                    {
                        this.AddFilterControl(filter as PerformanceFilter);
                    }
                }

                // Scrolls the panel so the add button below the loaded rows is visible.
                panel.ScrollControlIntoView(button);
            }
        }

        /// <summary>
        /// 添加按钮控件
        /// </summary>
        private void AddButton()
        {
            button = new SimpleButton();
            button.Size = new Size(76, 23);
            // Uses the container's own Padding plus 4, the same left offset the rows use, so the
            // button and the rows line up.
            button.Left = Padding.Left + 4;
            button.Text = SR.KeywordSelection_Filter_AddButtonText;
            // Each click adds one empty row.
            button.Click += new EventHandler((object obj,EventArgs args) =>
            {
                this.AddEditorControl();
            });
            this.panel.Controls.Add(button);
        }

        /// <summary>
        /// 添加操作
        /// </summary>
        public void AddEditorControl()
        {
            KeywordFilterControl editor = new KeywordFilterControl();
            // Setting Parent to the container and then adding the row to panel.Controls leaves it
            // inside panel, since a control has one parent.
            editor.Parent = this;
            editor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            editor.Left = Padding.Left + 4;
            // Rows stretch across the panel's client width less its padding and a 4-pixel margin,
            // and the Right anchor keeps them stretched when the panel resizes.
            editor.Width = panel.ClientRectangle.Width - panel.Padding.Left - panel.Padding.Right - 4;
            // The row is added before GetTopPosition runs, so that method counts it as the last
            // row.
            this.panel.Controls.Add(editor);
            editor.Top = this.GetTopPosition();
            // Resets every row to 25 pixels and restacks them, fixing the new row's Top and moving
            // the button below it: with two rows already and no scrolling, the new row sits at 50
            // and the button at 79.
            this.CalculatePanelHeights();

            panel.ScrollControlIntoView(button);
        }

        /// <summary>
        /// 添加条件
        /// </summary>
        public void AddFilterControl(PerformanceFilter filter)
        {
            KeywordFilterControl editor = new KeywordFilterControl(filter);
            editor.Parent = this;
            editor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            editor.Left = Padding.Left + 4;
            editor.Width = panel.ClientRectangle.Width - panel.Padding.Left - panel.Padding.Right - 4;
            this.panel.Controls.Add(editor);
            // Rows loaded here take the button's current Top and push the button 29 pixels (4 plus
            // 25) lower: starting from the button's initial Top of 0, the first row goes to 0 and
            // the button to 29, then the second row goes to 29 and the button to 58.
            editor.Top = this.button.Top;
            this.button.Top = editor.Top + 4 + 25;
        }

        /// <summary>
        /// 属性改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_PropertyChanged(object sender, ControlEventArgs e)
        {
        }

        /// <summary>
        /// 删除某一条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_OperatorButtonClicked(object sender, ControlEventArgs e)
        {
            // The manager's event is shared, so sender is the row whose operator button was
            // clicked; a sender that is not a KeywordFilterControl becomes null and is ignored.
            KeywordFilterControl control = sender as KeywordFilterControl;
            RemoveEditorControl(control);
        }

        private void LoadConversionData()
        {
        }

        /// <summary>
        /// 移除某一条件行
        /// </summary>
        public void RemoveEditorControl(KeywordFilterControl control)
        {
            if (control != null)
            {
                // Removing the row and restacking closes the gap it left and moves the button up.
                this.panel.Controls.Remove(control);
                CalculatePanelHeights();
            }
        }

        /// <summary>
        /// 获取下一个控件的TOP坐标
        /// </summary>
        /// <returns></returns>
        private int GetTopPosition()
        {
            // Walks the rows in panel order; after the loop, top holds the offset of the last row,
            // which is the sum of the heights of all rows before it.
            int top = 0;
            int height = 0;

            foreach (Control control in panel.Controls)
            {
                if (control is KeywordFilterControl)
                {
                    top = height;
                    height = height + control.Height;
                }
            }

            // Positions inside a scrolled AutoScroll panel are relative to the visible area, so
            // the scroll offset is subtracted: when scrolled down by 40, a row at offset 50 gets
            // Top 10.
            return top - panel.VerticalScroll.Value;
        }

        /// <summary>
        /// 计算面板中所有KeywordFilterControls的高度
        /// </summary>
        private void CalculatePanelHeights()
        {
            int height = 0;
            foreach (Control control in panel.Controls)
            {
                if (control is KeywordFilterControl)
                {
                    // Same scroll adjustment as GetTopPosition; every row is forced to 25 pixels
                    // high, so the row at index n sits at 25 × n.
                    control.Top = height - panel.VerticalScroll.Value;
                    control.Height = 25;
                    height = height + control.Height;
                }
            }

            // The button goes 4 pixels under the last row: with three rows and no scrolling that
            // is 79, and with no rows it is 4.
            button.Top = height + 4 - panel.VerticalScroll.Value;
        }

        /// <summary>
        /// 设置添加按钮状态
        /// </summary>
        private void SetControlImageStatus()
        {
        }

        /// <summary>
        /// 获取过滤条件
        /// </summary>
        /// <returns></returns>
        public IEnumerable<FilterBase> GetFilterConditions()
        {
            // Rows contribute in panel order; the add button is also in panel.Controls and is left
            // out by the type check.
            List<FilterBase> filters = new List<FilterBase>();

            foreach (Control control in panel.Controls)
            {
                if (control is KeywordFilterControl)
                {
                    var filter = ((KeywordFilterControl)control).GetFilterConditions();
                    filters.AddRange(filter);
                }
            }

            return filters;
        }

        /// <summary>
        /// 验证是否有空值
        /// </summary>
        /// <returns></returns>
        public override bool ValidateChildren()
        {
            // Holds the filter names seen so far across all rows; the first name that repeats
            // fails validation.
            List<string> propertyNames = new List<string>();

            string errorMessage;
            foreach (Control control in panel.Controls)
            {
                if (control is KeywordFilterControl)
                {
                    KeywordFilterControl filterControl = control as KeywordFilterControl;
                    var filters = filterControl.GetFilterConditions();
                    if (filters != null)
                    {
                        foreach (FilterBase filter in filters)
                        {
                            // A row's names are checked before its own ValidateControl runs.
                            // Validation stops at the first failure, scrolls that row into view
                            // and shows one error message, and a repeat within a single row fails
                            // the same way.
                            if (propertyNames.Contains(filter.Name))
                            {
                                panel.ScrollControlIntoView(filterControl);
                                AutoPositionUIHelper.ShowErrorMessage(this, SR.KeywordSelection_Filter_ErrorMessage_MoreThanOne(filter.Name));

                                return false;
                            }

                            propertyNames.Add(filter.Name);
                        }
                    }

                    if (!filterControl.ValidateControl(out errorMessage))
                    {
                        panel.ScrollControlIntoView(filterControl);
                        AutoPositionUIHelper.ShowErrorMessage(this, errorMessage);

                        return false;
                    }
                }
            }

            // No rows, or rows with unique names that all validate, pass.
            return true;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing a freshly created delegate works because delegates compare equal by
                // target and method; this stops the shared manager from calling into a disposed
                // control.
                KeywordFilterManager.Instance.OperatorButtonClicked -= new EventHandler<ControlEventArgs>(Instance_OperatorButtonClicked);
                KeywordFilterManager.Instance.PropertyChanged -= new EventHandler<ControlEventArgs>(Instance_PropertyChanged);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(1, 1);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(589, 128);
            this.panel.TabIndex = 0;
            // 
            // KeywordFilterContainerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "AdvancedSearchConditionContainerControl";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(591, 130);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
