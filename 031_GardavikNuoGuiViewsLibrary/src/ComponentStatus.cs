/*
 * Holds the enabled, highlighted and label state of a component, plus a list of rectangles that
 * RegionContains tests points against. Each of the three state setters raises
 * ComponentStatusChanged only when the value really changes; replacing the region list raises
 * nothing. The three-argument constructor is the one ComponentStatusConverter's InstanceDescriptor
 * targets, so its signature must stay in step with the converter.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Gardavik.NuoGui.Views.Library
{

    public class ComponentStatus
    {

        private bool highlighted;

        public delegate void ComponentStatusChangedEventHandler(object sender, System.EventArgs e);
        public event ComponentStatusChangedEventHandler ComponentStatusChanged;

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                // Assigning the current value again raises no event; with no subscribers the
                // change is stored silently.
                if (enabled != value)
                {
                    enabled = value;
                    if (ComponentStatusChanged != null)
                    {
                        ComponentStatusChanged(this, System.EventArgs.Empty);
                    }
                }
            }
        }

        public bool Highlighted
        {
            get
            {
                return highlighted;
            }
            set
            {
                if (highlighted != value)
                {
                    highlighted = value;
                    if (ComponentStatusChanged != null)
                    {
                        ComponentStatusChanged(this, System.EventArgs.Empty);
                    }
                }
            }
        }

        public string Label
        {
            get
            {
                return label;
            }
            set
            {
                // String inequality compares contents, so an equal but separate string raises no
                // event.
                if (label != value)
                {
                    label = value;
                    if (ComponentStatusChanged != null)
                    {
                        ComponentStatusChanged(this, System.EventArgs.Empty);
                    }
                }
            }
        }

        private bool enabled = true;
        private string label = "";
        private List<RectangleF> lstRegions = new List<RectangleF>();

        public ComponentStatus()
        {
            enabled = true;
            highlighted = false;
            label = "";
        }

        public ComponentStatus(bool enabled, bool highlighted, string label)
        {
            this.enabled = enabled;
            this.highlighted = highlighted;
            this.label = label;
        }

        public List<RectangleF> LstRegions
        {
            get
            {
                return lstRegions;
            }
            set
            {
                if (value != lstRegions)
                {
                    lstRegions = value;
                }
            }
        }

        /// <summary>
        /// True if any rectangle holds the point; an empty list gives false. RectangleF.Contains
        /// excludes the right and bottom edges, so with regions (0,0,10,10) and (20,0,10,10) the
        /// point (10,5) gives false and (25,5) gives true.
        /// </summary>
        public bool RegionContains(int x, int y)
        {
            bool contained = false;
            foreach (RectangleF rect in LstRegions)
            {
                contained = rect.Contains(x, y) | contained;
            }
            return contained;
        }

    }
}
