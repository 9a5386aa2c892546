/*
 * Dialog for choosing region targeting, where a radio button selects between an all-regions editor
 * and a specific-regions tree. Each radio/editor pair is wrapped in a RegionEditSite and kept in
 * lstSite. SelectedRegions is the way in and out: setting it activates one site based on the ids,
 * with 0 meaning all regions, and reading it takes Value from whichever site's radio is checked.
 * Empty input or output falls back to GetDefaultValue, which gives {0} while AllowNone is false.
 * The inherit radio and editor are created but hidden and not registered as a site.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    public class RegionTargetSettingDialog : SageForm
    {
       #region 控件变量声明

        private RegionEditSite resAll;
        private RegionEditSite resSpecific;
        private RegionEditSite resInherit;
        private List<RegionEditSite> lstSite;
        private IContainer components;
        private PanelControl pnlRegion;
        private SimpleButton btnAccept;
        private SimpleButton btnCancel;
        private RadioButton rdoAll;
        private RadioButton rdoSpecific;
        private RadioButton rdoInherit;
        private RegionEditForAll rgeAll;
        private RegionEditForSpecific rgeSpecific;
        private RegionEditForInherit rgeInherit;

       #endregion

        private static readonly object SyncRoot = new object();

        /// <summary>
        /// Creates the container on first access; the RegionEditSite objects added to it are
        /// disposed along with it in Dispose.
        /// </summary>
        protected IContainer Components
        {
            get
            {
                return components ?? (components = new Container());
            }
        }

        public RegionTargetSettingDialog()
        {
            InitializeComponent();

            // Only these two sites go into lstSite, so GetActivatedSite can return only the
            // all-regions or the specific-regions site.
            Components.Add(resAll = new RegionEditSite(rdoAll, rgeAll));
            Components.Add(resSpecific = new RegionEditSite(rdoSpecific, rgeSpecific));

            lstSite = new List<RegionEditSite>();
            lstSite.AddRange(new RegionEditSite[] { resAll, resSpecific });

            // With AllowNone false, empty input or output is replaced by {0}, that is, all
            // regions.
            AllowNone = false;
        }

        public RegionTargetSettingDialog(string inheritedHeaderText, int[] values)
            : this(inheritedHeaderText, ConvertToTexts(values))
        {
        }

        public RegionTargetSettingDialog(string inheritedHeaderText, string[] inheritedValues)
            : this()
        {
            if (inheritedHeaderText != null)
            {
                if (inheritedValues == null || inheritedValues.Length <= 0)
                {
                    inheritedValues = ConvertToTexts(GetDefaultValue(false));
                }
            }
        }

        /// <summary>
        /// Null or empty input gives null rather than an empty array.
        /// </summary>
        private static string[] ConvertToTexts(int[] values)
        {
            if (values != null && values.Length > 0)
            {
                return values.Select(p => p.ToString()).ToArray();
            }
            return null;
        }

        [Browsable(false)]
        public bool AllowNone
        {
            get;
            private set;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int[] SelectedRegions
        {
            get
            {
                return GetSelectedRegions();
            }
            set
            {
                SetSelectedRegions(value);
            }
        }


        /// <summary>
        /// Negative ids count as 0 when choosing the mode, and any 0 selects all regions. E.g. {-1,
        /// 12} becomes {0, 12} and activates the all-regions site, while {12, 30} activates the
        /// specific site and checks 12 and 30 in its tree. The array passed on equals the clamped
        /// one whenever that branch runs.
        /// </summary>
        private void SetSelectedRegions(int[] regions)
        {
            if (regions == null || regions.Length <= 0)
            {
                regions = GetDefaultValue(AllowNone);
            }

            if (regions != null && regions.Length > 0)
            {
                List<int> values = new List<int>();
                int value;
                foreach (int region in regions)
                {
                    value = region;
                    if (value < 0)
                    {
                        value = 0;
                    }

                    values.Add(value);
                }
                if (values.Contains(0))
                {
                    resAll.Activate();
                }
                else
                {
                    resSpecific.Activate();
                    resSpecific.Editor.Initialize(regions);
                }
            }
            else
            {
                // Reached only for empty input when AllowNone is true, since GetDefaultValue then
                // returns null.
                resAll.Activate();
            }
        }

        /// <summary>
        /// 获取默认地域：允许为空时为无，否则为全部地域
        /// </summary>
        /// <returns></returns>       
        private int[] GetDefaultValue(bool allowNone)
        {
            if (allowNone) return null;

            return new int[] { 0 };
        }

        /// <summary>
        /// An empty result from the active editor, such as the specific tree with nothing checked,
        /// becomes {0} while AllowNone is false.
        /// </summary>
        private int[] GetSelectedRegions()
        {
            RegionEditSite site = GetActivatedSite();
            int[] result = site.Editor.Value;

            if (result == null || result.Length <= 0)
            {
                result = GetDefaultValue(AllowNone);
            }

            return result;
        }

        /// <summary>
        /// Returns the first site whose radio button is checked, or null if none is.
        /// </summary>
        private RegionEditSite GetActivatedSite()
        {
            foreach (RegionEditSite site in lstSite)
            {
                if (site.Caption.Checked)
                {
                    return site;
                }
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// rdoAll starts checked and rgeAll holds {0}. The three editors are docked over each other
        /// in pnlRegion, and the inherit editor and its radio start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlRegion = new PanelControl();
            this.rgeAll = new RegionEditForAll();
            this.rgeSpecific = new RegionEditForSpecific();
            this.rgeInherit = new RegionEditForInherit();
            this.btnAccept = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.rdoAll = new RadioButton();
            this.rdoSpecific = new RadioButton();
            this.rdoInherit = new RadioButton();
            ((ISupportInitialize)(this.pnlRegion)).BeginInit();
            this.pnlRegion.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRegion
            // 
            this.pnlRegion.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlRegion.Controls.Add(this.rgeAll);
            this.pnlRegion.Controls.Add(this.rgeSpecific);
            this.pnlRegion.Controls.Add(this.rgeInherit);
            this.pnlRegion.Location = new Point(12, 45);
            this.pnlRegion.Name = "pnlRegion";
            this.pnlRegion.Size = new Size(526, 260);
            this.pnlRegion.TabIndex = 1;
            // 
            // rgeAll
            // 
            this.rgeAll.Dock = DockStyle.Fill;
            this.rgeAll.Location = new Point(2, 2);
            this.rgeAll.Name = "rgeAll";
            this.rgeAll.Size = new Size(522, 256);
            this.rgeAll.TabIndex = 2;
            this.rgeAll.Value = new int[] { 0 };
            // 
            // rgeSpecific
            // 
            this.rgeSpecific.Dock = DockStyle.Fill;
            this.rgeSpecific.Location = new Point(2, 2);
            this.rgeSpecific.Name = "rgeSpecific";
            this.rgeSpecific.Size = new Size(522, 256);
            this.rgeSpecific.TabIndex = 1;
            this.rgeSpecific.Value = new int[0];
            // 
            // rgeInherit
            // 
            this.rgeInherit.BackColor = Color.FromArgb(228, 230, 235);
            this.rgeInherit.Dock = DockStyle.Fill;
            this.rgeInherit.Location = new Point(2, 2);
            this.rgeInherit.Name = "rgeInherit";
            this.rgeInherit.Size = new Size(522, 256);
            this.rgeInherit.TabIndex = 0;
            this.rgeInherit.Value = null;
            this.rgeInherit.Visible = false;
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAccept.DialogResult = DialogResult.OK;
            this.btnAccept.Location = new Point(372, 315);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new Size(80, 23);
            this.btnAccept.TabIndex = 2;
            this.btnAccept.Text = "确定(&O)";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(458, 315);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消(&C)";
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Checked = true;
            this.rdoAll.Location = new Point(12, 12);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new Size(73, 18);
            this.rdoAll.TabIndex = 4;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "全部地域";
            this.rdoAll.UseVisualStyleBackColor = true;
            // 
            // rdoSpecific
            // 
            this.rdoSpecific.AutoSize = true;
            this.rdoSpecific.Location = new Point(114, 12);
            this.rdoSpecific.Name = "rdoSpecific";
            this.rdoSpecific.Size = new Size(73, 18);
            this.rdoSpecific.TabIndex = 5;
            this.rdoSpecific.Text = "指定地域";
            this.rdoSpecific.UseVisualStyleBackColor = true;
            // 
            // rdoInherit
            // 
            this.rdoInherit.AutoSize = true;
            this.rdoInherit.Location = new Point(216, 12);
            this.rdoInherit.Name = "rdoInherit";
            this.rdoInherit.Size = new Size(121, 18);
            this.rdoInherit.TabIndex = 6;
            this.rdoInherit.Text = "使用账户推广地域";
            this.rdoInherit.UseVisualStyleBackColor = true;
            this.rdoInherit.Visible = false;
            // 
            // RegionTargetSettingDialog
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(550, 350);
            this.Controls.Add(this.rdoInherit);
            this.Controls.Add(this.rdoSpecific);
            this.Controls.Add(this.rdoAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.pnlRegion);
            this.Font = new Font("Tahoma", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegionTargetSettingDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "投放地域列表";
            ((ISupportInitialize)(this.pnlRegion)).EndInit();
            this.pnlRegion.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
