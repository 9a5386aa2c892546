using System.Windows.Forms;
using veldaBex.Search.RankHelper.Entity;

namespace veldaBex.Search.RankHelper.UI
{
    /// <summary>
    /// Advanced settings of a task, shown as its property list.
    /// </summary>
    public class SeniorSetting : Form
    {
        public SeniorSetting(TaskEntity task)
        {
            Text = "高级设置";
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = task });
        }
    }
}
