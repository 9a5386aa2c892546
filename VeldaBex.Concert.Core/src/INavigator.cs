using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace VeldaBex.Concert.Core
{
    /// <summary>
    /// Provides all methods for navigator 
    /// </summary>
	public interface INavigator : IApp
	{
		/// <summary>
		/// Actives current navigator
		/// </summary>
		void Activate();

		/// <summary>
		/// Inactives current navigator
		/// </summary>
		void Inactivate();

        /// <summary>
        /// Gets navigator items which represent service content entries consists of navigator
        /// </summary>
        List<NavigatorItem> NavigatorItems { get; }

        /// <summary>
        /// Gets navigator control to display on host
        /// </summary>
        Control NavigatorControl { get; }

        /// <summary>
        /// Gets whether current navigator has been actived.
        /// </summary>
        bool IsActivated { get; }

        /// <summary>
        /// Gets whether current navigator has been loaded
        /// </summary>
        bool NavigatorLoaded { get; }

		/// <summary>
		/// Gets title for navigator
		/// </summary>
		string Title { get; }
		
		/// <summary>
		/// Gets description for navigator
		/// </summary>
		string Description { get; }
		
		/// <summary>
		/// Gets small image for navigator
		/// </summary>
		System.Drawing.Image SmallImage { get; }
		
		/// <summary>
		/// Gets large image for navigator
		/// </summary>
		System.Drawing.Image LargeImage { get; }

        #region Query Available
        /// <summary>
        /// Query whether this navigator is available, default should return true
        /// </summary>
        bool Available { get; }
        #endregion        

        event EventHandler Activated;
        event EventHandler Inactivated;
        event EventHandler Load;

		/// <summary>
		/// Selects the specified target object.
		/// </summary>
		/// <param name="targetObject">The target object.</param>
		void Select(object targetObject);

        /// <summary>
        /// Gets or sets whether this navigator entry visible
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// trigger visible property changes
        /// </summary>
        event EventHandler VisibleChanged;
	}

	/// <summary>
	/// One navigator is current at a time.
	/// </summary>
	public interface INavigatorHost
	{
		void InitializeGroup(string group);

        void ActivateNavigator(INavigator navigator);
        void InactivateNavigator(INavigator navigator);
		INavigator CurrentNavigator { get; set; }
	}
}
