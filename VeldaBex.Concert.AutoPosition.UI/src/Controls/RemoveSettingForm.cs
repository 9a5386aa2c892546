using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// 去除重复关键词的设置：勾选的规则按列表顺序应用
    /// </summary>
    public class RemoveSettingForm : Form
    {
        private readonly CheckedListBox listRules = new CheckedListBox();
        private readonly CheckBox checkStayOne = new CheckBox();
        private readonly List<DuplicateFilterTypeInfo> rules = new List<DuplicateFilterTypeInfo>
        {
            new DuplicateFilterTypeInfo(DuplicateFilterType.Valid, DuplicateRemoveMode.RemoveLowerValue),
            new DuplicateFilterTypeInfo(DuplicateFilterType.QualityScore, DuplicateRemoveMode.RemoveLowerValue),
            new DuplicateFilterTypeInfo(DuplicateFilterType.CurrentPCPrice, DuplicateRemoveMode.RemoveLowerValue),
            new DuplicateFilterTypeInfo(DuplicateFilterType.MatchType, DuplicateRemoveMode.RemoveLowerValue),
            new DuplicateFilterTypeInfo(DuplicateFilterType.Clicks, DuplicateRemoveMode.RemoveLowerValue),
            new DuplicateFilterTypeInfo(DuplicateFilterType.Impressions, DuplicateRemoveMode.RemoveLowerValue),
        };

        public RemoveSettingForm()
        {
            Text = "去除重复关键词";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(320, 240);
            listRules.SetBounds(12, 12, 296, 150);
            var names = new[] { "有效性", "质量度", "当前出价", "匹配方式", "点击", "展现" };
            for (var i = 0; i < rules.Count; i++)
            {
                listRules.Items.Add(names[i], true);
            }
            checkStayOne.Text = "重复词只保留一个";
            checkStayOne.SetBounds(12, 170, 296, 22);
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            ok.SetBounds(152, 204, 75, 25);
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(233, 204, 75, 25);
            Controls.AddRange(new Control[] { listRules, checkStayOne, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public DuplicateFilterTypeInfo[] ValidFilterTypes
        {
            get { return listRules.CheckedIndices.Cast<int>().Select(i => rules[i]).ToArray(); }
        }

        public bool IsStayOne
        {
            get { return checkStayOne.Checked; }
        }
    }
}
