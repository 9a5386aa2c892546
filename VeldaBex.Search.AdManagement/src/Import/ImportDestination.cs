/*
 * Lets the user pick where imported objects go: an account from an image combo box and, unless the
 * include option is chosen, a campaign or ad group parent from the parent selector. Initialize
 * must run first, because it creates or adopts the TemplateParameter, resets state and fills the
 * combo box, whose selection change seeds the parent selector. User changes end in
 * SetTemplateParameter, which writes IncludeParent, DestParent and SourceParent into that
 * TemplateParameter and raises TemplateParaChanged with it, so listeners receive the same object
 * updated in place.
 */
using System;
using System.Windows.Forms;
using VeldaBex.Search.AdManagement.Controls;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;

namespace VeldaBex.Search.AdManagement.Import
{
    public partial class ImportDestination : UserControl
    {
        public ImportDestination()
        {
            InitializeComponent();

            //添加事件
            this.parentSelect.TargetParentChanged += new ParentLocalizerEventHandler(parentSelect_TargetParentChanged);
        }

        /// <summary>
        /// Raised by OnTemplateChanged at the end of each SetTemplateParameter call, carrying the
        /// TemplateParameter instance this control holds.
        /// </summary>
        public event Action<TemplateParameter> TemplateParaChanged;

        public TemplateParameter TemplateParameter
        {
            get;
            set;
        }

        private SEMObjectBase account;

        public SEMObjectBase Account
        {
            get { return account; }
            // Assigning Account refreshes the parameter only in include mode; otherwise the
            // destination comes from the parent selector and is refreshed by its events.
            set
            {
                account = value;
                if (includeParent)
                    SetTemplateParameter();
            }
        }

        /// <summary>
        /// titleObject and accounts must be non-null, because titleObject.Account is read even when
        /// a parameter is supplied and accounts is enumerated. A supplied parameter is adopted as
        /// is, so the caller's object is the one later changed.
        /// </summary>
        internal void Initialize(TemplateParameter templateParameter, TitleObject titleObject, params SEMObjectBase[] accounts)
        {
            // Create TemplateParameter
            if (templateParameter == null)
            {
                this.TemplateParameter = new TemplateParameter();
                this.TemplateParameter.EngineType = titleObject.Account.SearchEngineID;
                this.TemplateParameter.Expara.Negative = false;
                this.TemplateParameter.Expara.NegativeLevel = NegativeLevel.Campaign;
                this.TemplateParameter.Expara.NegativeType = NegativeType.Keyword;
                this.TemplateParameter.Expara.CampaignLevel = false;
                this.TemplateParameter.DetailType = titleObject.DetailType;
                this.TemplateParameter.ObjectType = titleObject.ObjectType;
            }
            else
                this.TemplateParameter = templateParameter;

            // Resetting these fields leaves the radio buttons alone, so SetTemplateParameter still
            // reads includeRadioButton.Checked as it was left.
            destParent = null;
            account = null;
            includeParent = false;

            // Ad group imports get the campaign-only wording; other object types get the
            // campaign-and-ad-group wording.
            this.includeRadioButton.Text = this.TemplateParameter.ObjectType == SEMObjectType.AdGroup ?
                SR.Import_Info_Include_Campaign :
                SR.Import_Info_Include_Campaign_AdGroup;

            // Selecting an item in the combo box raises SelectedIndexChanged, which sets account
            // and seeds parentSelect before InitAccountControl's own SetTemplateParameter call.
            InitAccountControl(accounts, titleObject.Account);
        }

        /// <summary>
        /// Set true only at construction, so only the first InitializeParentSelect call on this
        /// control, even across several Initialize calls, starts from an existing DestParent.
        /// </summary>
        private bool isInitial = true;
        public void SetTemplateParameter()
        {
            // In include mode, or when campaigns are imported, the destination is the account
            // itself rather than a selected parent.
            TemplateParameter.IncludeParent = this.includeRadioButton.Checked;

            if (TemplateParameter.IncludeParent || TemplateParameter.ObjectType == SEMObjectType.Campaign)
            {
                TemplateParameter.DestParent = account;
            }
            else
            {
                TemplateParameter.DestParent = parentSelect.SelectedParent;
            }

            TemplateParameter.SourceParent = this.Account;

            OnTemplateChanged(TemplateParameter);
        }

        #region Event Handling
        private void comboBoxAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            ImageComboBoxItem item = comboBoxAccount.SelectedItem as ImageComboBoxItem;
            SEMObjectBase account = item.Value as SEMObjectBase;
            this.account = account;
            InitializeParentSelect(account, TemplateParameter.ObjectType);

            if (includeParent)
                this.SetTemplateParameter();
        }

        private SEMObjectBase destParent;
        /// <summary>
        /// The parameter is refreshed only outside include mode, because the parent selection is
        /// ignored in include mode.
        /// </summary>
        void parentSelect_TargetParentChanged(object sender, ParentLocalizerEventArgs e)
        {
            destParent = e.ParentObject;

            if (!this.includeParent)
                SetTemplateParameter();
        }

        private bool includeParent = false;
        /// <summary>
        /// Wired only to includeRadioButton.CheckedChanged; both radio buttons share panelParent,
        /// so checking either one flips includeRadioButton and runs this handler.
        /// </summary>
        private void selectRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            includeParent = this.includeRadioButton.Checked;
            SetTemplateParameter();
        }

        #endregion

        #region Methods

        private void OnTemplateChanged(TemplateParameter para)
        {
            if (TemplateParaChanged != null)
            {
                TemplateParaChanged(para);
            }
        }

        private void InitializeParentSelect(SEMObjectBase account, SEMObjectType objectType)
        {
            // For example, on the first call an existing parameter whose DestParent is a campaign
            // reopens the selector on that campaign, and a null DestParent falls back to the
            // account.
            parentSelect.InitialParents(isInitial ? (TemplateParameter.DestParent ?? account) : account, objectType);
            isInitial = false;

            // When there is nothing to select, no TargetParentChanged will follow, so the
            // parameter is refreshed here instead.
            if (!parentSelect.HaveObject())
                SetTemplateParameter();
        }

        private void InitAccountControl(SEMObjectBase[] accounts, SEMObjectBase selectedAccount)
        {
            comboBoxAccount.Items.Clear();

            foreach (SEMObjectBase item in accounts)
            {
                ImageComboBoxItem cboxitem = new ImageComboBoxItem(
                    string.IsNullOrEmpty(item.Name) ? item.Parent.Name : item.Name,
                    item,
                    SEMobjectUtils.GetImageIndexByEngine(item.SearchEngineID));
                this.comboBoxAccount.Items.Add(cboxitem);
            }

            // Array.IndexOf returns -1 for an account not in the list; the index then stays -1, so
            // nothing is selected and no SelectedIndexChanged is raised.
            if (selectedAccount != null)
                this.comboBoxAccount.SelectedIndex = Array.IndexOf(accounts, selectedAccount);
            else if (this.comboBoxAccount.Items.Count > 0)
                this.comboBoxAccount.SelectedIndex = 0;


            SetTemplateParameter();
        }
        #endregion

        /// <summary>
        /// Nothing happens unless the combo box finds an item by the account name; only then are
        /// the campaign and ad group selected in parentSelect.
        /// </summary>
        public void SetSelectedNode(SEMObjectBase account, SEMObjectBase campaign, SEMObjectBase adGroup)
        {
            if (account != null)
            {
                if (SEMObjectParentSelect.TrySelecteNode(this.comboBoxAccount, account.Name))
                {
                    this.parentSelect.SetSelectedNode(campaign, adGroup);
                }
            }
        }
    }
}
