using System.Collections.Generic;

namespace veldaBex.Search.RankHelper.UI
{
    /// <summary>
    /// The domain editor used for hospital names; Hospitals is the edited list.
    /// </summary>
    public class Hospital : Domain
    {
        public Hospital(List<string> hospitals)
            : base(hospitals)
        {
            Text = "医院名称设置";
        }

        public List<string> Hospitals
        {
            get { return Domains; }
        }
    }
}
