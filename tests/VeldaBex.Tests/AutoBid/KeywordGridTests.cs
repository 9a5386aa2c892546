using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Management;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.AutoPosition.UI.Controls;
using VeldaBex.Concert.SQLiteManager;
using Xunit;

namespace VeldaBex.Tests.AutoBid
{
    /// <summary>
    /// The auto-bid window's keyword grid: its CSV export, the negative keyword dialog's marks,
    /// and the keyword bid-setting dialog.
    /// </summary>
    public class KeywordGridTests
    {
        /// <summary>
        /// 导出 → 全部: a tab-separated file with the export columns' captions, then one row per
        /// keyword of the task with the grid's text (the quality column its own text, empty for
        /// keywords without a score).
        /// </summary>
        [Fact]
        public void ExportWritesTheTaskKeywordsAsTheGridShowsThem()
        {
            using (var store = new TaskStoreDomain())
            {
                var lines = store.Scenario.ExportKeywordGrid().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                Assert.Equal("推广计划\t推广组\t关键词\t关键词状态\t暂停竞价\t运行状态\t匹配类型\t质量度\t原有出价\t初始排名\t当前出价\t当前排名\t最低出价", lines[0]);
                Assert.Equal(new[] { "鲜花-全国|速递|鲜花速递|启用|短语匹配||1.5", "鲜花-全国|速递|玫瑰花|启用|短语匹配||1.2" },
                    lines.Skip(1).Select(line => line.Split('\t')).Select(f => string.Join("|", f[0], f[1], f[2], f[3], f[6], f[7], f[10])));
            }
        }

        /// <summary>
        /// 竞价备份: each bid of a keyword lands under its own header of the backup file (original
        /// bid, left max bid, min bid).
        /// </summary>
        [Fact]
        public void BackupPutsEachBidUnderItsHeader()
        {
            using (var store = new TaskStoreDomain())
            {
                Assert.Equal("1.2|3|0.5", store.Scenario.BackupKeywordGrid());
            }
        }

        /// <summary>
        /// 禁止关键词: the dialog stores the words trimmed, without blanks or repeats, and the grid
        /// marks a keyword containing a bracketed word ("[速递]") as negative; a plain word marks
        /// only the keyword equal to it.
        /// </summary>
        [Fact]
        public void NegativeKeywordsFromTheDialogMarkTheGridKeywords()
        {
            using (var store = new TaskStoreDomain())
            {
                Assert.Equal("[速递],玫瑰|鲜花速递", store.Scenario.SetNegativeKeywords());
            }
        }

        /// <summary>
        /// The dialog refuses a max bid not above the min bid and leaves the keyword as it was.
        /// </summary>
        [Fact]
        public void KeywordSettingRefusesAMaxBidNotAboveTheMinBid()
        {
            var keyword = new AutoPositionKeyword { KeywordId = 4001, MinBid = 0.5m, PromotionMaxBid = 2m };
            var task = new AutoPositionTask { BaseEntity = new AutoPositionAreaPrice { MinBid = 0.5m, PromotionMaxBid = 2m } };
            using (var form = new AutoBidKeywordSettingForm(new[] { keyword }, task))
            {
                form.Show();
                TaskStoreScenario.Field<TextEdit>(form, "txtMinBid").EditValue = "1.5";
                TaskStoreScenario.Field<TextEdit>(form, "txtPromotionMaxBid").EditValue = "1.5";
                TaskStoreScenario.Field<SimpleButton>(form, "btnSubmit").PerformClick();

                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal("0.5|2", keyword.MinBid + "|" + keyword.PromotionMaxBid);
            }
        }

        /// <summary>
        /// A target rank chosen in the dialog lands on the keyword, which then keeps its own
        /// settings when a run starts.
        /// </summary>
        [Fact]
        public void KeywordSettingWritesTheChosenTargetRank()
        {
            using (var store = new TaskStoreDomain())
            {
                Assert.Equal("OK|3|True", store.Scenario.ChooseTargetRankInKeywordSetting());
            }
        }
    }

    public sealed partial class TaskStoreScenario
    {
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// The task panel in a shown form, its grid holding the keywords of the task as the task
        /// tree loads it (the grid's part of a task change; the rest needs the main window).
        /// </summary>
        private static KeywordDataControl ShowGrid(Form form, out TaskMainControl panel)
        {
            var task = TaskWithDownloadedKeywords();
            panel = new TaskMainControl { Dock = DockStyle.Fill };
            form.Controls.Add(panel);
            form.Show();
            var grid = Field<KeywordDataControl>(panel, "keywordDataControl");
            grid.GetType().GetField("_task", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, AutoPositionTaskManager.Instance.GetAllTasks(task.AccountId).Single());
            grid.RefreshKeywordsSource();
            var view = Field<ColumnView>(grid, "grvKeywords");
            for (int i = 0; i < 500 && view.RowCount < 2; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return grid;
        }

        /// <summary>
        /// The keyword setting dialog on a stored keyword of a task (promotion target 1), with
        /// promotion target 3 chosen and submitted.
        /// </summary>
        public string ChooseTargetRankInKeywordSetting()
        {
            var task = TaskWithDownloadedKeywords();
            var keyword = AutoPositionBusiness.Default.GetKeywordsByTaskId(AccountId, task.ID).First();
            using (var form = new AutoBidKeywordSettingForm(new[] { keyword }, task))
            {
                form.Show();
                Field<ComboBox>(form, "cmbPromotionTargetRank").SelectedValue = 3;
                Field<SimpleButton>(form, "btnSubmit").PerformClick();
                return string.Join("|", form.DialogResult, keyword.PromotionDesiredPosition, keyword.SettingIsChanged);
            }
        }

        /// <summary>
        /// The grid exported as 导出 does after the save dialog.
        /// </summary>
        public string ExportKeywordGrid()
        {
            using (var form = new Form())
            {
                TaskMainControl panel;
                var grid = ShowGrid(form, out panel);
                var data = (DataTable)typeof(KeywordDataControl).GetMethod("GetAllData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { false });
                string file = Path.Combine(CommonDbHelper.DbRootFolder, "export.csv");
                AutoPositionUIHelper.ExportCsvFile(data, file);
                return File.ReadAllText(file, Encoding.Unicode);
            }
        }

        /// <summary>
        /// The backup table of a grid keyword with bids 1.2 (original), 3 (left max) and 0.5 (min),
        /// as the task backup writes it; those three read by their headers.
        /// </summary>
        public string BackupKeywordGrid()
        {
            using (var form = new Form())
            {
                TaskMainControl panel;
                var grid = ShowGrid(form, out panel);
                var task = (AutoPositionTask)grid.GetType().GetField("_task", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid);
                var keyword = task.Keywords.Single(k => k.KeywordId == 4001);
                keyword.DisplayOriginalBid = 1.2m;
                keyword.PromotionMaxBid = 3m;
                keyword.MinBid = 0.5m;
                var keywords = new[] { new GridBindKeyword(keyword) };
                var data = (DataTable)typeof(KeywordDataControl).GetMethod("GetBackupTable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { keywords, task });
                return string.Join("|", data.Rows[0]["BackupColumn_OriginalBid"], data.Rows[0]["BackupColumn_MaxBid_Left"], data.Rows[0]["BackupColumn_MinBid"]);
            }
        }

        /// <summary>
        /// 禁止关键词 on the task in the grid: words entered with blanks and a repeat, shown, then
        /// the grid reset as the window does after OK; the stored words and the grid's negative
        /// keywords.
        /// </summary>
        public string SetNegativeKeywords()
        {
            using (var form = new Form())
            {
                TaskMainControl panel;
                var grid = ShowGrid(form, out panel);
                var task = (AutoPositionTask)grid.GetType().GetField("_task", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid);
                using (var dialog = new NegativeKeywordForm(task, new[] { task }))
                {
                    dialog.Show();
                    Field<CheckBox>(dialog, "checkBoxEnable").Checked = true;
                    Field<CheckBox>(dialog, "ckbShowNegativeKeywords").Checked = true;
                    Field<MemoEdit>(dialog, "txtNagativeKeywords").Text = " [速递] \r\n\r\n[速递]\r\n玫瑰";
                    Field<SimpleButton>(dialog, "btnSubmit").PerformClick();
                }
                panel.ResetNegativeKeywords();
                panel.ResetNegativeKeywordsShowStatus();
                return string.Join("|", string.Join(",", AutoPositionBusiness.Default.GetTaskById(task.ID).NegativeKeywords),
                    string.Join(",", grid.GetSortedGridBindNegativeKeywords().Select(k => k.KeywordName)));
            }
        }
    }
}
