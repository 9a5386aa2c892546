using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraCharts;

namespace veldaBex.Search.RankHelper.UI.Controls.TaskReportControls
{
    /// <summary>
    /// Line chart of a keyword's rank over the day, one point per KeywordPositionInfo.
    /// </summary>
    public class KeywordRankComparisonChart : UserControl
    {
        private readonly ChartControl chart = new ChartControl();

        private readonly Series positionSeries = new Series("Position", ViewType.Line);

        public KeywordRankComparisonChart()
        {
            chart.Dock = DockStyle.Fill;
            chart.Series.Add(positionSeries);
            Controls.Add(chart);
        }

        public void ShowKeywordPositionInfo(List<KeywordPositionInfo> infos)
        {
            positionSeries.Points.Clear();
            foreach (var info in infos)
            {
                positionSeries.Points.Add(new SeriesPoint(info.Date, info.Position));
            }
        }

        /// <summary>
        /// A keyword's bid and rank at one time. PositionStr is the rank as shown in the grid.
        /// </summary>
        public class KeywordPositionInfo
        {
            public KeywordPositionInfo(DateTime date, double currentBid, string positionStr)
            {
                Date = date;
                CurrentBid = currentBid;
                PositionStr = positionStr;
                int position;
                int.TryParse(positionStr, out position);
                Position = position;
            }

            public KeywordPositionInfo(DateTime date, double currentBid, int position)
                : this(date, currentBid, position.ToString())
            {
            }

            public DateTime Date { get; set; }

            public double CurrentBid { get; set; }

            public int Position { get; set; }

            public string PositionStr { get; set; }
        }
    }
}
