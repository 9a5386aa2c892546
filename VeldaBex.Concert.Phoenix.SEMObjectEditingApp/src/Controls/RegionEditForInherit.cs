/*
 * Shows one checked, read-only tree node whose text is set through Initialize. The constructor
 * builds a one-row table with Id -1 and an empty name and checks that root node. Value always
 * returns null. The setter passes the int array to Initialize, where the `as string` conversion
 * yields null and clears the node's name.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraTreeList;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    public partial class RegionEditForInherit : UserControl, IRegionTargetEdit
    {
        public RegionEditForInherit()
        {
            InitializeComponent();
            tvwAll.DataSource = CreateDataSource();
            tvwAll.KeyFieldName = SourceFields.Id;
            tvwAll.PreviewFieldName = SourceFields.Name;
            tvwAll.ParentFieldName = SourceFields.ParentId;
            tvwAll.Nodes[0].Checked = true;
        }

        private void tvwAll_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            e.CanCheck = false;
        }

        #region IRegionTargetEdit Members

        public void Initialize(object arg)
        {
            // Writes directly into the root row's Name cell; an argument that is not a string is
            // stored as null.
            tvwAll.Nodes[0][SourceFields.Name] = arg as string;
        }

        public int[] Value
        {
            get
            {
                return null;
            }
            set
            {
                Initialize(value);
            }
        }
        /// <summary>
        /// A null ParentId makes this row the root, which the constructor's Nodes[0] access depends
        /// on.
        /// </summary>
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
						  	{-1,string.Empty,DBNull.Value }
						  }
            };
        }

        public bool Editable
        {
            get { return false; }
        }

        #endregion

        private static class SourceFields
        {
            public const string Id = "Id";
            public const string Name = "Name";
            public const string ParentId = "ParentId";
        }
    }
}
