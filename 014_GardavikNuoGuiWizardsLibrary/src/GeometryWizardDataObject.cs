/*
 * Holds the editable inputs of a building geometry wizard: orientation, depth, width, height,
 * storey count, and, for each of the four sides, whether windows and doors are present and how big
 * they are. Every property setter compares the new value with the stored one and calls
 * OnPropertyChanged only when they differ, so assigning the same value again stays silent.
 * SetDefaultValues calls the base reset, then assigns a fixed starting set while NoPropertyChanged
 * is true, and clears the flag at the end. SideHelper adds small mappings over Side that pair a
 * side with its opposite or group it by axis.
 */
using System;
using System.Drawing;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.Wizards.Utility;
using Gardavik.NuoGui.Wizards.Library.Properties;

namespace Gardavik.NuoGui.Wizards.Library
{
    public class GeometryWizardDataObject : WizardDataObject
    {
        /// <summary>
        /// An auto-property with no comparison and no OnPropertyChanged call, unlike the other
        /// properties here. SetDefaultValues never touches it, so a reset keeps the current
        /// Geometry.
        /// </summary>
        public Geometry Geometry { get; set; }
        #region Properties

        /// <summary>
        /// The backing field of WindowsRightPerMeter, declared apart from the other right-side
        /// fields and read and written only through that property.
        /// </summary>
        private double windowsRightPerMeter;

        private int orientationAngle;
        /// <summary>
        /// Stored as an int, so only whole degrees can be held. SetDefaultValues sets it to 0.
        /// </summary>
        public int OrientationAngle
        {
            get
            {
                return this.orientationAngle;
            }
            set
            {
                // This check guards every setter in the class. Writing the value already held does
                // nothing, so a binding that writes back the same number does not trigger another
                // notification.
                if(value != orientationAngle)
                {
                    orientationAngle = value;
                    OnPropertyChanged();
                }

            }
        }
        private double depth;
        /// <summary>
        /// Defaults to 7. Doubles are compared with exact equality, so 7 and 7.0000001 count as
        /// different and raise a notification, while assigning double.NaN always counts as a change
        /// because NaN never equals itself.
        /// </summary>
        public double Depth
        {
            get
            {
                return this.depth;
            }
            set
            {
                if(value != depth)
                {
                    depth = value;
                    OnPropertyChanged();
                }

            }
        }
        private double width;
        /// <summary>
        /// Defaults to 5.5 and uses the same exact-equality change check as Depth.
        /// </summary>
        public double Width
        {
            get
            {
                return this.width;
            }
            set
            {
                if(value != width)
                {
                    width = value;
                    OnPropertyChanged();
                }

            }
        }
        private double height;
        /// <summary>
        /// Defaults to 5.4. It is stored independently of Storeys: changing the storey count leaves
        /// Height as it is, and no ratio between the two is kept here.
        /// </summary>
        public double Height
        {
            get
            {
                return this.height;
            }
            set
            {
                if(value != height)
                {
                    height = value;
                    OnPropertyChanged();
                }

            }
        }
        private int storeys;
        /// <summary>
        /// Defaults to 3. The setter checks no range, so zero or a negative count is stored and
        /// announced like any other value.
        /// </summary>
        public int Storeys
        {
            get
            {
                return this.storeys;
            }
            set
            {
                if(storeys != value)
                {
                    storeys = value;
                    OnPropertyChanged();
                }

            }
        }
        private bool windowsFrontPresent;
        /// <summary>
        /// This is the first of four parallel window groups (Front, Left, Rear, Right). Each group
        /// has Present, InputType, Height, Width, Percentage and PerMeter, and each is reset to the
        /// same defaults.
        /// </summary>
        public bool WindowsFrontPresent
        {
            get
            {
                return this.windowsFrontPresent;
            }
            set
            {
                if(windowsFrontPresent != value)
                {
                    windowsFrontPresent = value;
                    OnPropertyChanged();
                }

            }
        }
        private WindowInputType windowsFrontInputType;
        /// <summary>
        /// Reset to WindowInputType.Percentage. All the sizing values (percentage, width and
        /// height, per meter) stay stored whatever type is selected, and changing the type
        /// overwrites none of them.
        /// </summary>
        public WindowInputType WindowsFrontInputType
        {
            get
            {
                return this.windowsFrontInputType;
            }
            set
            {
                if(windowsFrontInputType != value)
                {
                    windowsFrontInputType = value;
                    OnPropertyChanged();
                }

            }
        }
        private double windowsFrontHeight;
        /// <summary>
        /// Defaults to 2. Together with WindowsFrontWidth it is one of the sizing values kept
        /// alongside the percentage.
        /// </summary>
        public double WindowsFrontHeight
        {
            get
            {
                return this.windowsFrontHeight;
            }
            set
            {
                if(windowsFrontHeight != value)
                {
                    windowsFrontHeight = value;
                    OnPropertyChanged();
                }

            }
        }
        private double windowsFrontWidth;
        public double WindowsFrontWidth
        {
            get
            {
                return this.windowsFrontWidth;
            }
            set
            {
                if(windowsFrontWidth != value)
                {
                    windowsFrontWidth = value;
                    OnPropertyChanged();
                }

            }
        }
        private double windowsFrontPercentage;
        /// <summary>
        /// Defaults to 30. The value is stored as given, with no clamping to the range 0 to 100.
        /// </summary>
        public double WindowsFrontPercentage
        {
            get
            {
                return this.windowsFrontPercentage;
            }
            set
            {
                if(windowsFrontPercentage != value)
                {
                    windowsFrontPercentage = value;
                    OnPropertyChanged();
                }

            }
        }
        private double windowsFrontPerMeter;
        /// <summary>
        /// Defaults to 4. Like every double here, it is accepted without a sign or range check.
        /// </summary>
        public double WindowsFrontPerMeter
        {
            get
            {
                return this.windowsFrontPerMeter;
            }
            set
            {
                if(windowsFrontPerMeter != value)
                {
                    windowsFrontPerMeter = value;
                    OnPropertyChanged();
                }

            }
        }
        private bool windowsLeftPresent;
        /// <summary>
        /// The left-side window group has the same layout and defaults as the front group: not
        /// present, Percentage input, 30 percent, 3 wide by 2 high, 4 per meter.
        /// </summary>
        public bool WindowsLeftPresent
        {
            get
            {
                return this.windowsLeftPresent;
            }
            set
            {
                if(windowsLeftPresent != value)
                {
                    windowsLeftPresent = value;
                    OnPropertyChanged();
                }

            }
        }
        private WindowInputType windowsLeftInputType;
        public WindowInputType WindowsLeftInputType
        {
            get
            {
                return this.windowsLeftInputType;
            }
            set
            {
                if(windowsLeftInputType != value)
                {
                    windowsLeftInputType = value;
                    OnPropertyChanged();
                }

            }
        }
        /// <summary>
        /// Defaults to 2, set by the same SetDefaultValues block as the left width, percentage and
        /// per-meter values.
        /// </summary>
        private double windowsLeftHeight;
        public double WindowsLeftHeight
        {
            get
            {
                return this.windowsLeftHeight;
            }
            set
            {
                if(windowsLeftHeight != value)
                {
                    windowsLeftHeight = value;
                    OnPropertyChanged();
                }

            }
        }
        private double windowsLeftWidth;
        public double WindowsLeftWidth
        {
            get
            {
                return this.windowsLeftWidth;
            }
            set
            {
                if(windowsLeftWidth != value)
                {
                    windowsLeftWidth = value;
                    OnPropertyChanged();
                }

            }
        }
        private double windowsLeftPercentage;
        public double WindowsLeftPercentage
        {
            get
            {
                return this.windowsLeftPercentage;
            }
            set
            {
                if(windowsLeftPercentage != value)
                {
                    windowsLeftPercentage = value;
                    OnPropertyChanged();
                }

            }
        }
        private double windowsLeftPerMeter;
        public double WindowsLeftPerMeter
        {
            get
            {
                return this.windowsLeftPerMeter;
            }
            set
            {
                if(windowsLeftPerMeter != value)
                {
                    windowsLeftPerMeter = value;
                    OnPropertyChanged();
                }

            }
        }
        private bool windowsRearPresent;
        /// <summary>
        /// The rear-side window group, with the same layout and defaults as the front and left
        /// groups.
        /// </summary>
        public bool WindowsRearPresent
        {
            get
            {
                return this.windowsRearPresent;
            }
            set
            {
                if(windowsRearPresent != value)
                {
                    windowsRearPresent = value;
                    OnPropertyChanged();
                }

            }
        }
        private WindowInputType windowsRearInputType;
        public WindowInputType WindowsRearInputType
        {
            get
            {
                return this.windowsRearInputType;
            }
            set
            {
                if(windowsRearInputType != value)
                {
                    windowsRearInputType = value;
                    OnPropertyChanged();
                }

            }
        }
        private double windowsRearHeight;
        public double WindowsRearHeight
        {
            get
            {
                return this.windowsRearHeight;
            }
            set
            {
                if(windowsRearHeight != value)
                {
                    windowsRearHeight = value;
                    OnPropertyChanged();
                }

            }
        }
        private double windowsRearWidth;
        public double WindowsRearWidth
        {
            get
            {
                return this.windowsRearWidth;
            }
            set
            {
                if(windowsRearWidth != value)
                {
                    windowsRearWidth = value;
                    OnPropertyChanged();
                }

            }
        }
        private double windowsRearPercentage;
        /// <summary>
        /// Defaults to 30. The setter neither clamps it nor relates it to the rear width and
        /// height, so the three values can disagree.
        /// </summary>
        public double WindowsRearPercentage
        {
            get
            {
                return this.windowsRearPercentage;
            }
            set
            {
                if(windowsRearPercentage != value)
                {
                    windowsRearPercentage = value;
                    OnPropertyChanged();
                }

            }
        }
        private double windowsRearPerMeter;
        public double WindowsRearPerMeter
        {
            get
            {
                return this.windowsRearPerMeter;
            }
            set
            {
                if(windowsRearPerMeter != value)
                {
                    windowsRearPerMeter = value;
                    OnPropertyChanged();
                }

            }
        }
        private bool windowsRightPresent;
        /// <summary>
        /// The right-side window group, the last of the four. Its PerMeter value uses the field
        /// declared near the top of the region.
        /// </summary>
        public bool WindowsRightPresent
        {
            get
            {
                return this.windowsRightPresent;
            }
            set
            {
                if(windowsRightPresent != value)
                {
                    windowsRightPresent = value;
                    OnPropertyChanged();
                }

            }
        }
        private WindowInputType windowsRightInputType;
        public WindowInputType WindowsRightInputType
        {
            get
            {
                return this.windowsRightInputType;
            }
            set
            {
                if(windowsRightInputType != value)
                {
                    windowsRightInputType = value;
                    OnPropertyChanged();
                }

            }
        }
        private double windowsRightHeight;
        public double WindowsRightHeight
        {
            get
            {
                return this.windowsRightHeight;
            }
            set
            {
                if(windowsRightHeight != value)
                {
                    windowsRightHeight = value;
                    OnPropertyChanged();
                }

            }
        }
        private double windowsRightWidth;
        public double WindowsRightWidth
        {
            get
            {
                return this.windowsRightWidth;
            }
            set
            {
                if(windowsRightWidth != value)
                {
                    windowsRightWidth = value;
                    OnPropertyChanged();
                }

            }
        }
        private double windowsRightPercentage;
        public double WindowsRightPercentage
        {
            get
            {
                return this.windowsRightPercentage;
            }
            set
            {
                if(windowsRightPercentage != value)
                {
                    windowsRightPercentage = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// This property reads and writes windowsRightPerMeter, the field declared at the top of
        /// the region rather than next to it.
        /// </summary>
        public double WindowsRightPerMeter
        {
            get
            {
                return this.windowsRightPerMeter;
            }
            set
            {
                if(windowsRightPerMeter != value)
                {
                    windowsRightPerMeter = value;
                    OnPropertyChanged();
                }

            }
        }
        private bool doorsFrontPresent;
        /// <summary>
        /// Each door group has only Present, Width and Height. SetDefaultValues never assigns the
        /// four Present flags, so a reset keeps the presence each side had, which is false on a
        /// fresh object.
        /// </summary>
        public bool DoorsFrontPresent
        {
            get
            {
                return this.doorsFrontPresent;
            }
            set
            {
                if(doorsFrontPresent != value)
                {
                    doorsFrontPresent = value;
                    OnPropertyChanged();
                }

            }
        }
        private double doorsFrontWidth;
        /// <summary>
        /// Door widths default to 0.8 and door heights to 2.3 on every side.
        /// </summary>
        public double DoorsFrontWidth
        {
            get
            {
                return this.doorsFrontWidth;
            }
            set
            {
                if(doorsFrontWidth != value)
                {
                    doorsFrontWidth = value;
                    OnPropertyChanged();
                }

            }
        }
        private double doorsFrontHeight;
        public double DoorsFrontHeight
        {
            get
            {
                return this.doorsFrontHeight;
            }
            set
            {
                if(doorsFrontHeight != value)
                {
                    doorsFrontHeight = value;
                    OnPropertyChanged();
                }

            }
        }
        private bool doorsRearPresent;
        /// <summary>
        /// The rear door group follows the front one. Its presence flag is likewise left alone by
        /// SetDefaultValues.
        /// </summary>
        public bool DoorsRearPresent
        {
            get
            {
                return this.doorsRearPresent;
            }
            set
            {
                if(doorsRearPresent != value)
                {
                    doorsRearPresent = value;
                    OnPropertyChanged();
                }

            }
        }
        private double doorsRearWidth;
        public double DoorsRearWidth
        {
            get
            {
                return this.doorsRearWidth;
            }
            set
            {
                if(doorsRearWidth != value)
                {
                    doorsRearWidth = value;
                    OnPropertyChanged();
                }

            }
        }
        private double doorsRearHeight;
        public double DoorsRearHeight
        {
            get
            {
                return this.doorsRearHeight;
            }
            set
            {
                if(doorsRearHeight != value)
                {
                    doorsRearHeight = value;
                    OnPropertyChanged();
                }

            }
        }
        private bool doorsLeftPresent;
        /// <summary>
        /// The left door group, with the same defaults as the other door sides: 0.8 wide, 2.3 high,
        /// presence unchanged by a reset.
        /// </summary>
        public bool DoorsLeftPresent
        {
            get
            {
                return this.doorsLeftPresent;
            }
            set
            {
                if(doorsLeftPresent != value)
                {
                    doorsLeftPresent = value;
                    OnPropertyChanged();
                }

            }
        }
        private double doorsLeftWidth;
        public double DoorsLeftWidth
        {
            get
            {
                return this.doorsLeftWidth;
            }
            set
            {
                if(doorsLeftWidth != value)
                {
                    doorsLeftWidth = value;
                    OnPropertyChanged();
                }

            }
        }
        private double doorsLeftHeight;
        public double DoorsLeftHeight
        {
            get
            {
                return this.doorsLeftHeight;
            }
            set
            {
                if(doorsLeftHeight != value)
                {
                    doorsLeftHeight = value;
                    OnPropertyChanged();
                }

            }
        }
        private bool doorsRightPresent;
        /// <summary>
        /// The right door group, the last of the four door sides.
        /// </summary>
        public bool DoorsRightPresent
        {
            get
            {
                return this.doorsRightPresent;
            }
            set
            {
                if(doorsRightPresent != value)
                {
                    doorsRightPresent = value;
                    OnPropertyChanged();
                }

            }
        }
        private double doorsRightWidth;
        public double DoorsRightWidth
        {
            get
            {
                return this.doorsRightWidth;
            }
            set
            {
                if(doorsRightWidth != value)
                {
                    doorsRightWidth = value;
                    OnPropertyChanged();
                }

            }
        }
        private double doorsRightHeight;
        public double DoorsRightHeight
        {
            get
            {
                return this.doorsRightHeight;
            }
            set
            {
                if(doorsRightHeight != value)
                {
                    doorsRightHeight = value;
                    OnPropertyChanged();
                }

            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// base.SetDefaultValues runs first, so the assignments below take precedence over anything
        /// the base assigns to the same properties.
        /// </summary>
        public override void SetDefaultValues()
        {
            base.SetDefaultValues();

            // Every assignment between here and the final reset of the flag runs with
            // NoPropertyChanged set. The setters still compare values and still call
            // OnPropertyChanged; how those calls are handled while the flag is set is up to
            // WizardDataObject.
            NoPropertyChanged = true;

            // No setter here reads another property, so the order of these assignments does not
            // change the final state.
            this.Storeys = 3;

            this.OrientationAngle = 0;
            this.Depth = 7;
            this.Width = 5.5;
            this.Height = 5.4;

            // Windows are switched off on all four sides, but their sizing values are still
            // filled. A side switched on later therefore starts from 30 percent, 3 by 2, or 4 per
            // meter, depending on the input type.
            this.WindowsFrontPresent = false;
            this.WindowsFrontInputType = WindowInputType.Percentage;
            this.WindowsFrontPercentage = 30;
            this.WindowsFrontWidth = 3;
            this.WindowsFrontHeight = 2;
            this.WindowsFrontPerMeter = 4;

            this.WindowsLeftPresent = false;
            this.WindowsLeftInputType = WindowInputType.Percentage;
            this.WindowsLeftPercentage = 30;
            this.WindowsLeftWidth = 3;
            this.WindowsLeftHeight = 2;
            this.WindowsLeftPerMeter = 4;

            this.WindowsRearPresent = false;
            this.WindowsRearInputType = WindowInputType.Percentage;
            this.WindowsRearPercentage = 30;
            this.WindowsRearWidth = 3;
            this.WindowsRearHeight = 2;
            this.WindowsRearPerMeter = 4;

            this.WindowsRightPresent = false;
            this.WindowsRightInputType = WindowInputType.Percentage;
            this.WindowsRightPercentage = 30;
            this.WindowsRightWidth = 3;
            this.WindowsRightHeight = 2;
            this.WindowsRightPerMeter = 4;

            // Only the door sizes are reset; the door Present flags are not assigned.
            this.DoorsFrontWidth = 0.8;
            this.DoorsFrontHeight = 2.3;
            this.DoorsLeftWidth = 0.8;
            this.DoorsLeftHeight = 2.3;
            this.DoorsRearWidth = 0.8;
            this.DoorsRearHeight = 2.3;
            this.DoorsRightWidth = 0.8;
            this.DoorsRightHeight = 2.3;

            // Cleared last, so only the assignments above run with the flag set.
            NoPropertyChanged = false;
        }

        /// <summary>
        /// The drawing hook for derived wizards. This base version throws NotImplementedException,
        /// so a subclass that is painted has to override it to draw into g within size for the
        /// given viewpoint.
        /// </summary>
        public virtual void Paint(Graphics g, Size size, Viewpoint viewpoint)
        {
            throw new NotImplementedException("Paint(Graphics g, Size size, Viewpoint viewpoint) is not implemented!");
        }
        #endregion
    }

    /// <summary>
    /// Static helpers that map a Side to its opposite or sort it by axis.
    /// </summary>
    public static class SideHelper
    {
        /// <summary>
        /// Left and Right swap, Rear maps to Front, and Front shares the default branch that
        /// returns Rear. An undefined value such as (Side)99 therefore also returns Rear instead of
        /// throwing.
        /// </summary>
        public static Side OppositeSide(Side s)
        {
            switch (s)
            {
                case Side.Left:
                    return Side.Right;
                case Side.Right:
                    return Side.Left;
                case Side.Rear:
                    return Side.Front;
                case Side.Front:
                default:
                    return Side.Rear;
            }
        }

        /// <summary>
        /// Returns true only for Front and Rear. For each of the four named sides, exactly one of
        /// this method and LeftOrRight returns true.
        /// </summary>
        public static bool FrontOrRear(Side s)
        {
            return (s == Side.Front || s == Side.Rear);
        }

        /// <summary>
        /// Returns true only for Left and Right. For an undefined Side value, both this method and
        /// FrontOrRear return false.
        /// </summary>
        public static bool LeftOrRight(Side s)
        {
            return (s == Side.Left || s == Side.Right);
        }


    }
}
