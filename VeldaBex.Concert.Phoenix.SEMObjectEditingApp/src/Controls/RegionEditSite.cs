using System;

using VeldaBex.Concert.SEMObjects;
using System.ComponentModel;
using System.Windows.Forms;


namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// Represents possible editing environment at RegionEdit control
    /// </summary>
    public class RegionEditSite : Component
    {
        /// <summary>
        /// Initializes the site with the strategy link and the proper editor
        /// </summary>
        /// <param name="button">The radio button to act like site's toggle at user interface</param>
        /// <param name="edit">The control type to appear</param>
        public RegionEditSite( RadioButton button, IRegionTargetEdit edit )
        {
            // The site keeps the button and editor it is given and subscribes to the button at
            // once, so both must be non-null here.
            Caption = button;
            Editor = edit;

            // bind event
            Caption.CheckedChanged += new EventHandler( Caption_CheckedChanged );
        }

        // Clean-up action here
        protected override void Dispose( bool disposing )
        {
            // The handler is detached only while the button still exists; if the button was
            // disposed first, unsubscribing is skipped.
            if ( disposing && !Caption.IsDisposed )
            {
                // unbind event
                Caption.CheckedChanged -= new EventHandler( Caption_CheckedChanged );
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Expands the editor part if its toggle is checked, otherwise collapse it
        /// </summary>
        private void Caption_CheckedChanged( object sender, EventArgs e )
        {
            // Checking a radio button unchecks its group peers, so each site in the group hides
            // its own editor while the picked one shows.
            if ( Caption.Checked )
            {
                // The editor must be a Control; if it is not, EditorControl is null and this
                // throws.
                EditorControl.Show();
                // Bringing the editor to the front keeps it above editors of other sites that
                // share the same spot.
                EditorControl.BringToFront();
            }
            else
            {
                EditorControl.SendToBack();
                EditorControl.Hide();
            }
        }

        /// <summary>
        /// Gets the the radio button to use as site's toggle
        /// </summary>
        public RadioButton Caption { get; private set; }
        /// <summary>
        /// Gets the control type to appear
        /// </summary>
        public IRegionTargetEdit Editor { get; private set; }

        /// <summary>
        /// Gets the control type to appear
        /// </summary>
        public Control EditorControl { get { return Editor as Control; } }

        /// <summary>
        /// Set this site to be on activated
        /// </summary>
        public void Activate() { Caption.Checked = true; }

        /// <summary>
        /// Gets or sets the hiding status
        /// </summary>
        public bool Visible
        {
            // Visibility follows the toggle button only; the editor's own visibility is driven by
            // the checked state.
            get { return Caption.Visible; }
            set { Caption.Visible = value; }
        }
    };


    /// <summary>
    /// Maps each targeting mode to a new editor instance; each call creates a fresh editor.
    /// </summary>
    public static class RegionTargetEditFactory
    {
        public static IRegionTargetEdit CreateEdit( RegionTargetEditType type )
        {
            switch ( type )
            {
                case RegionTargetEditType.ForAll: return new RegionEditForAll();
                case RegionTargetEditType.ForSpecific: return new RegionEditForSpecific();
                case RegionTargetEditType.ForInherit: return new RegionEditForInherit();
                // An undefined mode value fails fast instead of returning null.
                default: throw new InvalidEnumArgumentException( "type", (int)type, typeof( RegionTargetEditType ) );
            }
        }
    }
}
