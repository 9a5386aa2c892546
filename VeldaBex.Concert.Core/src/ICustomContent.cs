using System;
using System.Windows.Forms;

namespace VeldaBex.Concert.Core
{
    /// <summary>
    /// Content is an app, so it also has Start, Stop and an AppId.
    /// </summary>
    public interface ICustomContent : IApp
    {
        /// <summary>
        /// Actives current control
        /// </summary>
        void Activate();

        /// <summary>
        /// active control after processing setting OnActivateContent
        /// </summary>
        /// <param name="OnActivateContent"></param>
        void Activate(Action<ICustomContent> OnActivateContent);

        /// <summary>
        /// Inactives current control
        /// </summary>
        void Inactivate();

        /// <summary>
        /// Gets current control
        /// </summary>
        Control ContentControl { get; }

        /// <summary>
        /// Gets whether current control has been actived.
        /// </summary>
        bool IsActivated { get; }

        /// <summary>
        /// Setters on these properties are expected to raise PropertyChanged.
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Gets or sets description for current content
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets small image for current content
        /// </summary>
        System.Drawing.Image SmallImage { get; set; }

        /// <summary>
        /// Gets large image for current content
        /// </summary>
        System.Drawing.Image LargeImage { get; set; }

        event EventHandler Activated;
        event EventHandler Inactivated;
        event EventHandler Load;
        event EventHandler<AppPropertyChangedEventArgs> PropertyChanged;

        /// <summary>
        /// Shows whether Load has already fired.
        /// </summary>
        bool ContentLoaded { get; }
    }

    public interface ICustomContentHost
    {
        /// <summary>
        /// Get host control that is used to contain custom content
        /// </summary>
        Control HostControl { get; }

        /// <summary>
        /// Inialize tree groups
        /// </summary>
        /// <param name="groups"></param>
        void InitializeGroups(AppGroupSetting[] groups);

        /// <summary>
        /// Activates specifed custom content
        /// </summary>
        /// <param name="content"></param>
        void ActivateContent(ICustomContent content);

        /// <summary>
        /// Inactivates specifed custom content
        /// </summary>
        /// <param name="content"></param>
        void InactivateContent(ICustomContent content);
        
        /// <summary>
        /// Clears all bound items
        /// </summary>
        void Clear();
        
		/// <summary>
		/// Gets or sets the current content.
		/// </summary>
		/// <value>The current content.</value>
        ICustomContent CurrentContent {get;set;}
        
        /// <summary>
        /// Gets actived content.
        /// </summary>
        ICustomContent ActivatingContent { get; }

        /// <summary>
        /// Begin update items, use this to avoid layout item while adding or removing one too quickly
        /// </summary>
        void BeginUpdate();

        /// <summary>
        /// End update items
        /// </summary>
        void EndUpdate();
    }

    public interface ICustomContentHostContainer
    {
        /// <summary>
        /// Setups host control
        /// </summary>
        /// <param name="host"></param>
        void ActivateContentHost(ICustomContentHost host);

        /// <summary>
        /// Inactivates specified host
        /// </summary>
        /// <param name="host"></param>
        void InactivateContentHost(ICustomContentHost host);        
    }
}
