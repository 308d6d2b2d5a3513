/*
 * Describes one wizard page as a user control, its title and its icon, all given to the
 * constructor and replaceable later through the properties.
 */
using System.Windows.Forms;

namespace Gardavik.NuoGui.Wizards.Library
{
    /// <summary>
    /// Simple object for defining the user controls in the wizard
    /// </summary>
    public class UserControlInfo
    {
        private UserControl userControl;
        private string title;
        private System.Drawing.Icon icon;

        public UserControl UserControl
        {
            get { return this.userControl; }
            set
            {
                // Reference equality for the control and icon and value equality for the title; an
                // equal value only skips a redundant assignment, as no change event exists.
                if (value == this.userControl) return;

                this.userControl = value;
            }
        }

        public string Title
        {
            get { return this.title; }
            set
            {
                if (value == this.title) return;

                this.title = value;
            }
        }

        public System.Drawing.Icon Icon
        {
            get { return this.icon; }
            set
            {
                if (value == this.icon) return;

                this.icon = value;
            }
        }

        /// <summary>
        /// Constructor for user control info
        /// </summary>
        public UserControlInfo(System.Windows.Forms.UserControl userControl, string title, System.Drawing.Icon icon)
        {
            // The constructor goes through the property setters, so null arguments leave the
            // fields null.
            UserControl = userControl;
            Title = title;
            Icon = icon;
        }
    }
}
