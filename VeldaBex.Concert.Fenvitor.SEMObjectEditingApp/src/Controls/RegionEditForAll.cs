using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraTreeList;

using VeldaBex.Concert.StringManagement.Fenvitor;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    public partial class RegionEditForAll : UserControl, IRegionTargetEdit
    {
        /// <summary>
        /// Calling Initialize here fills the tree as soon as the control is built.
        /// </summary>
        public RegionEditForAll()
        {
            InitializeComponent();
            Initialize(null);
        }
        #region IRegionTargetEdit Members

        /// <summary>
        /// arg is ignored; every call rebuilds the one-row source and checks its root.
        /// </summary>
        public void Initialize(object arg)
        {
            tvwAll.DataSource = CreateDataSource();
            tvwAll.KeyFieldName = SourceFields.Id;
            tvwAll.PreviewFieldName = SourceFields.Name;
            tvwAll.ParentFieldName = SourceFields.ParentId;

            tvwAll.Nodes[0].Checked = true;
        }

        public int[] Value
        {
            get
            {
                // Always the single key that CreateDataSource puts in the tree, whatever was set.
                return new int[] { 0 };
            }
            set
            {
                Initialize(value);
            }
        }

        private DataTable CreateDataSource()
        {
            return new DataTable()
            {
                Columns = {
							  {SourceFields.Id,typeof(int)},
							  {SourceFields.Name,typeof(string)},
							  {SourceFields.ParentId,typeof(int)}
						  },
                Rows ={
						  	{0,"全部地域",DBNull.Value}
						  }
            };
        }

        public bool Editable
        {
            get { return false; }
        }

        #endregion

        private void tvwAll_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            // Stops users from toggling the check box, so the root stays checked.
            e.CanCheck = false;
        }

        private static class SourceFields
        {
            public const string Id = "Id";
            public const string Name = "Name";
            public const string ParentId = "ParentId";
        }
    }
}
