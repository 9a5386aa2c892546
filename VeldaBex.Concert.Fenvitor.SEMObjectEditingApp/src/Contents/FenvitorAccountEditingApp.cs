/*
 * Configures the Fenvitor account editor: it fixes the edited type to accounts, supplies the
 * account handler, editor host and a search panel filtering on the account name, and refuses to
 * create new items. It adds a Paste entry to the account navigator context menu that forwards to
 * the shared campaign paste command. RegisterCommands must run before RefreshCommand handles that
 * menu, because navPaste is only assigned there. The entry is enabled only when a current account
 * exists, security allows a new campaign for that account's search engine, and campaign data can
 * be pasted.
 */
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.Fenvitor.Handlers;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.StringManagement.Fenvitor;
using VeldaBex.Search.Presentation;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.Handlers;
using System;
using System.Drawing;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Contents
{
    [AppInfo("6C557653-6684-4767-A4FF-8A4F5DE1E591",
        "FenvitorAccountEditingApp", "1.0", "veldaBex LLC",
        "EditorGroup.Fenvitor|1")]
    public class FenvitorAccountEditingApp : FenvitorEditingApp<FenvitorAccount>
    {
        public FenvitorAccountEditingApp()
            : base()
        {
            // The title is read from the localized string table.
            Title = SR.GetString("AccountEditing_AccountContentName");
        }

        public override SEMObjectType EditingObjectType
        {
            get { return SEMObjectType.Account; }
        }

        protected override ObjectHandler<FenvitorAccount, Condition> CreateHandler()
        {
            return FenvitorObjectHandlerService.Instance.AccountHandler;
        }

        protected override GenericEditorControlBase CreateEditorControl()
        {
            return new FenvitorEditorHost<FenvitorAccountEditor>();
        }

        protected override ISEMSearchPanelArgumentsInitializer GetSearchPanelInitializer()
        {
            // The find box searches only the account Name column.
            return new SearchPanelInitializer
            {
                FindFilterColumns = new String[]
                {
                    FenvitorAccountProperty.Name.ToString()
                }
            };
        }

        #region Commands

        /// <summary>
        /// Assigned in RegisterCommands and null until then; RefreshCommand dereferences it when
        /// refreshing the navigator context menu.
        /// </summary>
        private CommandBag navPaste;

        #region Campaign Commands

        private CommandBag CampaignPasteCommand
        {
            get
            {
                // Fetched from the command service on first access and cached, so later reads
                // reuse the same CommandBag.
                return campaignPasteCommand ?? (campaignPasteCommand = CommandService.Default.GetConstantCommand("PasteFenvitorCampaign"));
            }
        }
        private CommandBag campaignPasteCommand;

        #endregion

        /// <summary>
        /// Accounts are not created in the editor.
        /// </summary>
        protected override bool TryCreateNew(out FenvitorAccount newItem)
        {
            newItem = null;
            return false;
        }

        protected override void RegisterCommands()
        {
            base.RegisterCommands();

            // This entry has no paste logic of its own: its handler passes its arguments to the
            // campaign paste command, so pasting into an account reuses the campaign paste
            // behaviour.
            navPaste = (CommandBag)RegisterConstantCommand()
                .Text(SR.GetString("Editing_Paste"))
                .OnEvent((Object obj, EventArgs sender) =>
                {
                    CampaignPasteCommand.Execute(obj, sender);
                })
                .Bind("AccountNavigatorContextMenu", String.Concat(commandGroupName, ".", (Int32)CommandGroups.Editing.CopyPaste))
                .Image(ThemeService.Default.Theme.GetPixel16Image("Paste_16"), null)
                .Tag(true)
                .Trace("Fenvitor", "Campaign", "Paste");

            // Only users with the advertiser editing permission get this command.
            navPaste.Permission = AdvertiserFunctionalPermission.Editing;
        }

        public override Boolean CanPaste()
        {
            // Both the campaign-specific clipboard check and the base check must pass.
            return AppUtils.CanPaste(SEMObjectDetailType.FenvitorCampaign) && base.CanPaste();
        }

        protected override void RefreshCommand(String commandBinderName, String groupName, object @object)
        {
            base.RefreshCommand(commandBinderName, groupName, @object);
            SEMAccountBase account = GlobalCachedObject.Instance.CurrentAccount;
            // Stays false when there is no current account, which keeps the paste entry disabled.
            Boolean allowNewCampaign = false;
            if (account != null)
            {
                allowNewCampaign = SecurityService.Default.AllowNewCampaign((Int32)SEMObjectUtils.GetSearchEngine(ObjectDetailType), account.AccountId);
            }
            // Other binders get only the base refresh; only this menu's paste entry depends on
            // campaign permission.
            if (commandBinderName == "AccountNavigatorContextMenu")
            {
                navPaste.Enabled = allowNewCampaign && CanPaste();
            }
        }

        #endregion

        protected override void DeleteItem(object sender, EventArgs e)
        {
        }
    }
}
