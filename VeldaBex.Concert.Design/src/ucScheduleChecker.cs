/*
 * Provides a 7-by-24 week/hour grid in which each cell holds 0 or 1 and is painted in the selected
 * or unselected colour. Day checkboxes sit beside the rows, hour checkboxes sit above the columns,
 * and link labels apply preset selections; clicks and drags on the grid toggle or fill rectangles
 * of cells. On Load, a BaseSchedule list is copied into a DataTable that the grid displays, and
 * GetSechedules reads the grid back into a new list. Each edit path ends, at the latest on mouse
 * release, in checkAllCells, which re-syncs the checkboxes from cell totals and updates
 * HasCellChecked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace VeldaBex.Concert.Design
{
    public partial class ucScheduleChecker : UserControl
    {
        public ucScheduleChecker()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The list is only read into the grid during Load, so it has to be supplied here or
        /// through SetSchedules before the control is first shown.
        /// </summary>
        public ucScheduleChecker(List<BaseSchedule> schedule)
            : this()
        {
            schedules = schedule;
        }

        #region 变量、属性

        /// <summary>
        /// Has 7 rows (Monday to Sunday) and 24 hour columns; cells are "0" or "1".
        /// </summary>
        private DataTable dt = new DataTable();                     //表示“星期数据”的数据表（包含的原始数据）

        /// <summary>
        /// Holds the 7 day boxes with Tag 0 to 6 first, then the 24 hour boxes with Tag 100 to 123;
        /// handlers decide row or column from the Tag.
        /// </summary>
        private List<CheckEdit> checkEdits = new List<CheckEdit>(); //“选中”模块的CheckEdit数组

        /// <summary>
        /// The same list instance is cleared and refilled on every GetSechedules call.
        /// </summary>
        private List<BaseSchedule> scheduleResult = new List<BaseSchedule>(); // 用来返回结果的List<Schedule>

        private Dictionary<int, string> int2week = new Dictionary<int, string>();   //（字典）标记星期一~天的中文字

        private List<BaseSchedule> schedules = new List<BaseSchedule>();  //包含用于填充dt的数据的List<Schedule>

        /// <summary>
        /// Each Point stores the grid row in X and the column in Y, not screen coordinates; it
        /// lists the cells the current drag has already changed.
        /// </summary>
        private List<Point> mouseMovePoints = new List<Point>();    //记录每次鼠标滑过的Point

        /// <summary>
        /// Set only by a left-button press and cleared only by a left-button release; MouseMove
        /// does nothing while it is false.
        /// </summary>
        private bool isMouseDown;

        private GridHitInfo infodown;                               //表示鼠标按下时的GridHitInfo

        private GridHitInfo infoup;                                 //表示鼠标松开时的GridHitInfo

        /// <summary>
        /// true: a drag flips every cell it covers; false: a drag sets covered cells to 1, and
        /// cells the rectangle leaves are set to 0.
        /// </summary>
        private bool isSelectionInverse = true;

        private Color selectedColor = Color.FromArgb(129, 177, 61);

        private Color unselectedColor = Color.FromArgb(204, 204, 204);

        /// <summary>
        /// Used only to detect that the pointer entered a different cell, so MouseMoveCheck runs
        /// once per cell change rather than on every pixel of movement.
        /// </summary>
        private GridHitInfo oldGridHitInfo = null;                  //鼠标移动前所在的info

        private GridHitInfo newGridHitInfo = null;                  //鼠标移动后所在的info

        /// <summary>
        /// Starts true, so the event fires on the first check only if no cell is set.
        /// </summary>
        private bool _hasCellChecked = true;

        /// <summary>
        /// Width at the last repositioning of the hour boxes; -1 until Load records the real width.
        /// </summary>
        private int gridControlOldWith = -1;

        private int gridControlNewWith = -1;

        /// <summary>
        /// 用来标记框选模式：true-框选范围内值反选， false-框选范围内全部选中
        /// </summary>
        [Browsable(true)]
        [Category("框选模式及颜色")]
        [Description("用来标记框选模式：true-框选范围内值反选， false-框选范围内全部选中")]
        public bool IsSelectionInverse
        {
            get { return isSelectionInverse; }
            set { isSelectionInverse = value; }
        }

        /// <summary>
        /// 设置选中后的颜色
        /// </summary>
        [Editor("System.ComponentModel.Design.ColorEditor,System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [Category("框选模式及颜色")]
        [Description("设置选中后的颜色")]
        [Browsable(true)]
        public Color SelectedColor
        {
            get { return selectedColor; }
            set
            {
                // Refresh repaints the grid so gridView_CustomDrawCell picks up the new colour;
                // the legend swatch is updated along with it.
                this.selectedColor = value;
                this.labelCheckColor.BackColor = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 设计未选中的颜色
        /// </summary>
        [Browsable(true)]
        [Category("框选模式及颜色")]
        [Editor("System.ComponentModel.Design.ColorEditor,System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [Description("设计未选中的颜色")]
        public Color UnSelectedColor
        {
            get { return unselectedColor; }
            set
            {
                this.unselectedColor = value;
                this.labelUnCheckColor.BackColor = value;
                this.Refresh();
            }
        }

       

        /// <summary>
        /// Read-only to callers; updated at the end of every checkAllCells pass.
        /// </summary>
        public bool HasCellChecked
        {
            get 
            {
                return _hasCellChecked;
            }
            private set
            {
                // The event fires only when the value actually changes, so repeated checks with
                // the same result stay silent.
                if (this._hasCellChecked != value)
                {
                    this._hasCellChecked = value;
                    if (HasCellCheckedStateChanged != null)
                    {
                        HasCellCheckedStateChanged(value);
                    }
                }
            }
        }

        /// <summary>
        /// 在未框选和有选中状态转换时触发
        /// </summary>
        [Browsable(true)]
        [Description("在未框选和有选中状态转换时触发")]
        public event Action<bool> HasCellCheckedStateChanged;

        #endregion


        #region Event Handlers

        private void ucScheduleChecker_Load(object sender, EventArgs e)
        {
            // The table must be filled before it is bound, and bound before checkAllCells, which
            // reads values through gridView.
            InitDataTable(schedules);   //初始化数据表（表示“星期数据”的数据表包含的原始数据）

            gridControl.DataSource = dt;

            // Must run before InitCheckEdits, which takes the day box captions from this
            // dictionary.
            InitInt2Week();

            InitCheckEdits();

            gridControlOldWith = gridControl.Width;

            // Brings the checkboxes in line with the loaded data, e.g. a day loaded with all 24
            // hours set shows its day box checked.
            checkAllCells();

            labelCheckColor.BackColor = selectedColor;
            labelUnCheckColor.BackColor = unselectedColor;
        }

        private void InitInt2Week()
        {
            int2week.Clear();

            int2week.Add(1, "星期一");
            int2week.Add(2, "星期二");
            int2week.Add(3, "星期三");
            int2week.Add(4, "星期四");
            int2week.Add(5, "星期五");
            int2week.Add(6, "星期六");
            int2week.Add(7, "星期日");
        }

        /// <summary>
        /// 初始化CheckEdits
        /// </summary>
        private void InitCheckEdits()
        {
            checkEdits.Clear();         //初始化checkEdits

            // Day boxes are stacked 19 px apart starting at the grid's top, so with the grid at
            // y=53 they sit at 53, 72, ... 167.
            for (var i = 0; i < 7; i++) //添加行选中模块
            {
                CheckEdit c = new CheckEdit();

                c.Text = int2week[i + 1];
                c.Tag = i;
                c.Location = new Point(10, gridControl.Location.Y + i * 19);

                c.CheckedChanged += new EventHandler(checkEdit_CheckedChanged);

                checkEdits.Add(c);

                Controls.Add(c);
            }

            // Hour boxes are offset by 100 in Tag so they can share one handler with the day
            // boxes.
            for (var i = 0; i < 24; i++)//添加列选中模块
            {
                CheckEdit c = new CheckEdit();

                c.Width = 18;
                c.Tag = 100 + i;
                // Spacing uses integer division: a 534 px grid gives 534/24 = 22, so hour 3 sits
                // at x = 89 + 3 + 66 = 158, 23 px above the grid.
                c.Location = new Point(gridControl.Location.X + 3 + i * (gridControl.Width / 24), gridControl.Location.Y - 23);

                c.CheckedChanged += new EventHandler(checkEdit_CheckedChanged);

                checkEdits.Add(c);

                this.Controls.Add(c);
            }
        }

        /// <summary>
        /// 用毫秒限制填充数据表(不提供修改方法，修改只能通过checkEdits和gridView操作，再使用GetSechedules方法转化返回）
        /// </summary>
        /// <param name="schedule">需要被转换的原始数据</param>
        private void InitDataTable(List<BaseSchedule> schedule)
        {
            for (var i = 0; i < 24; i++)    //添加DataTable列
            {
                // Columns are created without a DataType, so they hold strings; the rest of the
                // class compares ToString() with "0"/"1" and uses int.Parse when summing.
                var c = new DataColumn();
                dt.Columns.Add(c);
            }

            for (var i = 0; i < 7; i++)     //添加DataTable行
            {
                var r = dt.NewRow();
                for (var j = 0; j < 24; j++)
                {
                    r[j] = 0;
                }
                dt.Rows.Add(r);
            }

            // Rows start at all "0"; each schedule then writes its hour array into row week-1 from
            // column 0. week outside 1 to 7 or more than 24 hours makes the indexer throw, and a
            // later entry for the same week overwrites the hours it covers.
            foreach (BaseSchedule s in schedule)    //填充DataTable
            {
                for (var j = 0; j < s.hour.Length; j++)
                {
                    dt.Rows[s.week - 1][j] = s.hour[j];
                }
            }
        }

        /// <summary>
        /// 设置内部的schedules
        /// </summary>
        /// <param name="schedule">输入</param>
        public void SetSchedules(List<BaseSchedule> schedule)
        {
            // Only replaces the list; it does not touch dt, so it has an effect only if called
            // before Load.
            schedules = schedule;
        }

        /// <summary>
        /// 检查单元格选中状态，并用HasCellCheckedStateChanged事件通知
        /// </summary>
        private void CheckCellCheckedState()
        {
            // sum is never reset between rows, so once any cell is nonzero every later row also
            // breaks at its first cell.
            var anyChecked = false;
            var sum = 0;
            for (var m = 0; m < 7; m++)
            {
                for (var n = 0; n < 24; n++)
                {
                    // Stops summing the row at the first nonzero cell. The outer loop keeps
                    // running, but anyChecked cannot turn back to false.
                    sum += int.Parse(gridView.GetRowCellValue(m, gridView.Columns[n]).ToString());//数值求和

                    if (sum >= 1)
                    {
                        anyChecked = true;
                        break;
                    }
                }
            }

            HasCellChecked = anyChecked;
        }

        
        /// <summary>
        /// 计算行列的值来改变全部的选中状态
        /// </summary>
        private void checkAllCells()
        {
            // With cells holding 0 or 1, a row totals 24 only when all its hours are set, and a
            // column totals 7 only when every day has that hour.
            int tempTotal = 0;
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    tempTotal += int.Parse(gridView.GetRowCellValue(i, gridView.Columns[j]).ToString());
                }
                if (tempTotal == 24)
                {
                    gridchangetocheck(i, true);
                }
                else
                {
                    gridchangetocheck(i, false);
                }
                tempTotal = 0;
            }
            // Same rule per hour column, driving the boxes with Tag 100 to 123.
            for (int i = 0; i < 24; i++)
            {
                for (int j = 0; j < 7; j++)
                {
                    tempTotal += int.Parse(gridView.GetRowCellValue(j, gridView.Columns[i]).ToString());
                }
                if (tempTotal == 7)
                {
                    gridchangetocheck(100 + i, true);
                }
                else
                {
                    gridchangetocheck(100 + i, false);
                }
                tempTotal = 0;
            }

            // Runs after the boxes are synced so the event sees the final grid state.
            CheckCellCheckedState();
        }

        /// <summary>
        /// 不触发无限CheckedChanged事件递归的情况下改变checkedit的状态
        /// </summary>
        /// <param name="rowindex">操作的checkedit的Tag属性</param>
        /// <param name="checkState">设置的状态</param>
        private void gridchangetocheck(int rowindex, bool checkState)
        {
            // The parameter is a Tag value, 0 to 6 for a day or 100 to 123 for an hour, not a grid
            // row index.
            foreach (var c in checkEdits)
            {
                if (rowindex == ((int)c.Tag))
                {
                    // Leaving an already matching box alone avoids needless handler churn.
                    if (c.Checked == checkState)
                    {
                        break;
                    }
                    else
                    {
                        // Detaching the handler keeps this assignment from refilling the row or
                        // column and calling checkAllCells again, which would recurse.
                        c.CheckedChanged -= new EventHandler(this.checkEdit_CheckedChanged);
                        c.Checked = checkState;
                        c.CheckedChanged += new EventHandler(this.checkEdit_CheckedChanged);
                        break;
                    }

                }
            }
        }

        /// <summary>
        /// 查看当前x,y的point是否已经操作过
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private bool isContainsPoint(int x, int y)
        {
            // Linear scan; the list holds at most 168 cells.
            foreach (var p in mouseMovePoints)
            {
                if (p.X == x && p.Y == y)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 鼠标移动是实现的单元格范围操作
        /// </summary>
        /// <param name="start">按下时位置</param>
        /// <param name="now">移动到的位置</param>
        private void MouseMoveCheck(GridHitInfo start, GridHitInfo now)
        {
            // Any exception, such as a hit with no column, ends this update silently and leaves
            // the cells changed so far as they are.
            try
            {
                // Normalises the drag into a rectangle whatever direction it went, e.g. pressed at
                // row 4, column 10 and moved to row 1, column 6 gives rows 1 to 4 and columns 6 to
                // 10.
                int top = (start.RowHandle - now.RowHandle > 0 ? now.RowHandle : start.RowHandle);
                int bottom = (start.RowHandle - now.RowHandle < 0) ? now.RowHandle : start.RowHandle;

                int left = (start.Column.ColumnHandle < now.Column.ColumnHandle) ? start.Column.ColumnHandle : now.Column.ColumnHandle;
                int right = (start.Column.ColumnHandle > now.Column.ColumnHandle) ? start.Column.ColumnHandle : now.Column.ColumnHandle;

                // Iterates backwards so RemoveAt does not skip entries; cells the shrinking
                // rectangle no longer covers are handled here before new ones are added.
                for (var i = mouseMovePoints.Count - 1; i >= 0; i--)        //将之前范围内有，但现在范围外面的取消选中
                {
                    if (!(mouseMovePoints[i].X >= top && mouseMovePoints[i].X <= bottom && mouseMovePoints[i].Y >= left && mouseMovePoints[i].Y <= right))
                    {
                        // In flip mode, flipping again restores the cell's value from before the
                        // drag.
                        if (isSelectionInverse)
                        {
                            if (gridView.GetRowCellValue(mouseMovePoints[i].X, gridView.Columns[mouseMovePoints[i].Y]).ToString() == "0")
                            {
                                gridView.SetRowCellValue(mouseMovePoints[i].X, gridView.Columns[mouseMovePoints[i].Y], 1);
                            }
                            else 
                            {
                                gridView.SetRowCellValue(mouseMovePoints[i].X, gridView.Columns[mouseMovePoints[i].Y], 0);
                            }
                        }
                        else
                        {
                            // In fill mode, a cell leaving the rectangle becomes 0 whatever it
                            // held before the drag.
                            gridView.SetRowCellValue(mouseMovePoints[i].X, gridView.Columns[mouseMovePoints[i].Y], 0);
                        }

                        mouseMovePoints.RemoveAt(i);
                    }

                }

                for (var i = top; i <= bottom; i++)
                {
                    for (var j = left; j <= right; j++)
                    {
                        // Cells already in the list were changed earlier in this drag and are
                        // skipped, so each cell is flipped at most once while it stays inside the
                        // rectangle.
                        if (!isContainsPoint(i, j))
                        {
                            if (isSelectionInverse)
                            {
                                if (gridView.GetRowCellValue(i, gridView.Columns[j]).ToString() == "0")
                                {
                                    gridView.SetRowCellValue(i, gridView.Columns[j], 1);
                                }
                                else
                                {
                                    gridView.SetRowCellValue(i, gridView.Columns[j], 0);
                                }
                            }
                            else 
                            {
                                gridView.SetRowCellValue(i, gridView.Columns[j], 1);
                            }

                            // Recording the cell lets a later call undo it if the rectangle
                            // shrinks past it.
                            mouseMovePoints.Add(new Point(i, j));
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 将所有的周末或工作时间为选中状态
        /// </summary>
        /// <param name="isWorkDay">true-工作日，false-周末</param>
        public void SelectWorkingOrWeekEnd(bool isWorkDay)
        {
            // Day boxes (Tag below 100) have handlers attached, so changing Checked fills or
            // clears that row through checkEdit_CheckedChanged; hour boxes are left alone here.
            foreach (var c in checkEdits)
            {
                int i = (int)c.Tag;
                // Tags 0 to 4 are Monday to Friday, 5 and 6 are Saturday and Sunday.
                if (i < 5)
                {
                    c.Checked = isWorkDay;
                    // A box that is already unchecked raises no CheckedChanged, so a partly set
                    // row would survive; this loop clears it explicitly.
                    if (!isWorkDay)
                    {
                        for (var j = 0; j < 24; j++)
                        {
                            gridView.SetRowCellValue(i,gridView.Columns[j], 0);
                        }
                    }
                }
                else if (i >= 5 &&i < 100)
                {
                    c.Checked = !isWorkDay;
                    // Same explicit clear for weekend rows when workdays are chosen, e.g. Saturday
                    // with only hour 9 set is still zeroed.
                    if (isWorkDay)
                    {
                        for (var j = 0; j < 24; j++)
                        {
                            gridView.SetRowCellValue(i, gridView.Columns[j], 0);
                        }
                    }
                }
            }
            // Re-syncs the hour boxes, which may now be fully set or unset.
            checkAllCells();
        }

        /// <summary>
        /// 把所有的每天传为已选中或未选
        /// </summary>
        /// <param name="everyDayCheckState"></param>
        public void SelectEveryDay(bool everyDayCheckState)
        {
            // Setting all 31 boxes fills or clears rows and columns through their handlers, but
            // only for boxes whose state actually changes.
            foreach (var c in checkEdits)
            {
                c.Checked = everyDayCheckState;
            }
            // Clearing every cell directly covers rows and columns whose boxes were already
            // unchecked while some of their cells were set.
            if (!everyDayCheckState)
            {
                for (var i = 0; i < 7; i++)
                {
                    for (var j = 0; j < 24; j++)
                    {
                        gridView.SetRowCellValue(i, gridView.Columns[j], 0);
                    }
                }
            }
            checkAllCells();
        }

        /// <summary>
        /// 获取结果
        /// </summary>
        /// <returns>List</returns>
        public List<BaseSchedule> GetSechedules()
        {
            // Builds seven fresh entries each call; the returned list is the shared field, so a
            // previous result is overwritten by the next call.
            scheduleResult.Clear();
            for (var i = 0; i < 7; i++)
            {
                var s = new BaseSchedule();
                s.hour = new int[24];
                // Weeks run 1 to 7, matching the row mapping used in InitDataTable.
                s.week = i+1;

                for (var j = 0; j < 24; j++)
                {
                    s.hour[j] = int.Parse(gridView.GetRowCellValue(i, gridView.Columns[j]).ToString());
                }

                scheduleResult.Add(s);
            }
            return scheduleResult;
        }

        private void gridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Only a value of "1" counts as selected; every other value draws in the unselected
            // colour.
            if (e.CellValue.ToString() == "1")
            {
                e.Appearance.BackColor = selectedColor;
            }
            else
            {
                e.Appearance.BackColor = unselectedColor;
            }
        }

        private void gridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Every cell shows its hour number, 0 to 23, whatever it holds; the value itself is
            // shown only by colour.
            e.DisplayText = e.Column.AbsoluteIndex.ToString();
        }
        #endregion

        #region Grid的鼠标事件

        /// <summary>
        /// 转到是否是鼠标按下状态(GridControl 的MouseDown)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press starts a drag and resets the cells recorded by the previous one.
            if (e.Button == MouseButtons.Left)
            {
                this.mouseMovePoints.Clear();
                this.isMouseDown = true;
            }
            // Recorded for any button; MouseUp compares against it to detect a click on one cell.
            this.oldGridHitInfo = this.infodown = gridView.CalcHitInfo(e.X, e.Y);
        }

        /// <summary>
        /// 鼠标移动是实现的判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.isMouseDown)
            {
                try
                {
                    this.newGridHitInfo = gridView.CalcHitInfo(e.X, e.Y);
                    // Ignores movement over non-cell areas and drags that began outside a column,
                    // where MouseMoveCheck could not form a rectangle.
                    if (this.newGridHitInfo.InRowCell && this.oldGridHitInfo.Column != null)
                    {
                        if (Math.Abs(this.oldGridHitInfo.RowHandle - this.newGridHitInfo.RowHandle) > 0 || 
                            Math.Abs(this.oldGridHitInfo.Column.ColumnHandle - this.newGridHitInfo.Column.ColumnHandle) > 0)
                        {
                            // The rectangle is always measured from the press cell, so moving back
                            // shrinks it and MouseMoveCheck undoes the cells left behind.
                            this.MouseMoveCheck(this.infodown, this.newGridHitInfo);
                            this.oldGridHitInfo = this.newGridHitInfo;
                        }
                    }
                }
                catch (Exception)
                {
                }
                
            }

        }

        /// <summary>
        /// 鼠标松开事件(GridControl 的MouseUp)-ucScheduleChecker_MouseUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.isMouseDown = false;
            }
            // Recomputed for any button, so a right press and release on one cell also toggles it.
            this.infoup = gridView.CalcHitInfo(e.X, e.Y);
            if (this.infodown.Column != null && this.infoup.Column != null)
            {
                // A release on the press cell counts as a click and flips that single cell; a drag
                // ending elsewhere was already applied during MouseMove.
                if (this.infoup.RowHandle == this.infodown.RowHandle && this.infodown.Column.ColumnHandle == this.infoup.Column.ColumnHandle)
                {
                    if (gridView.GetRowCellValue(this.infoup.RowHandle, this.infoup.Column).ToString() == "1")
                    {
                        gridView.SetRowCellValue(this.infoup.RowHandle, this.infoup.Column, 0);
                    }
                    else
                    {
                        gridView.SetRowCellValue(this.infoup.RowHandle, this.infoup.Column, 1);
                    }
                }
            }
            // Runs after every release, including after a drag, so the boxes and HasCellChecked
            // catch up with the drag's changes here.
            this.checkAllCells();
        }

        #endregion

        /// <summary>
        /// 两个CheckEdit的事件：全部选中 / 行选中 / 列选中
        /// <para/> 说明：当Tag小于100时触发（行操作）
        /// <para/> 大于100时触发（列操作）
        /// </summary>
        /// <param name="sender">CheckEdit的内容</param>
        /// <param name="e"></param>
        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit c = (CheckEdit)sender;
            int index = (int)c.Tag;
            // Tag 0 to 6 sets the whole day row; Tag 100 to 123 sets hour column Tag-100 on all
            // seven days.
            if (index < 100)
            {
                for (var i = 0; i < 24; i++)
                {
                    gridView.SetRowCellValue(index, gridView.Columns[i], c.Checked ? 1 : 0);
                }
            }
            else 
            {
                for (var i = 0; i < 7; i++)
                {
                    gridView.SetRowCellValue(i, gridView.Columns[index-100], c.Checked ? 1 : 0);
                }
            }
            
            // May check or uncheck other boxes, e.g. checking the last unchecked hour of a day
            // checks that day's box; gridchangetocheck keeps that from recursing.
            checkAllCells();

        }

        /// <summary>
        /// 列CheckEdit随Grid控制大小改变位移（控件大小改变事件）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl_SizeChanged(object sender, EventArgs e)
        {
            gridControlNewWith = gridControl.Width;
            // Small width changes below 6 px are ignored; hour boxes are laid out with the same
            // formula as in InitCheckEdits.
            if (Math.Abs(gridControlNewWith - gridControlOldWith ) > 5)
            {
                foreach (var c in checkEdits)
                {
                    if ((int)c.Tag >= 100)
                    {
                        c.Location = new Point(gridControl.Location.X + 3 + ((int)c.Tag - 100) * (gridControl.Width / 24), gridControl.Location.Y - 23);
                    }
                }
                // The baseline moves only when the boxes were repositioned, so several small
                // changes can add up until they exceed the threshold.
                gridControlOldWith = gridControlNewWith;
            }
        }

        private void linklTotalTime_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Checks every day and hour box, which sets all 168 cells to 1.
            SelectEveryDay(true);
        }

        private void linklWorkingDay_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectWorkingOrWeekEnd(true);
        }

        private void linklWeekend_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectWorkingOrWeekEnd(false);
        }
    }
}
