/*
 * A dialog for picking a region target in one of three modes, each pairing a radio button with an
 * editor inside a RegionEditSite: all regions, specific regions, or an inherited setting that is
 * shown only when a header text is passed in. Setting SelectedRegions validates the ids against
 * RegionTarget and activates the all-regions or specific site, or the inherit site when nothing is
 * given and AllowNone is true. Reading it takes the value from the editor of whichever site's
 * radio button is checked, and AllowNone decides whether an empty selection becomes null or the
 * all-regions value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VeldaBex.Search.Presentation.Controls;
using PSR = VeldaBex.Concert.StringManagement.Phoenix.SR;
using PMO = VeldaBex.Concert.Phoenix.PhoenixManagementObjects;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    public partial class RegionTargetSettingDialog : SageForm
    {
        private static readonly object SyncRoot = new object();

        private RegionEditSite resAll;
        private RegionEditSite resSpecific;
        private RegionEditSite resInherit;

        #region Ctor

        private List<RegionEditSite> lstSite;
        
        public RegionTargetSettingDialog()
        {
            InitializeComponent();

            // The sites are added to the form's container, so they are disposed together with the
            // designer components.
            this.Components.Add(resAll = new RegionEditSite(rdoAll, rgeAll));
            this.Components.Add(resSpecific = new RegionEditSite(rdoSpecific, rgeSpecific));
            this.Components.Add(resInherit = new RegionEditSite(rdoInherit, rgeInherit));

            lstSite = new List<RegionEditSite>();
            // Order matters, because GetActivatedSite returns the first site whose radio button is
            // checked.
            lstSite.AddRange(new RegionEditSite[] { resAll, resSpecific, resInherit });

            // Without an inherited header, an empty selection falls back to RegionTarget.全部地域.
            this.AllowNone = false;
        }

        #region Designer Components (IContainer)

        /// <summary>
        /// Creates the container on first use, because the designer code never assigns components,
        /// and stores it in that field so Dispose disposes it.
        /// </summary>
        protected IContainer Components
        {
            get
            {
                IContainer result = components;
                if (result == null)
                {
                    IContainer newValue = new Container();
                    Interlocked.Exchange(ref components, newValue);
                    return newValue;
                }
                else
                {
                    return result;
                }
            }
        }

        #endregion

        public RegionTargetSettingDialog(string inheritedHeaderText, int[] values)
            : this(inheritedHeaderText, ConvertToTexts(values))
        {
        }

        /// <summary>
        /// Each id is cast to RegionTarget and turned into its member name; null or empty input
        /// gives null.
        /// </summary>
        private static string[] ConvertToTexts(int[] values)
        {
            if (values != null && values.Length > 0)
            {
                return values.Select(p => ((PMO::RegionTarget)p).ToString()).ToArray();
            }
            return null;
        }

        public RegionTargetSettingDialog(string inheritedHeaderText, string[] inheritedValues)
            : this()
        {
            // A null header keeps the inherit site hidden and AllowNone false.
            if (inheritedHeaderText != null)
            {
                var resInherit = this.resInherit;
                resInherit.Visible = true;
                if (inheritedValues == null || inheritedValues.Length <= 0)
                {
                    inheritedValues = ConvertToTexts(GetDefaultValue(false));
                }
                resInherit.Editor.Initialize(inheritedHeaderText);
                // From here on an empty selection maps to the inherit site instead of all regions.
                AllowNone = true;
            }
        }

        #endregion

        [Browsable(false)]
        public bool AllowNone { get; private set; }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int[] SelectedRegions
        {
            get { return GetSelectedRegions(); }
            set { SetSelectedRegions(value); }
        }

        private void SetSelectedRegions(int[] regions)
        {
            // Example: with AllowNone false, null or an empty array becomes { 全部地域 } and activates
            // the all-regions site; with AllowNone true it stays null and activates the inherit
            // site.
            if (regions == null || regions.Length <= 0)
            {
                regions = GetDefaultValue(AllowNone);
            }
            if (regions != null && regions.Length > 0)
            {
                var lstTarget = new List<PMO::RegionTarget>();
                foreach(var region in regions)
                {
                    var target = (PMO::RegionTarget)region;
                    if (Enum.IsDefined(typeof(PMO::RegionTarget), target))
                    {
                        lstTarget.Add(target);
                    }
                    else
                    {
                        // The first undefined id aborts the set before any site is activated.
                        throw new InvalidEnumArgumentException("SelectedRegions", region, typeof(PMO::RegionTarget));
                    }
                }
                // All regions wins even when specific ids are listed beside it.
                if (lstTarget.Contains(PMO::RegionTarget.全部地域))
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
                resInherit.Activate();
            }
        }

        private int[] GetDefaultValue(bool allowNone)
        {
            if (allowNone)
                return null;
            return new int[] { (int)PMO::RegionTarget.全部地域 };
        }

        /// <summary>
        /// Example: specific mode with no leaf checked yields an empty array, which becomes { 全部地域
        /// } when AllowNone is false, or null when it is true.
        /// </summary>
        private int[] GetSelectedRegions()
        {
            var actived = GetActivatedSite();
            var values = actived.Editor.Value;
            if (values == null || values.Length <= 0)
            {
                values = GetDefaultValue(AllowNone);
            }
            return values;
        }

        /// <summary>
        /// Returns null when no site's radio button is checked.
        /// </summary>
        private RegionEditSite GetActivatedSite()
        {
            foreach (var edit in lstSite)
            {
                if (edit.Caption.Checked)
                    return edit;
            }
            return null;
        }
    }
}
