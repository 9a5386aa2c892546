/*
 * Shared base for the Phoenix grids: it supplies the two status image columns, the parent campaign
 * and ad group columns, a read-only toggle for cells, row colouring driven by server and local
 * status, and a guard on starting an edit. Derived grids fill gridColumns by calling
 * GetRequiredColumn and AppendParentColumns from their column builders. Each constructor records
 * the grid's default cell style after the base constructor has run, so derived code can pass it
 * when resetting row styles.
 */
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;
using VeldaBex.SEMObjectManagement;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    public class PhoenixDataGridViewBase : SEMObjectGenericGridViewBase
    {

        /// <summary>
        /// Static styles are built once and shared by every grid instance. The selection colour
        /// equals the back colour, so a disabled cell looks the same whether or not it is selected.
        /// </summary>
        protected static readonly DataGridViewCellStyle StyleDisabledCell;
        protected static readonly DataGridViewCellStyle StyleDisabledCell2;
        protected DataGridViewCellStyle defaultCellStyle;

        /// <summary>
        /// Derived classes collect their columns here while building; PhoenixKeywordGridView clears
        /// it at the start of each build.
        /// </summary>
        protected List<DataGridViewColumn> gridColumns = new List<DataGridViewColumn>();

        static PhoenixDataGridViewBase()
        {
            PhoenixDataGridViewBase.StyleDisabledCell = new DataGridViewCellStyle
            {
                BackColor = Color.Lavender,
                SelectionBackColor = Color.Lavender,
            };

            PhoenixDataGridViewBase.StyleDisabledCell2 = new DataGridViewCellStyle
            {
                BackColor = Color.WhiteSmoke,
                SelectionBackColor = Color.WhiteSmoke
            };

        }

        public PhoenixDataGridViewBase()
            : base()
        {
            this.defaultCellStyle = this.GridView.DefaultCellStyle;
        }

        public PhoenixDataGridViewBase(QuickEditorSourceObject sourceObject, SEMObjectDetailType detailType, List<FilterElement> defaultFilterElements)
            : base(sourceObject, detailType, defaultFilterElements)
        {
            this.defaultCellStyle = this.GridView.DefaultCellStyle;
        }

        public PhoenixDataGridViewBase(SEMObjectDetailType detailType, List<FilterElement> defaultFilterElements, SEMObjectBase parent, string filter)
            : base(detailType, defaultFilterElements, parent, filter)
        {
            this.defaultCellStyle = this.GridView.DefaultCellStyle;
        }

        protected void AppendParentColumns()
        {
            // Both tests rely on enum ordering: only detail types ordered after
            // PhoenixAdGroupGridViewBase get parent columns, and the campaign column is added only
            // when the parent's ObjectType sorts below Campaign.
            if (base.SEMObjectParent != null && base.ObjectDetailType > SEMObjectDetailType.PhoenixAdGroupGridViewBase)
            {
                if (base.SEMObjectParent.ObjectType < SEMObjectType.Campaign)
                {
                    this.gridColumns.Add(this.GetCommonCampaignColumn());
                }

                // The ad group name and status columns need both a detail type past
                // PhoenixAdGridViewBase and a parent type below AdGroup. When every test passes,
                // the final order is campaign, ad group name, ad group status.
                if (base.ObjectDetailType > SEMObjectDetailType.PhoenixAdGridViewBase
                    && base.SEMObjectParent.ObjectType < SEMObjectType.AdGroup)
                {
                    this.gridColumns.Add(this.GetCommonAdGroupColumn());
                    this.gridColumns.Add(this.GetCommonAdGroupStatusColumn());
                }
            }
        }

        /// <summary>
        /// Returns the two image columns, which have an empty header and carry their meaning only
        /// in the tooltip. Setting NullValue to null makes a cell with no image show blank instead
        /// of the default missing-image glyph. The column names come from PhoenixAdGroupProperty,
        /// so a derived grid that parses column names into its own enum needs members with the same
        /// names.
        /// </summary>
        protected DataGridViewColumn[] GetRequiredColumn()
        {
            DataGridViewImageColumn columnLocalStatus = new DataGridViewImageColumn();
            columnLocalStatus.HeaderText = string.Empty;
            columnLocalStatus.Name = PhoenixAdGroupProperty.LocalStatus.ToString();
            columnLocalStatus.ToolTipText = SR.Ad_Column_LocalStatus;
            columnLocalStatus.SortMode = DataGridViewColumnSortMode.Automatic;
            columnLocalStatus.ReadOnly = true;
            columnLocalStatus.DefaultCellStyle.NullValue = null;

            DataGridViewImageColumn columnLocalState = new DataGridViewImageColumn();
            columnLocalState.HeaderText = string.Empty;
            columnLocalState.Name = PhoenixAdGroupProperty.LocalState.ToString();
            columnLocalState.ToolTipText = SR.Ad_Column_LocalState;
            columnLocalState.SortMode = DataGridViewColumnSortMode.Automatic;
            columnLocalState.ReadOnly = true;
            columnLocalState.DefaultCellStyle.NullValue = null;

            return new DataGridViewColumn[2] { columnLocalStatus, columnLocalState };
        }

        /// <summary>
        /// The header and tooltip share one string through the chained assignment; the Name must
        /// parse into the derived grid's property enum.
        /// </summary>
        protected DataGridViewColumn GetCommonCampaignColumn()
        {
            DataGridViewColumn columnCampaignName = new DataGridViewTextBoxColumn();
            columnCampaignName.Name = PhoenixKeywordProperty.ParentCampaignName.ToString();
            columnCampaignName.ToolTipText = columnCampaignName.HeaderText = SR.Campaign_Column_Name;
            columnCampaignName.SortMode = DataGridViewColumnSortMode.Automatic;
            columnCampaignName.ReadOnly = true;
            columnCampaignName.Visible = true;

            return columnCampaignName;
        }

        protected DataGridViewColumn GetCommonAdGroupColumn()
        {
            DataGridViewColumn columnAdGroupName = new DataGridViewTextBoxColumn();
            columnAdGroupName.Name = PhoenixKeywordProperty.ParentAdGroupName.ToString();
            columnAdGroupName.ToolTipText = columnAdGroupName.HeaderText = SR.AdGroup_Column_Name;
            columnAdGroupName.SortMode = DataGridViewColumnSortMode.Automatic;
            columnAdGroupName.ReadOnly = true;
            return columnAdGroupName;
        }

        protected DataGridViewColumn GetCommonAdGroupStatusColumn()
        {
            DataGridViewColumn columnAdGroupStatus = new DataGridViewTextBoxColumn();
            columnAdGroupStatus.Name = PhoenixKeywordProperty.ParentAdGroupStatus.ToString();
            columnAdGroupStatus.ToolTipText = columnAdGroupStatus.HeaderText = SR.AdGroup_Column_Status;
            columnAdGroupStatus.SortMode = DataGridViewColumnSortMode.Automatic;
            columnAdGroupStatus.ReadOnly = true;
            return columnAdGroupStatus;
        }

        /// <summary>
        /// Only sets ReadOnly to match isReadOnly; despite its name it changes no colours or
        /// styles.
        /// </summary>
        static protected void CellStylize(DataGridViewCell cell, bool isReadOnly)
        {
            if (isReadOnly)
            {
                cell.ReadOnly = true;
            }
            else
            {
                cell.ReadOnly = false;
            }
        }

        /// <summary>
        /// 行着色
        /// </summary>
        /// <param name="semObj"></param>
        /// <param name="e"></param>
        protected void ColorationRow(SEMObjectBase semObj, DataGridViewCellValueEventArgs e)
        {
            // Recolours a row only when the current account is a PhoenixAccount whose
            // ReviewedServerSideChange is false; otherwise the row keeps whatever colour it last
            // had.
            if (semObj != null)
            {
                PhoenixAccount account = SEMObjectManagementManager.Manager.CurrentAccount as PhoenixAccount;
                if (account != null && !account.ReviewedServerSideChange)
                {
                    Color color;
                    // Any LocalStatus other than Original counts as a local change. For example, a
                    // row whose server status is Update and that has a local edit is coloured
                    // Unpublish, while one with no local edit is coloured Publish.
                    bool hasLocalStatus = (semObj.LocalStatus != SEMObjectStatus.Original);
                    switch (semObj.ServerStatus)
                    {
                        case SEMObjectServerStatus.Update:
                            color = hasLocalStatus ? ServerStatusColorDefinition.Unpublish : ServerStatusColorDefinition.Publish;
                            break;
                        case SEMObjectServerStatus.Conflict:
                            color = hasLocalStatus ? ServerStatusColorDefinition.Conflict : ServerStatusColorDefinition.Publish;
                            break;
                        case SEMObjectServerStatus.Delete:
                            color = ServerStatusColorDefinition.Publish;
                            break;
                        case SEMObjectServerStatus.None:
                            // With no server change, an edited row gets Unpublish and an untouched
                            // row goes back to the grid's default back colour, which clears any
                            // colour set earlier.
                            if (hasLocalStatus) color = ServerStatusColorDefinition.Unpublish;
                            else color = this.GridView.DefaultCellStyle.BackColor;
                            break;
                        default:
                            // Other server statuses leave the row's colour untouched.
                            return;
                    }
                    // The colour is set on the whole row's default style, not on the single cell
                    // that raised the event.
                    this.GridView.Rows[e.RowIndex].DefaultCellStyle.BackColor = color;
                }
            }
        }

        protected override void CellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            // Editing starts only when exactly one row is selected; with zero or several rows
            // selected the edit is cancelled.
            e.Cancel = !(this.dataGridView.SelectedRows.Count == 1);
        }

    }
}
