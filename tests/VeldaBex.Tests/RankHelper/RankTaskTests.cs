using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using veldaBex.Search.RankHelper.Entity;
using veldaBex.Search.RankHelper.UI.Comm;
using veldaBex.Search.RankHelper.UI.Controls;
using Xunit;

namespace VeldaBex.Tests.RankHelper
{
    /// <summary>
    /// The rank helper's task screen: the end of a rank run, which every crawl manager's position
    /// event reaches (RankTaskManagement.KeywordStatusChanged), and the keyword-adding panel's
    /// account tree when the user switches tasks.
    /// </summary>
    public class RankTaskTests
    {
        [Fact]
        public void PositionEventAfterCompletion_IsIgnored()
        {
            var keyword = new KeywordEntity { ID = 1, Keyword = "鲜花", KeywordStatus = KeywordRunStatus.PositionEnd };
            var task = new TaskEntity { ID = 7, AccountID = 3, Keywords = new List<KeywordEntity> { keyword } };

            RankTaskManagement.Instance.KeywordStatusChanged(keyword, task, 1);

            Assert.Equal(KeywordRunStatus.PositionEnd, keyword.KeywordStatus);
        }

        /// <summary>
        /// The user switches to a task of another account while a background refresh of the
        /// account tree waits on the control's thread to bind its data.
        /// </summary>
        [Fact]
        public void SwitchingAccountWhileTreeRefreshBinds_DoesNotHang()
        {
            var switched = false;
            var ui = new Thread(() =>
            {
                var control = new KeywordsAddControl();
                control.CreateControl();
                control.RefreshAndResetNodes(true);
                // The refresh now waits for the control's thread to clear the search box.
                Thread.Sleep(300);
                control.BeginInvoke(new Action(() =>
                {
                    // By now the refresh has cleared the box and waits to bind the tree.
                    Thread.Sleep(300);
                    control.ChangeTask(new TaskEntity { ID = 2, AccountID = 5 });
                    switched = true;
                }));
                Application.DoEvents();
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();

            Assert.True(ui.Join(10000) && switched);
        }
    }
}
