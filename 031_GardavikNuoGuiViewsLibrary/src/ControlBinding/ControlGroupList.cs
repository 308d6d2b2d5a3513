/*
 * Sorts controls into ControlGroup objects by parent control and exposes the groups read-only.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.Library.ControlBinding
{
    public class ControlGroupList
    {
        private List<ControlGroup> _groups = new List<ControlGroup>();

        public ReadOnlyCollection<ControlGroup> Groups { get { return _groups.AsReadOnly(); } }

        /// <summary>
        /// Appends c to the first group whose Parent is parent, unless c is that parent itself;
        /// otherwise it starts a new group whose Parent is c, not parent.
        /// </summary>
        public void Add(Control c, Control parent)
        {
            var done = false;

            foreach (var item in _groups)
                if (item.Parent == parent && c != parent) //can't be in the group of itself..
                {
                    item.AssociatedControls.Add(c);
                    done = true;
                    break;
                }

            if (!done)
                _groups.Add(new ControlGroup(c));
        }

        /// <summary>
        /// A null parent only matches a group whose Parent is null, so this normally starts a new
        /// group led by c.
        /// </summary>
        public void Add(Control c)
        {
            Add(c, null);
        }
    }
}
