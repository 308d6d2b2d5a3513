/*
 * Holds the geometry wizard's house inputs: roof shape, ridge and eave heights, dormers, facade
 * extensions, an extension roof and template choices. It derives building limits from them and
 * draws top and side previews. Every setter ignores unchanged values and then calls
 * OnPropertyChanged, whose override clears the dormer and extension-roof flags that the current
 * roof no longer allows before notifying once. DormAllowed, CalcMaxWindowLength, GetHeightOfFloor
 * and CalculateMaxDormerDepth combine these values with Width, Depth, Height and Storeys, which
 * this class does not declare. Paint runs three steps per view in a fixed order: compute the
 * drawable area, fit the building to a pixel-per-metre ratio, then draw using the shared pixel
 * fields those steps fill.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.Plugin.Framework;
using WW.Cad.Base;

// ReSharper disable once CheckNamespace
namespace Gardavik.NuoGui.Wizards.Library
{
	/// <summary>
	/// Datamodel for GeometryWizard
	/// </summary>
	public class HouseData : GeometryWizardDataObject, IDisposable
	{
		#region Properties & Fields

		/// <summary>
		/// Aspect-to-template map; the property has no setter, so the same dictionary instance
		/// lasts as long as the object and entries are added through the returned reference.
		/// </summary>
		public Dictionary<AspectDefinitionBase, AspectTemplate> ModuleTemplates { get; } = new Dictionary<AspectDefinitionBase, AspectTemplate>();

		/// <summary>
		/// Threshold for treating two doubles as equal, used by every double setter and by the
		/// height comparisons below; for example, setting RidgeHeight to 2.500005 when it holds 2.5
		/// changes nothing and raises no notification.
		/// </summary>
		private const double Tolerance = 0.00001;

		/// <summary>
		/// Backing fields for the properties below; all are written only through their setters in
		/// this file, while _distanceToRidge and the dormer floor fields are also read directly by
		/// the calculations and the painting.
		/// </summary>
		private double _heightFirstStorey;
		private double _distanceToRidge;
		private bool _dormerFront;
		private double _dormerFrontHeight;
		private double _dormerFrontWidth;
		private int _dormerFrontOnFloor;
		private bool _dormerLeft;
		private double _dormerLeftHeight;
		private double _dormerLeftWidth;
		private int _dormerLeftOnFloor;
		private bool _dormerRear;
		private double _dormerRearHeight;
		private double _dormerRearWidth;
		private int _dormerRearOnFloor;
		private bool _dormerRight;
		private double _dormerRightHeight;
		private double _dormerRightWidth;
		private int _dormerRightOnFloor;
		/// <summary>
		/// Dormer window flags and sizes are only stored and defaulted here; no code in this file
		/// reads them.
		/// </summary>
		private bool _dormerWindowFront;
		private double _dormerWindowFrontLength;
		private double _dormerWindowFrontWidth;
		private bool _dormerWindowLeft;
		private double _dormerWindowLeftLength;
		private double _dormerWindowLeftWidth;
		private bool _dormerWindowRear;
		private double _dormerWindowRearLength;
		private double _dormerWindowRearWidth;
		private bool _dormerWindowRight;
		private double _dormerWindowRightLength;
		private double _dormerWindowRightWidth;
		private bool _extensionRoof;
		private double _extensionRoofHeight;
		private HorizontalLocation _extensionRoofHLocation;
		private double _extensionRoofLength;
		private VerticalLocation _extensionRoofVLocation;
		private double _extensionRoofWidth;
		private bool _frontFacadeExtension;
		private double _frontFacadeExtensionHeight;
		private double _frontFacadeExtensionLength;
		private HorizontalLocation _frontFacadeExtensionLocation;
		private double _frontFacadeExtensionWidth;
		private double _height1;
		private double _height2;
		private bool _leftFacadeExtension;
		private double _leftFacadeExtensionHeight;
		private double _leftFacadeExtensionLength;
		private VerticalLocation _leftFacadeExtensionLocation;
		private double _leftFacadeExtensionWidth;
		private bool _rearFacadeExtension;
		private double _rearFacadeExtensionHeight;
		private double _rearFacadeExtensionLength;
		private HorizontalLocation _rearFacadeExtensionLocation;
		private double _rearFacadeExtensionWidth;
		private double _ridgeHeight;
		private bool _ridgeInLengthDirection;
		private bool _rightFacadeExtension;
		private double _rightFacadeExtensionHeight;
		private double _rightFacadeExtensionLength;
		private VerticalLocation _rightFacadeExtensionLocation;
		private double _rightFacadeExtensionWidth;
		private RoofType _roofType;
		private Side _straightSide;
		/// <summary>
		/// Switches the top preview between window labels and extension dimension labels; it is
		/// read only inside this class through the private getter.
		/// </summary>
		private bool _windowValuesVisible;
		private OrganizationTemplate _organisationTemplate;
		private VentilationTemplate _ventilationTemplate;
		private EmissionTemplate _emissionTemplate;
		private EmissionDhwTemplate _emissionDhwTemplate;
		private ArchitecturalTemplate _architecturalTemplate;
		private RoomRequirementsTemplate _roomRequirementsTemplate;

		/// <summary>
		/// Roof shape that drives almost every calculation and drawing branch; because the setter
		/// calls OnPropertyChanged, moving away from FlatRoof clears ExtensionRoof and drops
		/// dormers on sides DormAllowed rejects for the new shape.
		/// </summary>
		public RoofType RoofType
		{
			get
			{
				return _roofType;
			}
			set
			{
				// Returning on an equal value keeps OnPropertyChanged and its dormer re-check from
				// running when nothing changed.
				if (value == _roofType)
				{
					return;
				}
				_roofType = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Side without a slope, read for SingleSlantingRoof and ThreeSidedSlantingRoof in
		/// DormAllowed and in both previews.
		/// </summary>
		public Side StraightSide
		{
			get
			{
				return _straightSide;
			}
			set
			{
				if (value == _straightSide)
				{
					return;
				}
				_straightSide = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Selects which pair of sides slopes for double and asymmetrical roofs: DormAllowed
		/// inverts it for front and rear, and the top preview draws the ridge vertically when it is
		/// true and horizontally otherwise.
		/// </summary>
		public bool RidgeInLengthDirection
		{
			get
			{
				return _ridgeInLengthDirection;
			}
			set
			{
				if (value == _ridgeInLengthDirection)
				{
					return;
				}
				_ridgeInLengthDirection = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Vertical rise of the roof for every shape except the asymmetrical one; GetHeightOfFloor
		/// takes Height minus this as the eave level, and the side view draws the eave line this
		/// far below the top.
		/// </summary>
		public double RidgeHeight
		{
			get
			{
				return _ridgeHeight;
			}
			set
			{
				// Tolerance comparison rather than ==, so tiny floating-point differences from a
				// bound editor raise no notification.
				if (Math.Abs(value - _ridgeHeight) < Tolerance)
				{
					return;
				}
				_ridgeHeight = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Eave height of the first slope of the asymmetrical roof; left and front sides use it in
		/// DormAllowed, CalcMaxWindowLength and CalculateMaxDormerDepth, and when it equals Height
		/// that slope counts as having no rise.
		/// </summary>
		public double Height1
		{
			get
			{
				return _height1;
			}
			set
			{
				if (Math.Abs(value - _height1) < Tolerance)
				{
					return;
				}
				_height1 = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Eave height of the second slope of the asymmetrical roof, used for the right and rear
		/// sides wherever Height1 serves left and front.
		/// </summary>
		public double Height2
		{
			get
			{
				return _height2;
			}
			set
			{
				if (Math.Abs(value - _height2) < Tolerance)
				{
					return;
				}
				_height2 = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Ground storey height; GetHeightOfFloor(1) returns it, the side view bounds front, rear
		/// and right extension heights by it, and on asymmetrical roofs it is compared to Height1
		/// and Height2.
		/// </summary>
		public double HeightFirstStorey
		{
			get
			{
				return _heightFirstStorey;
			}
			set
			{
				if (Math.Abs(value - _heightFirstStorey) < Tolerance)
				{
					return;
				}
				_heightFirstStorey = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Horizontal distance to the ridge of the asymmetrical roof; left and front slopes take it
		/// as their run, right and rear take the span minus it, and CalcTopMargins divides it by
		/// Width and Depth for the ridge position.
		/// </summary>
		public double DistanceToRidge
		{
			get
			{
				return _distanceToRidge;
			}
			set
			{
				if (Math.Abs(value - _distanceToRidge) < Tolerance)
				{
					return;
				}
				_distanceToRidge = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Stored flag only; OnPropertyChanged ANDs it with ExtensionRoofAllowed, so it stays true
		/// only on a flat roof.
		/// </summary>
		public bool ExtensionRoof
		{
			get
			{
				return _extensionRoof;
			}
			set
			{
				if (value == _extensionRoof)
				{
					return;
				}
				_extensionRoof = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Cleared by OnPropertyChanged whenever DormAllowed(Side.Front) is false, so setting it on
		/// a side the roof does not allow has no lasting effect.
		/// </summary>
		public bool DormerFront
		{
			get
			{
				return _dormerFront;
			}
			set
			{
				if (value == _dormerFront)
				{
					return;
				}
				_dormerFront = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Storey band of the front dormer; only the value 1 is tested, in CalculateMaxDormerDepth
		/// and PaintSideDormer on three-storey asymmetrical roofs, and any other value selects the
		/// band above.
		/// </summary>
		public int DormerFrontOnFloor
		{
			get
			{
				return _dormerFrontOnFloor;
			}
			set
			{
				if (value == _dormerFrontOnFloor)
				{
					return;
				}
				_dormerFrontOnFloor = value;
				OnPropertyChanged();
			}
		}

		public bool DormerWindowFront
		{
			get
			{
				return _dormerWindowFront;
			}
			set
			{
				if (value == _dormerWindowFront)
				{
					return;
				}
				_dormerWindowFront = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Same rule as DormerFront, checked through DormAllowed(Side.Rear).
		/// </summary>
		public bool DormerRear
		{
			get
			{
				return _dormerRear;
			}
			set
			{
				if (value == _dormerRear)
				{
					return;
				}
				_dormerRear = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Same role as DormerFrontOnFloor for the rear slope; PaintSideDormer reads the backing
		/// field directly.
		/// </summary>
		public int DormerRearOnFloor
		{
			get
			{
				return _dormerRearOnFloor;
			}
			set
			{
				if (value == _dormerRearOnFloor)
				{
					return;
				}
				_dormerRearOnFloor = value;
				OnPropertyChanged();
			}
		}

		public bool DormerWindowRear
		{
			get
			{
				return _dormerWindowRear;
			}
			set
			{
				if (value == _dormerWindowRear)
				{
					return;
				}
				_dormerWindowRear = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Same rule as DormerFront, checked through DormAllowed(Side.Left); the side preview draws
		/// no left dormer.
		/// </summary>
		public bool DormerLeft
		{
			get
			{
				return _dormerLeft;
			}
			set
			{
				if (value == _dormerLeft)
				{
					return;
				}
				_dormerLeft = value;
				OnPropertyChanged();
			}
		}

		public int DormerLeftOnFloor
		{
			get
			{
				return _dormerLeftOnFloor;
			}
			set
			{
				if (value == _dormerLeftOnFloor)
				{
					return;
				}
				_dormerLeftOnFloor = value;
				OnPropertyChanged();
			}
		}

		public bool DormerWindowLeft
		{
			get
			{
				return _dormerWindowLeft;
			}
			set
			{
				if (value == _dormerWindowLeft)
				{
					return;
				}
				_dormerWindowLeft = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Same rule as DormerFront, checked through DormAllowed(Side.Right).
		/// </summary>
		public bool DormerRight
		{
			get
			{
				return _dormerRight;
			}
			set
			{
				if (value == _dormerRight)
				{
					return;
				}
				_dormerRight = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Same role as DormerFrontOnFloor for the right slope, used when the ridge runs in length
		/// direction.
		/// </summary>
		public int DormerRightOnFloor
		{
			get
			{
				return _dormerRightOnFloor;
			}
			set
			{
				if (value == _dormerRightOnFloor)
				{
					return;
				}
				_dormerRightOnFloor = value;
				OnPropertyChanged();
			}
		}

		public bool DormerWindowRight
		{
			get
			{
				return _dormerWindowRight;
			}
			set
			{
				if (value == _dormerWindowRight)
				{
					return;
				}
				_dormerWindowRight = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// When set, the front extension length is added to the depth in both previews, and the top
		/// view reserves label room below and to the right for its dimensions.
		/// </summary>
		public bool FrontFacadeExtension
		{
			get
			{
				return _frontFacadeExtension;
			}
			set
			{
				if (value == _frontFacadeExtension)
				{
					return;
				}
				_frontFacadeExtension = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Where the front extension sits along the facade: Left starts at the building's left
		/// edge, Center is centred, Right ends at the right edge.
		/// </summary>
		public HorizontalLocation FrontFacadeExtensionLocation
		{
			get
			{
				return _frontFacadeExtensionLocation;
			}
			set
			{
				if (value == _frontFacadeExtensionLocation)
				{
					return;
				}
				_frontFacadeExtensionLocation = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Extent of the front extension away from the facade; it adds to Depth in both previews,
		/// while Width runs along the facade.
		/// </summary>
		public double FrontFacadeExtensionLength
		{
			get
			{
				return _frontFacadeExtensionLength;
			}
			set
			{
				if (Math.Abs(value - _frontFacadeExtensionLength) < Tolerance)
				{
					return;
				}
				_frontFacadeExtensionLength = value;
				OnPropertyChanged();
			}
		}

		public double FrontFacadeExtensionWidth
		{
			get
			{
				return _frontFacadeExtensionWidth;
			}
			set
			{
				if (Math.Abs(value - _frontFacadeExtensionWidth) < Tolerance)
				{
					return;
				}
				_frontFacadeExtensionWidth = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// In the side preview this height is drawn bounded by HeightFirstStorey, while the label
		/// shows the entered value.
		/// </summary>
		public double FrontFacadeExtensionHeight
		{
			get
			{
				return _frontFacadeExtensionHeight;
			}
			set
			{
				if (Math.Abs(value - _frontFacadeExtensionHeight) < Tolerance)
				{
					return;
				}
				_frontFacadeExtensionHeight = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Rear counterpart of FrontFacadeExtension; in the top view its length extends above the
		/// building and in the side view to the right.
		/// </summary>
		public bool RearFacadeExtension
		{
			get
			{
				return _rearFacadeExtension;
			}
			set
			{
				if (value == _rearFacadeExtension)
				{
					return;
				}
				_rearFacadeExtension = value;
				OnPropertyChanged();
			}
		}

		public HorizontalLocation RearFacadeExtensionLocation
		{
			get
			{
				return _rearFacadeExtensionLocation;
			}
			set
			{
				if (value == _rearFacadeExtensionLocation)
				{
					return;
				}
				_rearFacadeExtensionLocation = value;
				OnPropertyChanged();
			}
		}

		public double RearFacadeExtensionLength
		{
			get
			{
				return _rearFacadeExtensionLength;
			}
			set
			{
				if (Math.Abs(value - _rearFacadeExtensionLength) < Tolerance)
				{
					return;
				}
				_rearFacadeExtensionLength = value;
				OnPropertyChanged();
			}
		}

		public double RearFacadeExtensionWidth
		{
			get
			{
				return _rearFacadeExtensionWidth;
			}
			set
			{
				if (Math.Abs(value - _rearFacadeExtensionWidth) < Tolerance)
				{
					return;
				}
				_rearFacadeExtensionWidth = value;
				OnPropertyChanged();
			}
		}

		public double RearFacadeExtensionHeight
		{
			get
			{
				return _rearFacadeExtensionHeight;
			}
			set
			{
				if (Math.Abs(value - _rearFacadeExtensionHeight) < Tolerance)
				{
					return;
				}
				_rearFacadeExtensionHeight = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Left extension; in the top view its width widens the plan to the left, and in the side
		/// view it is drawn before the roof.
		/// </summary>
		public bool LeftFacadeExtension
		{
			get
			{
				return _leftFacadeExtension;
			}
			set
			{
				if (value == _leftFacadeExtension)
				{
					return;
				}
				_leftFacadeExtension = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Position along the left facade: Front aligns with the front edge, Center centres it, and
		/// Rear (the default case in the top view) aligns with the rear edge.
		/// </summary>
		public VerticalLocation LeftFacadeExtensionLocation
		{
			get
			{
				return _leftFacadeExtensionLocation;
			}
			set
			{
				if (value == _leftFacadeExtensionLocation)
				{
					return;
				}
				_leftFacadeExtensionLocation = value;
				OnPropertyChanged();
			}
		}

		public double LeftFacadeExtensionLength
		{
			get
			{
				return _leftFacadeExtensionLength;
			}
			set
			{
				if (Math.Abs(value - _leftFacadeExtensionLength) < Tolerance)
				{
					return;
				}
				_leftFacadeExtensionLength = value;
				OnPropertyChanged();
			}
		}

		public double LeftFacadeExtensionWidth
		{
			get
			{
				return _leftFacadeExtensionWidth;
			}
			set
			{
				if (Math.Abs(value - _leftFacadeExtensionWidth) < Tolerance)
				{
					return;
				}
				_leftFacadeExtensionWidth = value;
				OnPropertyChanged();
			}
		}

		public double LeftFacadeExtensionHeight
		{
			get
			{
				return _leftFacadeExtensionHeight;
			}
			set
			{
				if (Math.Abs(value - _leftFacadeExtensionHeight) < Tolerance)
				{
					return;
				}
				_leftFacadeExtensionHeight = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Right counterpart of LeftFacadeExtension; in the side view it is drawn last, over the
		/// roof and dormers.
		/// </summary>
		public bool RightFacadeExtension
		{
			get
			{
				return _rightFacadeExtension;
			}
			set
			{
				if (value == _rightFacadeExtension)
				{
					return;
				}
				_rightFacadeExtension = value;
				OnPropertyChanged();
			}
		}

		public VerticalLocation RightFacadeExtensionLocation
		{
			get
			{
				return _rightFacadeExtensionLocation;
			}
			set
			{
				if (value == _rightFacadeExtensionLocation)
				{
					return;
				}
				_rightFacadeExtensionLocation = value;
				OnPropertyChanged();
			}
		}

		public double RightFacadeExtensionLength
		{
			get
			{
				return _rightFacadeExtensionLength;
			}
			set
			{
				if (Math.Abs(value - _rightFacadeExtensionLength) < Tolerance)
				{
					return;
				}
				_rightFacadeExtensionLength = value;
				OnPropertyChanged();
			}
		}

		public double RightFacadeExtensionWidth
		{
			get
			{
				return _rightFacadeExtensionWidth;
			}
			set
			{
				if (Math.Abs(value - _rightFacadeExtensionWidth) < Tolerance)
				{
					return;
				}
				_rightFacadeExtensionWidth = value;
				OnPropertyChanged();
			}
		}

		public double RightFacadeExtensionHeight
		{
			get
			{
				return _rightFacadeExtensionHeight;
			}
			set
			{
				if (Math.Abs(value - _rightFacadeExtensionHeight) < Tolerance)
				{
					return;
				}
				_rightFacadeExtensionHeight = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Horizontal placement of the extension roof in the top view; Left needs no case because
		/// the start already defaults to the left edge.
		/// </summary>
		public HorizontalLocation ExtensionRoofHLocation
		{
			get
			{
				return _extensionRoofHLocation;
			}
			set
			{
				if (value == _extensionRoofHLocation)
				{
					return;
				}
				_extensionRoofHLocation = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Placement of the extension roof front to rear; the top view and the side view both
		/// default to the rear edge when no case matches.
		/// </summary>
		public VerticalLocation ExtensionRoofVLocation
		{
			get
			{
				return _extensionRoofVLocation;
			}
			set
			{
				if (value == _extensionRoofVLocation)
				{
					return;
				}
				_extensionRoofVLocation = value;
				OnPropertyChanged();
			}
		}

		public double ExtensionRoofLength
		{
			get
			{
				return _extensionRoofLength;
			}
			set
			{
				if (Math.Abs(value - _extensionRoofLength) < Tolerance)
				{
					return;
				}
				_extensionRoofLength = value;
				OnPropertyChanged();
			}
		}

		public double ExtensionRoofWidth
		{
			get
			{
				return _extensionRoofWidth;
			}
			set
			{
				if (Math.Abs(value - _extensionRoofWidth) < Tolerance)
				{
					return;
				}
				_extensionRoofWidth = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Added on top of Height when CalcSideMargins fits the side view, so a tall extension roof
		/// shrinks the whole drawing.
		/// </summary>
		public double ExtensionRoofHeight
		{
			get
			{
				return _extensionRoofHeight;
			}
			set
			{
				if (Math.Abs(value - _extensionRoofHeight) < Tolerance)
				{
					return;
				}
				_extensionRoofHeight = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Dormer size across the slope; CalculateMaxDormerDepth also uses it for hipped roofs,
		/// where a wider dormer leaves less depth.
		/// </summary>
		public double DormerFrontWidth
		{
			get
			{
				return _dormerFrontWidth;
			}
			set
			{
				if (Math.Abs(value - _dormerFrontWidth) < Tolerance)
				{
					return;
				}
				_dormerFrontWidth = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Requested dormer depth; both previews cap it at CalculateMaxDormerDepth before drawing.
		/// </summary>
		public double DormerFrontHeight
		{
			get
			{
				return _dormerFrontHeight;
			}
			set
			{
				if (Math.Abs(value - _dormerFrontHeight) < Tolerance)
				{
					return;
				}
				_dormerFrontHeight = value;
				OnPropertyChanged();
			}
		}

		public double DormerWindowFrontLength
		{
			get
			{
				return _dormerWindowFrontLength;
			}
			set
			{
				if (Math.Abs(value - _dormerWindowFrontLength) < Tolerance)
				{
					return;
				}
				_dormerWindowFrontLength = value;
				OnPropertyChanged();
			}
		}

		public double DormerWindowFrontWidth
		{
			get
			{
				return _dormerWindowFrontWidth;
			}
			set
			{
				if (Math.Abs(value - _dormerWindowFrontWidth) < Tolerance)
				{
					return;
				}
				_dormerWindowFrontWidth = value;
				OnPropertyChanged();
			}
		}

		public double DormerRearWidth
		{
			get
			{
				return _dormerRearWidth;
			}
			set
			{
				if (Math.Abs(value - _dormerRearWidth) < Tolerance)
				{
					return;
				}
				_dormerRearWidth = value;
				OnPropertyChanged();
			}
		}

		public double DormerRearHeight
		{
			get
			{
				return _dormerRearHeight;
			}
			set
			{
				if (Math.Abs(value - _dormerRearHeight) < Tolerance)
				{
					return;
				}
				_dormerRearHeight = value;
				OnPropertyChanged();
			}
		}

		public double DormerWindowRearLength
		{
			get
			{
				return _dormerWindowRearLength;
			}
			set
			{
				if (Math.Abs(value - _dormerWindowRearLength) < Tolerance)
				{
					return;
				}
				_dormerWindowRearLength = value;
				OnPropertyChanged();
			}
		}

		public double DormerWindowRearWidth
		{
			get
			{
				return _dormerWindowRearWidth;
			}
			set
			{
				if (Math.Abs(value - _dormerWindowRearWidth) < Tolerance)
				{
					return;
				}
				_dormerWindowRearWidth = value;
				OnPropertyChanged();
			}
		}

		public double DormerLeftWidth
		{
			get
			{
				return _dormerLeftWidth;
			}
			set
			{
				if (Math.Abs(value - _dormerLeftWidth) < Tolerance)
				{
					return;
				}
				_dormerLeftWidth = value;
				OnPropertyChanged();
			}
		}

		public double DormerLeftHeight
		{
			get
			{
				return _dormerLeftHeight;
			}
			set
			{
				if (Math.Abs(value - _dormerLeftHeight) < Tolerance)
				{
					return;
				}
				_dormerLeftHeight = value;
				OnPropertyChanged();
			}
		}

		public double DormerWindowLeftLength
		{
			get
			{
				return _dormerWindowLeftLength;
			}
			set
			{
				if (Math.Abs(value - _dormerWindowLeftLength) < Tolerance)
				{
					return;
				}
				_dormerWindowLeftLength = value;
				OnPropertyChanged();
			}
		}

		public double DormerWindowLeftWidth
		{
			get
			{
				return _dormerWindowLeftWidth;
			}
			set
			{
				if (Math.Abs(value - _dormerWindowLeftWidth) < Tolerance)
				{
					return;
				}
				_dormerWindowLeftWidth = value;
				OnPropertyChanged();
			}
		}

		public double DormerRightWidth
		{
			get
			{
				return _dormerRightWidth;
			}
			set
			{
				if (Math.Abs(value - _dormerRightWidth) < Tolerance)
				{
					return;
				}
				_dormerRightWidth = value;
				OnPropertyChanged();
			}
		}

		public double DormerRightHeight
		{
			get
			{
				return _dormerRightHeight;
			}
			set
			{
				if (Math.Abs(value - _dormerRightHeight) < Tolerance)
				{
					return;
				}
				_dormerRightHeight = value;
				OnPropertyChanged();
			}
		}

		public double DormerWindowRightLength
		{
			get
			{
				return _dormerWindowRightLength;
			}
			set
			{
				if (Math.Abs(value - _dormerWindowRightLength) < Tolerance)
				{
					return;
				}
				_dormerWindowRightLength = value;
				OnPropertyChanged();
			}
		}

		public double DormerWindowRightWidth
		{
			get
			{
				return _dormerWindowRightWidth;
			}
			set
			{
				if (Math.Abs(value - _dormerWindowRightWidth) < Tolerance)
				{
					return;
				}
				_dormerWindowRightWidth = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Only this class can read the flag, through the private getter; setting it still notifies
		/// so the preview can be repainted.
		/// </summary>
		public bool WindowValuesVisible
		{
			private get
			{
				return _windowValuesVisible;
			}
			set
			{
				if (_windowValuesVisible == value)
				{
					return;
				}
				_windowValuesVisible = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Derived from RoofType with no backing field, so it raises no notification of its own;
		/// OnPropertyChanged reads it to clear ExtensionRoof on any non-flat roof.
		/// </summary>
		public bool ExtensionRoofAllowed
		{
			get
			{
				return (RoofType == RoofType.FlatRoof);
			}
		}

		/// <summary>
		/// Template setters compare with ==, so assigning the same instance again raises no
		/// notification.
		/// </summary>
		public OrganizationTemplate OrganisationTemplate
		{
			get
			{
				return _organisationTemplate;
			}
			set
			{
				if (_organisationTemplate == value)
				{
					return;
				}
				_organisationTemplate = value;
				OnPropertyChanged();
			}
		}

		public VentilationTemplate VentilationTemplate
		{
			get
			{
				return _ventilationTemplate;
			}
			set
			{
				if (_ventilationTemplate == value)
				{
					return;
				}
				_ventilationTemplate = value;
				OnPropertyChanged();
			}
		}

		public EmissionTemplate EmissionTemplate
		{
			get
			{
				return _emissionTemplate;
			}
			set
			{
				if (_emissionTemplate == value)
				{
					return;
				}
				_emissionTemplate = value;
				OnPropertyChanged();
			}
		}

		public EmissionDhwTemplate EmissionDhwTemplate
		{
			get
			{
				return _emissionDhwTemplate;
			}
			set
			{
				if (_emissionDhwTemplate == value)
				{
					return;
				}
				_emissionDhwTemplate = value;
				OnPropertyChanged();
			}
		}

		public ArchitecturalTemplate ArchitecturalTemplate
		{
			get
			{
				return _architecturalTemplate;
			}
			set
			{
				if (_architecturalTemplate == value)
				{
					return;
				}
				_architecturalTemplate = value;
				OnPropertyChanged();
			}
		}

		public RoomRequirementsTemplate RoomRequirementsTemplate
		{
			get
			{
				return _roomRequirementsTemplate;
			}
			set
			{
				if (_roomRequirementsTemplate == value)
				{
					return;
				}
				_roomRequirementsTemplate = value;
				OnPropertyChanged();
			}
		}

		#region OnPropertyChanged Method

		/// <summary>
		/// Runs after every property change, and the clearing assignments below re-enter it through
		/// their setters; setting NoPropertyChanged first makes those nested calls return at once,
		/// so a single base notification follows all adjustments. For example, switching a flat
		/// roof with ExtensionRoof set to DoubleSlantingRoof sets ExtensionRoof to false, the
		/// nested call returns, and the base is notified once. While SetDefaultValues holds
		/// NoPropertyChanged true, the whole method is skipped.
		/// </summary>
		protected override void OnPropertyChanged()
		{
			if (NoPropertyChanged)
			{
				return;
			}
			NoPropertyChanged = true;
			// A compound AND assigns back through the setter, which returns early when the flag
			// was already compatible, so allowed values are left untouched.
			ExtensionRoof &= ExtensionRoofAllowed;
			DormerFront &= DormAllowed(Side.Front);
			DormerRear &= DormAllowed(Side.Rear);
			DormerLeft &= DormAllowed(Side.Left);
			DormerRight &= DormAllowed(Side.Right);
			NoPropertyChanged = false;
			base.OnPropertyChanged();
		}

		#endregion

		#region Dorm Caclulation and Storeys

		/// <summary>
		/// Decides whether the current roof has a slope on the given side that can carry a dormer.
		/// The local flag starts as RidgeInLengthDirection and is inverted for front and rear, so
		/// it is true exactly for the sides the ridge runs parallel to: left and right when the
		/// ridge runs in length direction, front and rear otherwise. For example, a
		/// DoubleSlantingRoof with RidgeInLengthDirection true allows Left but not Front, and
		/// FlatRoof never matches.
		/// </summary>
		public bool DormAllowed(Side side)
		{
			bool ridgeInputAndOutputAreAsymmetric = RidgeInLengthDirection;

			if (side == Side.Front || side == Side.Rear)
			{
				ridgeInputAndOutputAreAsymmetric = !ridgeInputAndOutputAreAsymmetric;
			}

			// On an asymmetrical roof a sloping side whose eave height equals Height has no rise:
			// with Height 6 and Height1 6, the left and front sides are rejected here before the
			// general rule.
			if (RoofType == RoofType.AsymmetricalSlantingRoof)
			{
				switch (side)
				{
					case Side.Left:
						if (ridgeInputAndOutputAreAsymmetric && (Math.Abs(Height1 - Height) < Tolerance))
						{
							return false;
						}

						break;
					case Side.Right:
						if (ridgeInputAndOutputAreAsymmetric && (Math.Abs(Height2 - Height) < Tolerance))
						{
							return false;
						}

						break;
					case Side.Front:
						if (ridgeInputAndOutputAreAsymmetric && (Math.Abs(Height1 - Height) < Tolerance))
						{
							return false;
						}

						break;
					case Side.Rear:
						if (ridgeInputAndOutputAreAsymmetric && (Math.Abs(Height2 - Height) < Tolerance))
						{
							return false;
						}

						break;
				}
			}

			// Single slanting roofs allow only the side opposite the straight side; double and
			// asymmetrical roofs allow the sloping sides; three-sided roofs allow any side except
			// the straight one; four-sided roofs allow all sides; everything else returns false.
			if ((RoofType == RoofType.SingleSlantingRoof && StraightSide == SideHelper.OppositeSide(side)) ||
				((RoofType == RoofType.DoubleSlantingRoof || RoofType == RoofType.AsymmetricalSlantingRoof) && ridgeInputAndOutputAreAsymmetric) ||
				(RoofType == RoofType.ThreeSidedSlantingRoof && StraightSide != side) || RoofType == RoofType.FourSidedSlantingRoof
			)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Restores the wizard defaults after the base defaults. Holding NoPropertyChanged true
		/// lets each setter store its value without triggering OnPropertyChanged, and the final
		/// call raises one notification and runs the dormer and extension-roof check. The defaults
		/// give a flat roof with all dormers off; the facade extension flags themselves are not
		/// assigned here, only their locations and sizes.
		/// </summary>
		public override void SetDefaultValues()
		{
			base.SetDefaultValues();
			NoPropertyChanged = true;

			HeightFirstStorey = 2.25;
			RoofType = RoofType.FlatRoof;
			StraightSide = Side.Left;
			RidgeInLengthDirection = false;
			RidgeHeight = 2.5;
			Height1 = 3.25;
			Height2 = 5.1;
			DistanceToRidge = 2;
			ExtensionRoof = false;
			ExtensionRoofHLocation = HorizontalLocation.Left;
			ExtensionRoofVLocation = VerticalLocation.Front;
			ExtensionRoofLength = 2.5;
			ExtensionRoofWidth = 2.5;
			ExtensionRoofHeight = 2.5;

			DormerFront = false;
			DormerFrontWidth = 2.5;
			DormerFrontHeight = 1.5;
			DormerFrontOnFloor = 1;
			DormerWindowFront = false;
			DormerWindowFrontLength = 0.5;
			DormerWindowFrontWidth = 0.5;

			DormerRear = false;
			DormerRearWidth = 2.5;
			DormerRearHeight = 1.5;
			DormerRearOnFloor = 1;
			DormerWindowRear = false;
			DormerWindowRearLength = 0.5;
			DormerWindowRearWidth = 0.5;

			DormerLeft = false;
			DormerLeftWidth = 2.5;
			DormerLeftHeight = 1.5;
			DormerLeftOnFloor = 1;
			DormerWindowLeft = false;
			DormerWindowLeftLength = 0.5;
			DormerWindowLeftWidth = 0.5;

			DormerRight = false;
			DormerRightWidth = 2.5;
			DormerRightHeight = 1.5;
			DormerRightOnFloor = 1;
			DormerWindowRight = false;
			DormerWindowRightLength = 0.5;
			DormerWindowRightWidth = 0.5;

			FrontFacadeExtensionLocation = HorizontalLocation.Left;
			FrontFacadeExtensionLength = 2.5;
			FrontFacadeExtensionWidth = 2.5;
			FrontFacadeExtensionHeight = 2.25;

			RearFacadeExtensionLocation = HorizontalLocation.Left;
			RearFacadeExtensionLength = 2.5;
			RearFacadeExtensionWidth = 2.5;
			RearFacadeExtensionHeight = 2.25;

			LeftFacadeExtensionLocation = VerticalLocation.Front;
			LeftFacadeExtensionLength = 2.5;
			LeftFacadeExtensionWidth = 2.5;
			LeftFacadeExtensionHeight = 2.25;

			RightFacadeExtensionLocation = VerticalLocation.Front;
			RightFacadeExtensionLength = 2.5;
			RightFacadeExtensionWidth = 2.5;
			RightFacadeExtensionHeight = 2.25;

			NoPropertyChanged = false;
			OnPropertyChanged();
		}

		/// <summary>
		/// Groups the sides that use Height1 in CalculateMaxDormerDepth.
		/// </summary>
		private static bool SideIsFrontLeft(Side side)
		{
			return side == Side.Front || side == Side.Left;
		}

		/// <summary>
		/// Lets PaintSideDormer pick the dormer width for a face-on side and the derived run length
		/// for the others.
		/// </summary>
		private static bool SideIsLeftRight(Side side)
		{
			return side == Side.Left || side == Side.Right;
		}

		/// <summary>
		/// Returns the slope length on the given side, as the hypotenuse of its horizontal run and
		/// vertical rise; windowWidth matters only for hipped roofs. The span is Width when
		/// SideHelper.LeftOrRight(side) holds, else Depth, and the rise defaults to RidgeHeight.
		/// For example, a double slanting roof with Width 8 and RidgeHeight 3 halves the span to 4
		/// and yields sqrt(16 + 9) = 5 for a left or right side. A roof type outside the listed
		/// cases throws ArgumentOutOfRangeException.
		/// </summary>
		public double CalcMaxWindowLength(Side side, double windowWidth)
		{
			double lengthWithoutWindow;
			double width = SideHelper.LeftOrRight(side) ? Width : Depth;
			double height = RidgeHeight;
			switch (RoofType)
			{
				case RoofType.FlatRoof:
				case RoofType.SingleSlantingRoof:
					lengthWithoutWindow = Pythagoras(width, height);
					break;

				case RoofType.DoubleSlantingRoof:
					width /= 2;
					lengthWithoutWindow = Pythagoras(width, height);
					break;

				// The run is measured from the first edge to the ridge for left and front and the
				// remainder for right and rear, and the rise is Height minus that slope's eave;
				// with Width 10, DistanceToRidge 4, Height 7 and Height1 4, the left slope is
				// sqrt(16 + 9) = 5.
				case RoofType.AsymmetricalSlantingRoof:
					switch (side)
					{
						case Side.Left:
							width = _distanceToRidge;
							height = Height - Height1;
							break;
						case Side.Right:
							width = width - _distanceToRidge;
							height = Height - Height2;
							break;
						case Side.Front:
							width = _distanceToRidge;
							height = Height - Height1;
							break;
						case Side.Rear:
							width = width - _distanceToRidge;
							height = Height - Height2;
							break;
						default:
							throw new ArgumentOutOfRangeException("side");
					}
					lengthWithoutWindow = Pythagoras(width, height);
					break;

				case RoofType.ThreeSidedSlantingRoof:
				case RoofType.FourSidedSlantingRoof:
					lengthWithoutWindow = CalcMaxWindowLengthQuarterRoof(side, windowWidth);
					break;

				default:
					throw new ArgumentOutOfRangeException();
			}
			return lengthWithoutWindow;
		}

		/// <summary>
		/// Usable window length on a hipped face. slanting is the distance from a plan corner to a
		/// point RidgeHeight above the plan centre; pyth1 is half the facade length; pyth2 is
		/// sqrt(slanting² − pyth1²). The following lines reduce to pyth2 · (1 − windowWidth /
		/// pyth1). For example, Width 8, Depth 6, RidgeHeight 3 and a front window of width 2 give
		/// slanting = sqrt(34), pyth1 = 4 and pyth2 = sqrt(18) ≈ 4.243, so the result is about
		/// 2.121.
		/// </summary>
		private double CalcMaxWindowLengthQuarterRoof(Side side, double windowWidth)
		{
			//Calculations for windows in quarterroofs
			double slanting = Math.Sqrt((Math.Pow(Depth, 2) + Math.Pow(Width, 2)) / 4 + Math.Pow(RidgeHeight, 2));
			double pyth1 = (SideHelper.FrontOrRear(side)) ? Width : Depth;
			pyth1 = pyth1 / 2;
			double pyth2 = Pythagoras(slanting, pyth1, true);
			double half = pyth2 / 2;
			double slantehalf = (pyth1 * half) / pyth2;

			// Subtracting half the window width shrinks the length linearly: a window as wide as
			// pyth1 (the half facade) gives 0, and a wider one gives a negative value.
			double pyth1minwind = slantehalf - windowWidth / 2;
			double hoogtevoorpyth2 = half*pyth1minwind/slantehalf*2;
			
			double resultWindowLength = hoogtevoorpyth2;
			// The negated test also maps NaN to 0, which occurs when pyth2 is 0, for example a
			// front side with Depth and RidgeHeight both 0, because slantehalf then divides 0 by
			// 0.
			if (!(resultWindowLength > 0))
			{
				return 0;
                
			}
			return resultWindowLength;
		}

		private static double Pythagoras(double x, double y)
		{
			return Pythagoras(x, y, false);
		}

		/// <summary>
		/// With minus set this returns sqrt(x² − y²), which is NaN when y exceeds x; without it,
		/// the ordinary hypotenuse.
		/// </summary>
		private static double Pythagoras(double x, double y, bool minus)
		{
			if (minus == false)
			{
				return Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
			}
			else
			{
				return Math.Sqrt(Math.Pow(x, 2) - Math.Pow(y, 2));
			}
		}

		/// <summary>
		/// Returns the height above ground, in metres, of the floor on top of the given storey, or
		/// -1 when the building has fewer than floor + 1 storeys or no level qualifies; floor 2
		/// therefore needs three storeys. Floor 1 is HeightFirstStorey, except on an asymmetrical
		/// roof whose two eaves are both below it. Above that, a flat roof takes the midpoint, e.g.
		/// 2.25 + (7 − 2.25) / 2 = 4.625, and sloped roofs take the eave level Height −
		/// RidgeHeight, e.g. 7 − 2.5 = 4.5.
		/// </summary>
		private double GetHeightOfFloor(int floor)
		{
			double height = -1;
			if (Storeys >= floor + 1)
			{
				if (floor == 1)
				{
					if (RoofType != RoofType.AsymmetricalSlantingRoof || Height1 >= HeightFirstStorey || Height2 >= HeightFirstStorey)
					{
						height = HeightFirstStorey;
					}
				}
				else
				{
					switch (RoofType)
					{
						case RoofType.FlatRoof:
							height = HeightFirstStorey + ((Height - HeightFirstStorey) / 2);
							break;
						case RoofType.SingleSlantingRoof:
						case RoofType.DoubleSlantingRoof:
						case RoofType.ThreeSidedSlantingRoof:
						case RoofType.FourSidedSlantingRoof:
							height = Height - RidgeHeight;
							break;
						// The lower eave is used when it is above the ground storey; when it is
						// below, the result stays -1. When the lower eave equals
						// HeightFirstStorey, the higher eave is used, e.g. Height1 2.25 and
						// Height2 5.1 give 5.1. When both eaves equal HeightFirstStorey, the
						// midpoint of the remaining rise is used.
						case RoofType.AsymmetricalSlantingRoof:
							double smallestHeight = Math.Min(Height1, Height2);
							if (Math.Abs(smallestHeight - HeightFirstStorey) > Tolerance)
							{
								if (smallestHeight > HeightFirstStorey)
								{
									height = smallestHeight;
								}
							}
							else if (Math.Abs(Height1 - Height2) > Tolerance)
							{
								height = Math.Max(Height1, Height2);
							}
							else
							{
								height = HeightFirstStorey + ((Height - Height1) / 2);
							}
							break;
						default:
							throw new ArgumentOutOfRangeException();
					}
				}
			}

			return height;
		}

		/// <summary>
		/// Largest dormer depth the roof on the given side allows, never below 0. Flat, single and
		/// double slanting roofs keep RidgeHeight. An asymmetrical roof normally allows Height
		/// minus that side's eave. Hipped roofs lose depth in proportion to width, RidgeHeight · (1
		/// − 2 · width / span): RidgeHeight 3 and width 2 on a front span of 8 give 1.5, while
		/// width 5 would go negative and return 0.
		/// </summary>
		public double CalculateMaxDormerDepth(Side side, double width)
		{
			double maxDepth = RidgeHeight;
			// Computed before the switch but only read in the three-storey asymmetrical branch.
			double floorHeight = GetHeightOfFloor(2);

			switch (RoofType)
			{
				case RoofType.AsymmetricalSlantingRoof:
					bool dormerOnFloor = false;
					// With three storeys, a sloping side whose eave equals HeightFirstStorey spans
					// two storeys, so the dormer's floor band limits it. For example, Height 7,
					// Height1 2.25, Height2 5.1 and a left dormer with the ridge in length
					// direction give floorHeight 5.1, so floor 1 allows 5.1 − 2.25 = 2.85 and the
					// upper band 7 − 5.1 = 1.9.
					if (Storeys == 3)
					{
						double distFromFloorToFirstFloor;
						double heightOfRoof;
						switch (side)
						{
							case Side.Left:
								distFromFloorToFirstFloor = floorHeight - HeightFirstStorey;
								heightOfRoof = Height - floorHeight;
								if (RidgeInLengthDirection && Math.Abs(HeightFirstStorey - Height1) < Tolerance)
								{
									dormerOnFloor = true;
									maxDepth = DormerLeftOnFloor == 1 ? distFromFloorToFirstFloor : heightOfRoof; 
								}
								break;
							case Side.Right:
								distFromFloorToFirstFloor = floorHeight - HeightFirstStorey;
								heightOfRoof = Height - floorHeight;
								if (RidgeInLengthDirection && Math.Abs(HeightFirstStorey - Height2) < Tolerance)
								{
									dormerOnFloor = true;
									maxDepth = DormerRightOnFloor == 1 ? distFromFloorToFirstFloor : heightOfRoof;
								}
								break;
							case Side.Front:
								distFromFloorToFirstFloor = floorHeight - HeightFirstStorey;
								heightOfRoof = Height - floorHeight;
								if (!RidgeInLengthDirection && Math.Abs(HeightFirstStorey - Height1) < Tolerance)
								{
									dormerOnFloor = true;
									maxDepth = DormerFrontOnFloor == 1 ? distFromFloorToFirstFloor : heightOfRoof;
								}
								break;
							case Side.Rear:
								distFromFloorToFirstFloor = floorHeight - HeightFirstStorey;
								heightOfRoof = Height - floorHeight;
								if (!RidgeInLengthDirection && Math.Abs(HeightFirstStorey - Height2) < Tolerance)
								{
									dormerOnFloor = true;
									maxDepth = DormerRearOnFloor == 1 ? distFromFloorToFirstFloor : heightOfRoof;
								}
								break;
								default:
								throw new ArgumentOutOfRangeException("side");
						}
					}
					// No band applied, so the limit is the full rise of that slope: left and front
					// use Height1, right and rear use Height2.
					if (!dormerOnFloor)
					{
						maxDepth = Height - (SideIsFrontLeft(side) ? Height1 : Height2);
					}
					break;
				case RoofType.ThreeSidedSlantingRoof:
				case RoofType.FourSidedSlantingRoof:
					maxDepth = RidgeHeight*(1 - 2*width/((side == Side.Left || side == Side.Right) ? Depth : Width));
					break;
			}

			return Math.Max(0, maxDepth);
		}

		#endregion Dorm Caclulation and Storeys

		#endregion Properties & Fields

		#region IDisposable Implementation

		/// <summary>
		/// Standard dispose pattern; afterwards Paint must not be called, because the three pens it
		/// draws with have been disposed.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Makes repeated Dispose calls no-ops.
		/// </summary>
		private bool _disposed;

		/// <summary>
		/// The pens are released only on the disposing path; this class declares no finalizer that
		/// would call it with false.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					P.Dispose();
					PWhiteDashed.Dispose();
					PDashed.Dispose();
				}
				_disposed = true;
			}
		}

		#endregion IDisposable Implementation

		#region Paint Preview

		/// <summary>
		/// Pixel-per-metre scale and the pixel box of the whole drawing including facade
		/// extensions. CalcTopMaxCoords or CalcSideMaxCoords first set them to the free area, and
		/// the matching margins method then shrinks them to the fitted drawing.
		/// </summary>
		protected double RatioPxMtr;
		protected double MinX;
		protected double MinY;
		protected double MaxX;
		protected double MaxY;
		protected double DiffX;
		protected double DiffY;
		/// <summary>
		/// Room for facade captions; its top and bottom are rewritten on every paint, copied from
		/// the left value in the top view and set to 0 in the side view.
		/// </summary>
		protected PaddingF StringPadding = new PaddingF(15);
		protected readonly PaddingF SizePadding = new PaddingF(15, 0, 0, 15);
		/// <summary>
		/// Extra room for extension dimension labels, recomputed on every paint from the active
		/// extensions, LabelHeight pixels per side that needs it.
		/// </summary>
		protected PaddingF SubSizePadding = new PaddingF(0);

		private const int LabelHeight = 15;

		/// <summary>
		/// P outlines the building and roof, PDashed draws ridges, hips, dormers and the extension
		/// roof, and PWhiteDashed draws storey lines; both dashed pens get their dash style at the
		/// start of each Paint.
		/// </summary>
		protected readonly Pen P = new Pen(Color.Black);
		protected readonly Pen PWhiteDashed = new Pen(Color.White);
		protected readonly Pen PDashed = new Pen(Color.Black);
		protected Color CBlue = Color.FromArgb(0, 128, 255);
		protected Color CLightBlue = Color.FromArgb(190, 190, 255);
		protected Color CExtension = Color.FromArgb(64, 160, 255);

		/// <summary>
		/// Pixel box of the main building without facade extensions, derived from the fitted
		/// drawing box in CalcTopMargins or CalcSideMargins.
		/// </summary>
		private double bsMinX;
		private double bsMinY;
		private double bsMaxX;
		private double bsMaxY;
		private double bsDiffX;
		private double bsDiffY;
		/// <summary>
		/// Fractions across the building box where the ridge sits (0.5 centred); ridgeX and ridgeY
		/// are their pixel positions and are set only by CalcTopMargins.
		/// </summary>
		private double ridgeRatioX;
		private double ridgeRatioY;
		private double ridgeX;
		private double ridgeY;

		private Size previewFormSize;

		/// <summary>
		/// Records the target size, then computes the area, fits the building and draws for the
		/// requested view; each step reads fields the previous one wrote, so the order cannot
		/// change. A viewpoint other than Top or Side draws nothing.
		/// </summary>
		public override void Paint(Graphics g, Size size, Viewpoint viewpoint)
		{
			previewFormSize = size;
			PDashed.DashStyle = DashStyle.Dash;
			PWhiteDashed.DashStyle = DashStyle.Dash;
			switch (viewpoint)
			{
				case Viewpoint.Top:
					CalcTopMaxCoords();
					CalcTopMargins();
					PaintTop(g);
					break;
				case Viewpoint.Side:
					CalcSideMaxCoords();
					CalcSideMargins();
					PaintSide(g);
					break;
			}
		}

		/// <summary>
		/// Top view free area: the form size minus caption padding, the fixed size padding and
		/// label room on each side.
		/// </summary>
		private void CalcTopMaxCoords()
		{
			StringPadding.Top = StringPadding.Left;
			StringPadding.Bottom = StringPadding.Left;
			MinX = 0;
			MinY = 0;
			MaxX = previewFormSize.Width;
			MaxY = previewFormSize.Height;

			// With window labels shown every side needs label room; otherwise room is reserved
			// only where PaintTop draws extension labels: on top for rear, left or right widths,
			// at the bottom for the front width, on the left for the left length, and on the right
			// for the lengths of the right, front and rear extensions.
			if (WindowValuesVisible)
			{
				SubSizePadding = new PaddingF(LabelHeight);
			}
			else
			{
				SubSizePadding.Top =
					(RearFacadeExtension || LeftFacadeExtension || RightFacadeExtension) ? LabelHeight : 0;
				SubSizePadding.Bottom = (FrontFacadeExtension) ? LabelHeight : 0;
				SubSizePadding.Left = LeftFacadeExtension ? LabelHeight : 0;
				SubSizePadding.Right =
					(RightFacadeExtension || FrontFacadeExtension || RearFacadeExtension) ? LabelHeight : 0;
			}
			MinX += StringPadding.Left + SizePadding.Left + SubSizePadding.Left;
			MinY += StringPadding.Top + SizePadding.Top + SubSizePadding.Top;
			MaxX -= StringPadding.Right + SizePadding.Right + SubSizePadding.Right;
			MaxY -= StringPadding.Bottom + SizePadding.Bottom + SubSizePadding.Bottom;
			DiffX = MaxX - MinX;
			DiffY = MaxY - MinY;
		}

		/// <summary>
		/// Fits the plan, including side extensions in width and front and rear extensions in
		/// depth, into the free area using the smaller of the two scales so both directions fit.
		/// For example, a 300 × 200 pixel area and a 10 × 5 m plan give 30 against 40 pixels per
		/// metre, so 30 is used and the drawing becomes 300 × 150 pixels.
		/// </summary>
		protected void CalcTopMargins()
		{
			double totalLength = Width;
			totalLength += LeftFacadeExtension ? LeftFacadeExtensionWidth : 0;
			totalLength += RightFacadeExtension ? RightFacadeExtensionWidth : 0;

			double totalHeight = Depth;
			totalHeight += FrontFacadeExtension ? FrontFacadeExtensionLength : 0;
			totalHeight += RearFacadeExtension ? RearFacadeExtensionLength : 0;

			RatioPxMtr = (DiffY/totalHeight < DiffX/totalLength) ? (DiffY/totalHeight) : (DiffX/totalLength);

			MaxX = MinX + totalLength*RatioPxMtr;
			MaxY = MinY + totalHeight*RatioPxMtr;
			DiffX = MaxX - MinX;
			DiffY = MaxY - MinY;

			// The building box is inset by each active extension: left and right widths
			// horizontally, the rear length at the top and the front length at the bottom, so the
			// front is drawn at the bottom edge.
			bsMinX = MinX + (LeftFacadeExtension ? RatioPxMtr*LeftFacadeExtensionWidth : 0);
			bsMaxX = MaxX - (RightFacadeExtension ? RatioPxMtr*RightFacadeExtensionWidth : 0);
			bsMinY = MinY + (RearFacadeExtension ? RatioPxMtr*RearFacadeExtensionLength : 0);
			bsMaxY = MaxY - (FrontFacadeExtension ? RatioPxMtr*FrontFacadeExtensionLength : 0);
			bsDiffX = bsMaxX - bsMinX;
			bsDiffY = bsMaxY - bsMinY;

			ridgeRatioX = 0.5;
			ridgeRatioY = 0.5;

			// The asymmetrical ridge is placed DistanceToRidge from the left edge and from the
			// front (bottom) edge; with Depth 6 and DistanceToRidge 2, ridgeRatioY is 2/3, i.e. 2
			// m above the bottom. A zero or negative Width or Depth is replaced by 0.1 to avoid
			// dividing by zero.
			if (RoofType == RoofType.AsymmetricalSlantingRoof)
			{
				ridgeRatioX = DistanceToRidge/(Width > 0 ? Width : 0.1);
				ridgeRatioY = 1 - DistanceToRidge/(Depth > 0 ? Depth : 0.1);
			}

			// The ridge position is normalized against the building box narrowed by 2 pixels on
			// each side.
			ridgeX = Draw.NormalizeOffset(ridgeRatioX*bsDiffX + bsMinX, bsMinX + 2, bsMaxX - 2);
			ridgeY = Draw.NormalizeOffset(ridgeRatioY*bsDiffY + bsMinY, bsMinY + 2, bsMaxY - 2);
		}

		/// <summary>
		/// Draws the top preview from the fields CalcTopMargins set: building and extension
		/// rectangles, facade captions and dimensions, either window or extension labels, roof
		/// lines, the extension roof and then dormers, so later items cover earlier ones.
		/// </summary>
		protected void PaintTop(Graphics g)
		{
			#region Rectangle, Facade Extensions & String

			Draw.DrawRectangle(g, P, bsMinX, bsMinY, bsDiffX, bsDiffY, CBlue);
			if (FrontFacadeExtension) PaintTopFacadeExtension(g, Side.Front);
			if (RearFacadeExtension) PaintTopFacadeExtension(g, Side.Rear);
			if (RightFacadeExtension) PaintTopFacadeExtension(g, Side.Right);
			if (LeftFacadeExtension) PaintTopFacadeExtension(g, Side.Left);

			// Each facade caption receives a compass angle 90 degrees apart from its neighbours
			// (rear 360, left 270, front 180, right 90), offset by OrientationAngle.
			Draw.DrawUnitLine(
				g,
				MinX, MinY - (SizePadding.Top + SubSizePadding.Top),
				DiffX, StringLocation.Top,
				string.Format(UctrlWizardResources.FacadeRear, UctrlAngleSelector.GetStringFromAngle(360 - OrientationAngle)), UctrlWizardResources.Rear
			);
			Draw.DrawUnitLine(
				g,
				MinX - (SizePadding.Left + SubSizePadding.Left), MinY,
				DiffY, StringLocation.Left,
				string.Format(UctrlWizardResources.FacadeLeft, UctrlAngleSelector.GetStringFromAngle(270 - OrientationAngle)), UctrlWizardResources.Left
			);
			Draw.DrawUnitLine(
				g,
				MinX, MaxY + (SizePadding.Bottom + SubSizePadding.Bottom),
				DiffX, StringLocation.Bottom,
				string.Format(UctrlWizardResources.FacadeFront, UctrlAngleSelector.GetStringFromAngle(180 - OrientationAngle)), UctrlWizardResources.Front
			);
			Draw.DrawUnitLine(
				g,
				MaxX + (SizePadding.Right + SubSizePadding.Right), MinY,
				DiffY, StringLocation.Right,
				string.Format(UctrlWizardResources.FacadeRight, UctrlAngleSelector.GetStringFromAngle(90 - OrientationAngle)), UctrlWizardResources.Right
			);
			// Building width and depth labels sit just outside the drawing, shifted by the
			// extension label room.
			Draw.DrawUnitLine(g, bsMinX, MaxY + SubSizePadding.Bottom, bsDiffX, StringLocation.Bottom, string.Format("{0} m", Width), "", CBlue);
			Draw.DrawUnitLine(g, MaxX + SubSizePadding.Right, bsMinY, bsDiffY, StringLocation.Right, string.Format("{0} m", Depth), "", CBlue);

			#endregion Rectangle, Facade Extensions & String

			#region Windows

			// Window labels format each facade's input type with the percentage and per-metre
			// values rounded to whole numbers.
			if (WindowValuesVisible)
			{
				string str;
				if (WindowsRearPresent)
				{
					str = WindowInputTypeConverter.GetStringFromInput(WindowsRearInputType,
						(int)Math.Round(WindowsRearPercentage, 0), WindowsRearWidth, WindowsRearHeight,
						(int)Math.Round(WindowsRearPerMeter, 0));
					Draw.DrawUnitLine(g, MinX, MinY, DiffX, StringLocation.Top, str, "", false);
				}
				if (WindowsRightPresent)
				{
					str = WindowInputTypeConverter.GetStringFromInput(WindowsRightInputType,
						(int)Math.Round(WindowsRightPercentage, 0), WindowsRightWidth, WindowsRightHeight,
						(int)Math.Round(WindowsRightPerMeter, 0));
					Draw.DrawUnitLine(g, MaxX, MinY, DiffY, StringLocation.Right, str, "", false);
				}
				if (WindowsFrontPresent)
				{
					str = WindowInputTypeConverter.GetStringFromInput(WindowsFrontInputType,
						(int)Math.Round(WindowsFrontPercentage, 0), WindowsFrontWidth, WindowsFrontHeight,
						(int)Math.Round(WindowsFrontPerMeter, 0));
					Draw.DrawUnitLine(g, MinX, MaxY, DiffX, StringLocation.Bottom, str, "", false);
				}
				if (WindowsLeftPresent)
				{
					str = WindowInputTypeConverter.GetStringFromInput(WindowsLeftInputType,
						(int)Math.Round(WindowsLeftPercentage, 0), WindowsLeftWidth, WindowsLeftHeight,
						(int)Math.Round(WindowsLeftPerMeter, 0));
					Draw.DrawUnitLine(g, MinX, MinY, DiffY, StringLocation.Left, str, "", false);
				}
			}
			else
			{
				// The rear and right layouts are computed even when unused, because rearLayout.Y
				// is also the top row for the left and right extension width labels; without a
				// rear extension its height is 0 and that row is bsMinY.
				RectangleD rightLayout = CalcFacadeExtension(Side.Right);
				RectangleD rearLayout = CalcFacadeExtension(Side.Rear);
				if (RearFacadeExtension)
				{
					Draw.DrawUnitLine(g, rearLayout.X, rearLayout.Y, rearLayout.Width, StringLocation.Top, string.Format("{0} m", RearFacadeExtensionWidth), "", CBlue);
					Draw.DrawUnitLine(g, MaxX, MinY, rearLayout.Height, StringLocation.Right, string.Format("{0} m", RearFacadeExtensionLength), "", CBlue);
				}
				if (FrontFacadeExtension)
				{
					RectangleD frontLayout = CalcFacadeExtension(Side.Front);
					Draw.DrawUnitLine(g, frontLayout.X, frontLayout.Y + frontLayout.Height, frontLayout.Width, StringLocation.Bottom, string.Format("{0} m", FrontFacadeExtensionWidth), "", CBlue);
					Draw.DrawUnitLine(g, MaxX, MaxY - frontLayout.Height, frontLayout.Height, StringLocation.Right, string.Format("{0} m", FrontFacadeExtensionLength), "", CBlue);
				}
				if (LeftFacadeExtension)
				{
					RectangleD leftLayout = CalcFacadeExtension(Side.Left);
					Draw.DrawUnitLine(g, leftLayout.X, rearLayout.Y, leftLayout.Width, StringLocation.Top, string.Format("{0} m", LeftFacadeExtensionWidth), "", CBlue);
					Draw.DrawUnitLine(g, leftLayout.X, leftLayout.Y, leftLayout.Height, StringLocation.Left, string.Format("{0} m", LeftFacadeExtensionLength), "", CBlue);
				}
				if (RightFacadeExtension)
				{
					Draw.DrawUnitLine(g, rightLayout.X, rearLayout.Y, rightLayout.Width, StringLocation.Top, string.Format("{0} m", RightFacadeExtensionWidth), "", CBlue);
					Draw.DrawUnitLine(g, rightLayout.X + rightLayout.Width, rightLayout.Y, rightLayout.Height, StringLocation.Right, string.Format("{0} m", RightFacadeExtensionLength), "", CBlue);
				}
			}

			#endregion Windows

			#region Roof

			// Flat and single slanting roofs get no lines; double and asymmetrical roofs get one
			// ridge line, three-sided roofs a ridge plus two hips, and four-sided roofs the two
			// diagonals.
			switch (RoofType)
			{
				case RoofType.DoubleSlantingRoof:
				case RoofType.AsymmetricalSlantingRoof:
					if (RidgeInLengthDirection)
					{
						Draw.DrawLine(g, PDashed, ridgeX, bsMinY, ridgeX, bsMaxY);
					}
					else
					{
						Draw.DrawLine(g, PDashed, bsMinX, ridgeY, bsMaxX, ridgeY);
					}
					break;
				// A three-sided ridge runs from the ridge point to the middle of the straight
				// side, with hips to the two corners on the opposite side; for StraightSide Left,
				// the ridge ends on the left edge and the hips reach both right corners.
				case RoofType.ThreeSidedSlantingRoof:
					switch (StraightSide)
					{
						case Side.Left:
							Draw.DrawLine(g, PDashed, ridgeX, ridgeY, bsMinX, ridgeY);
							Draw.DrawLine(g, PDashed, ridgeX, ridgeY, bsMaxX, bsMinY);
							Draw.DrawLine(g, PDashed, ridgeX, ridgeY, bsMaxX, bsMaxY);
							break;
						case Side.Right:
							Draw.DrawLine(g, PDashed, ridgeX, ridgeY, bsMaxX, ridgeY);
							Draw.DrawLine(g, PDashed, ridgeX, ridgeY, bsMinX, bsMinY);
							Draw.DrawLine(g, PDashed, ridgeX, ridgeY, bsMinX, bsMaxY);
							break;
						case Side.Front:
							Draw.DrawLine(g, PDashed, ridgeX, ridgeY, ridgeX, bsMaxY);
							Draw.DrawLine(g, PDashed, ridgeX, ridgeY, bsMinX, bsMinY);
							Draw.DrawLine(g, PDashed, ridgeX, ridgeY, bsMaxX, bsMinY);
							break;
						case Side.Rear:
							Draw.DrawLine(g, PDashed, ridgeX, ridgeY, ridgeX, bsMinY);
							Draw.DrawLine(g, PDashed, ridgeX, ridgeY, bsMinX, bsMaxY);
							Draw.DrawLine(g, PDashed, ridgeX, ridgeY, bsMaxX, bsMaxY);
							break;
						default:
							throw new ArgumentOutOfRangeException();
					}
					break;
				case RoofType.FourSidedSlantingRoof:
					Draw.DrawLine(g, PDashed, bsMinX, bsMinY, bsMaxX, bsMaxY);
					Draw.DrawLine(g, PDashed, bsMinX, bsMaxY, bsMaxX, bsMinY);
					break;
			}

			#endregion Roof

			#region Extension roof

			// The extension roof size is converted to pixels and normalized against the building
			// box; the start defaults to the left and rear edges, and only Center and Right or
			// Front and Center move it.
			if (ExtensionRoof)
			{
				double extenseionRoofWidthInPixels = Draw.NormalizeOffset(ExtensionRoofWidth*RatioPxMtr, 0,
					bsDiffX);
				double extenseionRoofLengthInPixels = Draw.NormalizeOffset(ExtensionRoofLength*RatioPxMtr, 0,
					bsDiffY);
				double startingPointExtensionRoofXInPixels = bsMinX;
				double startingPointExtensionRoofYInPixels = bsMinY;

				switch (ExtensionRoofHLocation)
				{
					case HorizontalLocation.Center:
						startingPointExtensionRoofXInPixels = bsMinX + ((bsDiffX - extenseionRoofWidthInPixels)/2);
						break;
					case HorizontalLocation.Right:
						startingPointExtensionRoofXInPixels = bsMaxX - extenseionRoofWidthInPixels;
						break;
				}
				switch (ExtensionRoofVLocation)
				{
					case VerticalLocation.Front:
						startingPointExtensionRoofYInPixels = bsMaxY - extenseionRoofLengthInPixels;
						break;
					case VerticalLocation.Center:
						startingPointExtensionRoofYInPixels = bsMinY + ((bsDiffY - extenseionRoofLengthInPixels)/2);
						break;
				}
				startingPointExtensionRoofXInPixels = Draw.NormalizeOffset(startingPointExtensionRoofXInPixels,
					bsMinX, bsMaxX, true, true);
				startingPointExtensionRoofYInPixels = Draw.NormalizeOffset(startingPointExtensionRoofYInPixels,
					bsMinY, bsMaxY, true, true);

				Draw.DrawRectangle(g, PDashed, startingPointExtensionRoofXInPixels, startingPointExtensionRoofYInPixels,
					extenseionRoofWidthInPixels, extenseionRoofLengthInPixels, CExtension);
			}

			#endregion Extension roof

			#region Dormers

			// Each dormer is drawn over the horizontal run of its slope: the full span on a single
			// slanting roof, otherwise the span times the ridge fraction on that side; the rise is
			// RidgeHeight or, for asymmetrical roofs, Height minus that side's eave.
			double height1ForOtherRoof;
			double height2ForOtherRoof;
			height1ForOtherRoof = RidgeHeight;
			height2ForOtherRoof = RidgeHeight;

			if (RoofType == RoofType.AsymmetricalSlantingRoof)
			{
				height1ForOtherRoof = Height - Height1;
				height2ForOtherRoof = Height - Height2;
			}

			if (DormerLeft)
			{
				PaintTopDormer(g, Side.Left,
					Width*(RoofType == RoofType.SingleSlantingRoof ? 1 : ridgeRatioX), height1ForOtherRoof);
			}

			if (DormerRight)
			{
				PaintTopDormer(g, Side.Right,
					Width*(RoofType == RoofType.SingleSlantingRoof ? 1 : 1- ridgeRatioX), height2ForOtherRoof);
			}

			if (DormerRear)
			{
				PaintTopDormer(g, Side.Rear,
					Depth*(RoofType == RoofType.SingleSlantingRoof ? 1 : ridgeRatioY), height2ForOtherRoof);
			}

			if (DormerFront)
			{
				PaintTopDormer(g, Side.Front,
					Depth*(RoofType == RoofType.SingleSlantingRoof ? 1 : 1-ridgeRatioY), height1ForOtherRoof);
			}

			#endregion Dormers
		}

		/// <summary>
		/// Draws one dormer in plan. Its width is centred along the facade, its depth is capped by
		/// CalculateMaxDormerDepth, and its run follows the slope proportion. For example, a 4 m
		/// roof run with a 3 m rise and a 1.5 m dormer height gives a 2 m run, centred so it starts
		/// 1 m from the eave.
		/// </summary>
		private void PaintTopDormer(Graphics g, Side side, double roofLength, double heightOfRidge)
		{
			double dormerX = 0, dormerY = 0, dormerEndX = 0, dormerEndY = 0;
			double width;
			double heigth;
			switch (side)
			{
				case Side.Left:
					width = DormerLeftWidth;
					heigth = DormerLeftHeight;
					break;
				case Side.Right:
					width = DormerRightWidth;
					heigth = DormerRightHeight;
					break;
				case Side.Rear:
					width = DormerRearWidth;
					heigth = DormerRearHeight;
					break;
				// Front, and any other value, falls through to the front sizes.
				default:
					width = DormerFrontWidth;
					heigth = DormerFrontHeight;
					break;
			}

			double maxDormerDepth = CalculateMaxDormerDepth(side, width);
			heigth = (heigth > maxDormerDepth) ? maxDormerDepth : heigth;
		
			double dormLenth = heigth*roofLength/heightOfRidge;
			double offsetInMeters;
			switch (side)
			{
				case Side.Left:
					// offsetInMeters holds a pixel offset here: half the building side left after
					// the dormer width, so the dormer is centred along the facade.
					offsetInMeters = (bsDiffY - (width*RatioPxMtr))/2;
					dormerY = bsMinY + offsetInMeters;
					dormerEndY = bsMaxY - offsetInMeters;
					double offsetInPixels = (roofLength*RatioPxMtr);
					offsetInMeters = (offsetInPixels - (dormLenth*RatioPxMtr))/2;
					dormerX = bsMinX + offsetInMeters;
					dormerEndX = bsMinX + offsetInPixels - offsetInMeters;
					// Left and rear dormers are measured from the first edge and right and front
					// dormers from the far edge, each bounded by the slope run before the final
					// normalization to the building box.
					dormerEndX = Draw.NormalizeOffset(dormerEndX, dormerX, bsMinX + offsetInPixels, true, true);
					break;

				case Side.Right:
					offsetInMeters = (bsDiffY - (width*RatioPxMtr))/2;
					dormerY = bsMinY + offsetInMeters;
					dormerEndY = bsMaxY - offsetInMeters;
					offsetInPixels = (roofLength*RatioPxMtr);
					offsetInMeters = (offsetInPixels - (dormLenth*RatioPxMtr))/2;
					dormerX = bsMaxX - offsetInPixels + offsetInMeters;
					dormerEndX = bsMaxX - offsetInMeters;
					dormerX = Draw.NormalizeOffset(dormerX, bsMaxX - offsetInPixels, bsMaxX, true, true);
					break;

				case Side.Front:
					offsetInMeters = (bsDiffX - (width*RatioPxMtr))/2;
					dormerX = bsMinX + offsetInMeters;
					dormerEndX = bsMaxX - offsetInMeters;
					offsetInPixels = roofLength*RatioPxMtr;
					offsetInMeters = (offsetInPixels - (dormLenth*RatioPxMtr))/2;
					dormerY = bsMaxY - offsetInPixels + offsetInMeters;
					dormerEndY = bsMaxY - offsetInMeters;
					dormerY = Draw.NormalizeOffset(dormerY, bsMaxY - offsetInPixels, bsMaxY, true, true);
					break;
				case Side.Rear:
					offsetInMeters = (bsDiffX - (width*RatioPxMtr))/2;
					dormerX = bsMinX + offsetInMeters;
					dormerEndX = bsMaxX - offsetInMeters;
					offsetInPixels = roofLength*RatioPxMtr;
					offsetInMeters = (offsetInPixels - (dormLenth*RatioPxMtr))/2;
					dormerY = bsMinY + offsetInMeters;
					dormerEndY = bsMinY + offsetInPixels - offsetInMeters;
					dormerEndY = Draw.NormalizeOffset(dormerEndY, dormerY, bsMinY + offsetInPixels, true, true);
					break;
			}
			dormerX = Draw.NormalizeOffset(dormerX, bsMinX, bsMaxX, true, true);
			dormerEndX = Draw.NormalizeOffset(dormerEndX, bsMinX, bsMaxX, true, true);
			dormerY = Draw.NormalizeOffset(dormerY, bsMinY, bsMaxY, true, true);
			dormerEndY = Draw.NormalizeOffset(dormerEndY, bsMinY, bsMaxY, true, true);

			Draw.DrawRectangle(g, PDashed, dormerX, dormerY, dormerEndX - dormerX, dormerEndY - dormerY, CExtension);
		}

		/// <summary>
		/// Fills one facade extension rectangle in light blue; callers check the extension flag
		/// first.
		/// </summary>
		private void PaintTopFacadeExtension(Graphics g, Side side)
		{
			RectangleD rect = CalcFacadeExtension(side);
			Draw.DrawRectangle(g, P, rect.X, rect.Y, rect.Width, rect.Height, CLightBlue);
		}

		/// <summary>
		/// Pixel rectangle for a facade extension next to the building box. Front and rear
		/// extensions sit below or above the box and are placed along it by HorizontalLocation.
		/// Left and right extensions sit beside it and are placed by VerticalLocation. For example,
		/// a 2.5 m centred front extension at 30 pixels per metre on a 300 pixel box starting at 30
		/// starts at 30 + 150 − 37.5 = 142.5.
		/// </summary>
		private RectangleD CalcFacadeExtension(Side side)
		{
			double startX = 0, startY = 0, width = 0, height = 0;

			switch (side)
			{
				case Side.Front:
				case Side.Rear:
					// Front and rear sizes become 0 when their flag is off, while the left and
					// right sizes below are used regardless, so callers must check those flags.
					width = RearFacadeExtension ? RearFacadeExtensionWidth*RatioPxMtr : 0;
					height = RearFacadeExtension ? RearFacadeExtensionLength*RatioPxMtr : 0;
					HorizontalLocation extensionLoc = RearFacadeExtensionLocation;
					if (side == Side.Front)
					{
						width = FrontFacadeExtension ? FrontFacadeExtensionWidth*RatioPxMtr : 0;
						height = FrontFacadeExtension ? FrontFacadeExtensionLength*RatioPxMtr : 0;
						extensionLoc = FrontFacadeExtensionLocation;
					}
					startX = bsMinX;
					switch (extensionLoc)
					{
						case HorizontalLocation.Center:
							startX = bsMinX + (bsDiffX/2) - (width/2);
							break;
						case HorizontalLocation.Right:
							startX = bsMaxX - width;
							break;
					}
					startY = (side == Side.Front) ? bsMaxY : bsMinY - height;

					startX = Draw.NormalizeOffset(startX, bsMinX, bsMaxX, true, true);
					width = Draw.NormalizeOffset(width, bsDiffX);
					break;

				case Side.Right:
				case Side.Left:
					width = LeftFacadeExtensionWidth*RatioPxMtr;
					height = LeftFacadeExtensionLength*RatioPxMtr;
					VerticalLocation extensionLocDown = LeftFacadeExtensionLocation;
					if (side == Side.Right)
					{
						width = RightFacadeExtensionWidth*RatioPxMtr;
						height = RightFacadeExtensionLength*RatioPxMtr;
						extensionLocDown = RightFacadeExtensionLocation;
					}
					startY = bsMinY;
					switch (extensionLocDown)
					{
						case VerticalLocation.Center:
							startY = bsMinY + (bsDiffY/2) - (height/2);
							break;
						case VerticalLocation.Front:
							startY = bsMaxY - height;
							break;
					}
					startX = (side == Side.Right) ? bsMaxX : bsMinX - width;

					startY = Draw.NormalizeOffset(startY, bsMinY, bsMaxY, true, true);
					height = Draw.NormalizeOffset(height, bsDiffY);

					break;
			}
			return new RectangleD(startX, startY, width, height);
		}

		/// <summary>
		/// Side view free area: the depth runs horizontally with the front on the left, caption
		/// padding is dropped vertically, and label room is reserved at the bottom and on the side
		/// of each front or rear extension.
		/// </summary>
		private void CalcSideMaxCoords()
		{
			StringPadding.Top = 0;
			StringPadding.Bottom = 0;
			MinX = 0;
			MinY = 0;
			MaxX = previewFormSize.Width;
			MaxY = previewFormSize.Height;
			SubSizePadding.Top = 0;
			SubSizePadding.Bottom = (FrontFacadeExtension || RearFacadeExtension) ? LabelHeight : 0;
			SubSizePadding.Left = FrontFacadeExtension ? LabelHeight : 0;
			SubSizePadding.Right = RearFacadeExtension ? LabelHeight : 0;
			MinX += StringPadding.Left + SizePadding.Left + SubSizePadding.Left;
			MinY += StringPadding.Top + SizePadding.Top + SubSizePadding.Top;
			MaxX -= StringPadding.Right + SizePadding.Right + SubSizePadding.Right;
			MaxY -= StringPadding.Bottom + SizePadding.Bottom + SubSizePadding.Bottom;
			DiffX = MaxX - MinX;
			DiffY = MaxY - MinY;
		}

		/// <summary>
		/// Fits the depth plus front and rear extensions horizontally and the tallest of the
		/// building with its extension roof and any extension vertically, choosing the smaller
		/// scale. The drawing is anchored to the bottom edge by moving MinY, and the building box
		/// rises Height pixels-scaled from the ground line.
		/// </summary>
		protected void CalcSideMargins()
		{
			double totalLength = Depth;

			totalLength += FrontFacadeExtension ? FrontFacadeExtensionLength : 0;
			totalLength += RearFacadeExtension ? RearFacadeExtensionLength : 0;
			double totalHeight = Height + (ExtensionRoof ? ExtensionRoofHeight : 0);
			totalHeight = Math.Max(totalHeight, FrontFacadeExtension ? FrontFacadeExtensionHeight : 0);
			totalHeight = Math.Max(totalHeight, RearFacadeExtension ? RearFacadeExtensionHeight : 0);
			totalHeight = Math.Max(totalHeight, LeftFacadeExtension ? LeftFacadeExtensionHeight : 0);
			totalHeight = Math.Max(totalHeight, RightFacadeExtension ? RightFacadeExtensionHeight : 0);

			RatioPxMtr = (DiffY/totalHeight < DiffX/totalLength) ? (DiffY/totalHeight) : (DiffX/totalLength);
			MaxX = MinX + totalLength*RatioPxMtr;
			MinY = MaxY - totalHeight*RatioPxMtr;
			DiffX = MaxX - MinX;
			DiffY = MaxY - MinY;

			bsMinX = MinX + (FrontFacadeExtension ? RatioPxMtr*FrontFacadeExtensionLength : 0);
			bsMaxX = MaxX - (RearFacadeExtension ? RatioPxMtr*RearFacadeExtensionLength : 0);
			bsMaxY = MaxY;
			bsMinY = bsMaxY - Height*RatioPxMtr;
			bsDiffX = bsMaxX - bsMinX;
			bsDiffY = bsMaxY - bsMinY;
			ridgeRatioX = 0.5;
			ridgeRatioY = 0.5;
			// A single slanting roof uses the full run for dormers, and an asymmetrical roof
			// measures the ridge from the first edge; these ratios feed the dormer calls in
			// PaintSide.
			if (RoofType == RoofType.SingleSlantingRoof)
			{
				ridgeRatioX = 1;
				ridgeRatioY = 1;
			}
			if (RoofType == RoofType.AsymmetricalSlantingRoof)
			{
				ridgeRatioX = DistanceToRidge/ Width;
				ridgeRatioY = 1-DistanceToRidge/Depth;
			}
		}

		/// <summary>
		/// Draws the side preview in layers: front, rear and left extensions, the extension roof,
		/// the filled roof outline, eave lines, captions, white dashed storey lines, the roof
		/// outline again, dormers and finally the right extension over everything.
		/// </summary>
		private void PaintSide(Graphics g)
		{
			double facadeExtLength;
			double facadeExtHeight;
			double facadeExtX;

			#region Facades

			if (FrontFacadeExtension)
			{
				facadeExtLength = FrontFacadeExtensionLength*RatioPxMtr;
				// The extension height is normalized against 0 to HeightFirstStorey in pixels
				// before drawing; the label shows the entered value.
				facadeExtHeight = Draw.NormalizeOffset(FrontFacadeExtensionHeight*RatioPxMtr, 0,
					HeightFirstStorey*RatioPxMtr, true, true);
				facadeExtX = bsMinX - facadeExtLength;
				Draw.DrawRectangle(g, P, bsMinX - facadeExtLength, bsMaxY - facadeExtHeight, facadeExtLength,
					facadeExtHeight, CLightBlue);
				Draw.DrawUnitLine(g, facadeExtX, MaxY, facadeExtLength, StringLocation.Bottom,
					string.Format("{0} m", FrontFacadeExtensionLength), "", CBlue);
				Draw.DrawUnitLine(g, facadeExtX, MaxY - facadeExtHeight, facadeExtHeight, StringLocation.Left,
					string.Format("{0} m", FrontFacadeExtensionHeight), "", CBlue);
			}
			if (RearFacadeExtension)
			{
				facadeExtLength = RearFacadeExtensionLength*RatioPxMtr;
				facadeExtHeight = Draw.NormalizeOffset(RearFacadeExtensionHeight*RatioPxMtr, 0,
					HeightFirstStorey*RatioPxMtr, true, true);
				facadeExtX = bsMaxX;
				Draw.DrawRectangle(g, P, bsMaxX, bsMaxY - facadeExtHeight, facadeExtLength, facadeExtHeight,
					CLightBlue);
				Draw.DrawUnitLine(g, facadeExtX, MaxY, facadeExtLength, StringLocation.Bottom,
					string.Format("{0} m", RearFacadeExtensionLength), "", CBlue);

				Draw.DrawUnitLine(g, facadeExtX + facadeExtLength + SubSizePadding.Right, MaxY - facadeExtHeight,
					facadeExtHeight, StringLocation.Left,
					string.Format("{0} m", RearFacadeExtensionHeight), "", CBlue);
			}

			#endregion Facades

			#region Facade Extension

			// Drawn before the roof, so the building drawn afterwards covers any overlap; its
			// height is not bounded the way front, rear and right extensions are.
			if (LeftFacadeExtension)
			{
				facadeExtLength = LeftFacadeExtensionLength*RatioPxMtr;
				facadeExtHeight = (LeftFacadeExtensionHeight*RatioPxMtr);
				facadeExtX = bsMinX;
				switch (LeftFacadeExtensionLocation)
				{
					case VerticalLocation.Center:
						facadeExtX += ((bsDiffX - facadeExtLength)/2);
						break;
					case VerticalLocation.Rear:
						facadeExtX = bsMaxX - facadeExtLength;
						break;
				}
				Draw.DrawRectangle(g, P, facadeExtX, bsMaxY - facadeExtHeight, facadeExtLength, facadeExtHeight,
					CLightBlue);
			}
			#endregion Facade Extension

			#region Extension Roof

			// The extension roof sits on top of the building box with ExtensionRoofLength along
			// the depth; the front, on the left of this view, is the default start.
			if (ExtensionRoof)
			{
				double extWidth = Draw.NormalizeOffset(ExtensionRoofLength * RatioPxMtr, 0, bsDiffX);
				double extHeight = ExtensionRoofHeight * RatioPxMtr;
				double extStartX = bsMinX;
				double extStartY = bsMinY - extHeight;
				switch (ExtensionRoofVLocation)
				{
					case VerticalLocation.Center:
						extStartX += ((bsDiffX - extWidth) / 2);
						break;
					case VerticalLocation.Rear:
						extStartX = bsMaxX - extWidth;
						break;
				}

				Draw.DrawRectangle(g, PDashed, extStartX, extStartY, extWidth, extHeight, CExtension);
				Draw.DrawUnitLine(g, MaxX + SubSizePadding.Right, bsMinY - extHeight, extHeight, StringLocation.Right,
					string.Format("{0} m", ExtensionRoofHeight), "", CBlue);
			}

			#endregion Extension Roof

			#region Roof

			// The outline starts at the right and left ground corners; each case then appends roof
			// points from left to right, and any case that adds nothing falls back to a plain
			// rectangle.
			List<PointD> roofPoints = new List<PointD>{new PointD(bsMaxX, bsMaxY), new PointD(bsMinX, bsMaxY)};
			switch (RoofType)
			{
				// Only a front or rear straight side changes this profile: that end keeps full
				// height and the other drops by RidgeHeight; left or right straight sides fall
				// back to the rectangle.
				case RoofType.SingleSlantingRoof:
					switch (StraightSide)
					{
						case Side.Front:
							roofPoints.Add(new PointD(bsMinX, bsMinY));
							roofPoints.Add(new PointD(bsMaxX, bsMinY + RatioPxMtr*RidgeHeight));
							break;
						case Side.Rear:
							roofPoints.Add(new PointD(bsMinX, bsMinY + RatioPxMtr*RidgeHeight));
							roofPoints.Add(new PointD(bsMaxX, bsMinY));
							break;
					}
					break;
				case RoofType.DoubleSlantingRoof:
					if (!RidgeInLengthDirection)
					{
						roofPoints.Add(new PointD(bsMinX, bsMinY + RatioPxMtr*RidgeHeight));
						roofPoints.Add(new PointD(bsMinX + (bsDiffX/2), bsMinY));
						roofPoints.Add(new PointD(bsMaxX, bsMinY + RatioPxMtr*RidgeHeight));
					}
					break;
				// With the ridge across the view, the asymmetrical profile runs from the Height1
				// eave up to the apex at DistanceToRidge and down to the Height2 eave.
				case RoofType.AsymmetricalSlantingRoof:
					if (!RidgeInLengthDirection)
					{
						roofPoints.Add(new PointD(bsMinX, bsMaxY - (RatioPxMtr*Height1)));
						roofPoints.Add(new PointD(bsMinX + (RatioPxMtr*DistanceToRidge), bsMinY));
						roofPoints.Add(new PointD(bsMaxX, bsMaxY - (RatioPxMtr*Height2)));
					}
					break;
				case RoofType.ThreeSidedSlantingRoof:
					switch (StraightSide)
					{
						case Side.Front:
							roofPoints.Add(new PointD(bsMinX, bsMinY));
							roofPoints.Add(new PointD(bsMinX + (DiffX/2), bsMinY));
							roofPoints.Add(new PointD(bsMaxX, bsMinY + RatioPxMtr*RidgeHeight));
							break;
						case Side.Rear:
							roofPoints.Add(new PointD(bsMinX, bsMinY + RatioPxMtr*RidgeHeight));
							roofPoints.Add(new PointD(bsMinX + (DiffX/2), bsMinY));
							roofPoints.Add(new PointD(bsMaxX, bsMinY));
							break;
						default:
							roofPoints.Add(new PointD(bsMinX, bsMinY + RatioPxMtr*RidgeHeight));
							roofPoints.Add(new PointD(bsMinX + (bsDiffX/2), bsMinY));
							roofPoints.Add(new PointD(bsMaxX, bsMinY + RatioPxMtr*RidgeHeight));
							break;
					}
					break;
				case RoofType.FourSidedSlantingRoof:
					roofPoints.Add(new PointD(bsMinX, bsMinY + RatioPxMtr*RidgeHeight));
					roofPoints.Add(new PointD(bsMinX + (bsDiffX/2), bsMinY));
					roofPoints.Add(new PointD(bsMaxX, bsMinY + RatioPxMtr*RidgeHeight));
					break;
			}
			// Exactly two points means no roof case added any, so the top edge of the building box
			// closes the outline.
			if (roofPoints.Count == 2)
			{
				roofPoints.Add(new PointD(bsMinX, bsMinY));
				roofPoints.Add(new PointD(bsMaxX, bsMinY));
			}

			if (roofPoints.Count > 0)
			{
				Draw.DrawPath(g, P, roofPoints.ToArray(), CBlue);
			}

			#region Witte lijn

			// Sloped roofs get an eave line RidgeHeight below the top. On an asymmetrical roof,
			// each eave below Height gets a line at its own height, ending where it meets the
			// opposite slope when the ridge runs across the view.
			switch (RoofType)
			{
				case RoofType.SingleSlantingRoof:
				case RoofType.DoubleSlantingRoof:
				case RoofType.ThreeSidedSlantingRoof:
				case RoofType.FourSidedSlantingRoof:
					Draw.DrawLine(g, P, bsMinX, bsMinY + RidgeHeight*RatioPxMtr, bsMaxX,
						bsMinY + RidgeHeight*RatioPxMtr);
					break;
				case RoofType.AsymmetricalSlantingRoof:
					double to = bsMaxX;
					if (Height1 < Height)
					{
						if (RidgeInLengthDirection == false && Height1 > Height2)
						{
							// End point of the Height1 line on the right slope: with Depth 10,
							// DistanceToRidge 4, Height 7, Height1 5 and Height2 3, the run is 4 +
							// 6 · 2 / 4 = 7 m from the front.
							to = bsMinX + (RatioPxMtr*DistanceToRidge) + (Depth - DistanceToRidge)*
								 (Height - Height1)/
								 (Height - Height2)*RatioPxMtr;
						}
						Draw.DrawLine(g, (RidgeInLengthDirection && Height1 <= Height2) ? PDashed : P, bsMinX,
							bsMaxY - Height1*RatioPxMtr, to, bsMaxY - Height1*RatioPxMtr);
					}
					if (Height2 < Height)
					{
						to = bsMinX;
						if (RidgeInLengthDirection == false && Height1 < Height2)
						{
							// Start point of the Height2 line on the left slope: with
							// DistanceToRidge 4, Height 7, Height1 3 and Height2 5, it is 4 − 4 ·
							// 2 / 4 = 2 m from the front.
							to = bsMinX + (RatioPxMtr*DistanceToRidge) - DistanceToRidge*(Height - Height2)/
								 (Height - Height1)*RatioPxMtr;
						}
						Draw.DrawLine(g, P, to, bsMaxY - Height2*RatioPxMtr, bsMaxX,
							bsMaxY - Height2*RatioPxMtr);
					}
					break;
			}

			#endregion Witte lijn

			#region String

			// In the side view the front caption sits on the left and the rear on the right,
			// matching the horizontal depth axis.
			Draw.DrawUnitLine(
				g,
				MinX - (SizePadding.Left + SubSizePadding.Left), MinY,
				DiffY, StringLocation.Left,
				string.Format(UctrlWizardResources.FacadeFront, UctrlAngleSelector.GetStringFromAngle(180 - OrientationAngle)), UctrlWizardResources.Front
			);
			Draw.DrawUnitLine(
				g,
				MaxX + (SizePadding.Right + SubSizePadding.Right), MinY,
				DiffY, StringLocation.Right,
				string.Format(UctrlWizardResources.FacadeRear, UctrlAngleSelector.GetStringFromAngle(360 - OrientationAngle)), UctrlWizardResources.Rear
			);
			Draw.DrawUnitLine(g, bsMinX, MaxY + SubSizePadding.Bottom, bsDiffX, StringLocation.Bottom, string.Format("{0} m", Depth), "", CBlue);
			Draw.DrawUnitLine(g, MaxX + SubSizePadding.Right, bsMinY, bsDiffY, StringLocation.Right, string.Format("{0} m", Height), "", CBlue);

			// Storey lines are drawn only for levels GetHeightOfFloor reports, skipping the -1
			// result; the second line needs at least three storeys.
			if (Storeys > 1)
			{
				double height = GetHeightOfFloor(1);
				if (height > -1)
				{
					double x = bsMaxY - (RatioPxMtr * height);
					Draw.DrawLine(g, PWhiteDashed, bsMinX, x, bsMaxX, x);
				}
				if (Storeys > 2)
				{
					height = GetHeightOfFloor(2);
					if (height > -1)
					{
						double x = bsMaxY - (RatioPxMtr * height);
						Draw.DrawLine(g, PWhiteDashed, bsMinX, x, bsMaxX, x);
					}
				}
			}
			#endregion String

			//Redraw the roof so the white dotted line (storey) won't overwrite the black roof
			if (roofPoints.Count > 0)
			{
				Draw.DrawPath(g, P, roofPoints.ToArray());
			}

			#endregion Roof

			#region Dormers

			// Dormer rises follow the same rule as the top view; only right, rear and front
			// dormers are drawn in this view.
			double height1ForOtherRoof;
			double height2ForOtherRoof;
			height1ForOtherRoof = RidgeHeight;
			height2ForOtherRoof = RidgeHeight;
			if (RoofType == RoofType.AsymmetricalSlantingRoof)
			{
				height1ForOtherRoof = Height - Height1;
				height2ForOtherRoof = Height - Height2;
			}

			if (DormerRight)
			{
				PaintSideDormer(g, Side.Right,
					Width*(RoofType == RoofType.SingleSlantingRoof ? 1 : ridgeRatioX), height2ForOtherRoof);
			}

			if (DormerRear)
			{
				PaintSideDormer(g, Side.Rear,
					Depth*(RoofType == RoofType.SingleSlantingRoof ? 1 : ridgeRatioY), height2ForOtherRoof);
			}

			if (DormerFront)
			{
				PaintSideDormer(g, Side.Front,
					Depth*(RoofType == RoofType.SingleSlantingRoof ? 1 : 1-ridgeRatioY), height1ForOtherRoof);
			}

			#endregion Dormers

			// Drawn after the roof and dormers so it covers them; its length is normalized against
			// the building width and its height against HeightFirstStorey.
			if (RightFacadeExtension)
			{
				facadeExtLength = Draw.NormalizeOffset(RightFacadeExtensionLength*RatioPxMtr, 0, bsDiffX, true, true);
				facadeExtHeight = Draw.NormalizeOffset(RightFacadeExtensionHeight*RatioPxMtr, 0,
					HeightFirstStorey*RatioPxMtr, true, true);
				facadeExtX = bsMinX;
				switch (RightFacadeExtensionLocation)
				{
					case VerticalLocation.Center:
						facadeExtX += ((bsDiffX - facadeExtLength)/2);
						break;
					case VerticalLocation.Rear:
						facadeExtX = bsMaxX - facadeExtLength;
						break;
				}
				Draw.DrawRectangle(g, P, facadeExtX, bsMaxY - facadeExtHeight, facadeExtLength, facadeExtHeight,
					CLightBlue);
			}
		}

		/// <summary>
		/// Draws one dormer in the side view. It is anchored at the middle of its slope, half the
		/// rise below the top. The right dormer is seen face-on as a rectangle, while front and
		/// rear dormers appear as right triangles whose run is the dormer depth scaled by the slope
		/// proportion. distanceBetween is the difference between the eave heights, or half the rise
		/// when they are exactly equal.
		/// </summary>
		private void PaintSideDormer(Graphics g, Side side, double roofLength, double heightOfRidge)
		{
			double roofMidX = bsMinX + bsDiffX/2;
			double roofMidY;
			double distanceBetween = Math.Abs(Height1 - Height2);
			if (distanceBetween == 0)
			{
				distanceBetween = heightOfRidge/2;
			}
			if (RoofType == RoofType.SingleSlantingRoof)
			{
				roofMidY = bsMinY + (RatioPxMtr*heightOfRidge/2);
			}
			else
			{
				roofMidY = bsMinY + (RatioPxMtr*heightOfRidge/2);
				if (side == Side.Front)
				{
					// A three-storey asymmetrical roof with the ridge across and Height1 exactly
					// equal to HeightFirstStorey splits the slope into two bands; value is the run
					// of the lower band. For example, Height 7, Height1 2.25, Height2 5.1 and a 4
					// m run give value 2.4, so a floor-1 dormer is centred 1.2 m in and 3.325 m
					// below the top.
					if (Storeys == 3 && RoofType == RoofType.AsymmetricalSlantingRoof &&
						RidgeInLengthDirection == false && HeightFirstStorey == Height1)
					{
						double length = Height - HeightFirstStorey;
						double value = roofLength * distanceBetween / length;
						if (_dormerFrontOnFloor == 1)
						{
							roofMidX = bsMinX + (RatioPxMtr * value / 2);
							roofMidY = bsMinY + RatioPxMtr * (heightOfRidge - distanceBetween / 2);
						}
						else
						{
							roofMidX = bsMinX + (RatioPxMtr * ((roofLength - value)/2 + value));
							roofMidY = bsMinY + RatioPxMtr * (heightOfRidge - distanceBetween) / 2;
						}
					}
					else
					{
						roofMidX = bsMinX + (RatioPxMtr * roofLength / 2);
					}
				}
				else if (side == Side.Rear)
				{
					// Mirror of the front case measured from the rear edge, applied when Height2
					// equals HeightFirstStorey.
					if (Storeys == 3 && RoofType == RoofType.AsymmetricalSlantingRoof &&
								RidgeInLengthDirection == false && HeightFirstStorey == Height2)
					{
						double length = Height - HeightFirstStorey;
						double value = roofLength * distanceBetween / length;
						if (_dormerRearOnFloor == 1)
						{
							roofMidX = bsMaxX - (RatioPxMtr * value / 2);
							roofMidY = bsMinY + RatioPxMtr * (heightOfRidge - distanceBetween / 2);
						}
						else
						{
							roofMidX = bsMaxX - (RatioPxMtr * ((roofLength - value) / 2 + value));
							roofMidY = bsMinY + RatioPxMtr * (heightOfRidge - distanceBetween) / 2;
						}
					}
					else
					{
						roofMidX = bsMaxX - (RatioPxMtr*roofLength/2);
					}
				}
				else if (side == Side.Right)
				{
					// The right dormer keeps the horizontal centre and only changes its vertical
					// band, under the same three-storey condition with the ridge in length
					// direction.
					if (Storeys == 3 && RoofType == RoofType.AsymmetricalSlantingRoof &&
								RidgeInLengthDirection && HeightFirstStorey == Height2)
					{
						if (_dormerRightOnFloor == 1)
						{
							roofMidY = bsMinY + RatioPxMtr * (heightOfRidge - distanceBetween / 2);
						}
						else
						{
							roofMidY = bsMinY + RatioPxMtr * (heightOfRidge - distanceBetween) / 2;
						}
					}
				}
			}

			double width;
			double height;
			if (side == Side.Right)
			{
				width = DormerRightWidth;
				height = DormerRightHeight;
			}
			else if (side == Side.Rear)
			{
				width = DormerRearWidth;
				height = DormerRearHeight;
			}
			else
			{
				width = DormerFrontWidth;
				height = DormerFrontHeight;
			}
			// The depth is capped as in the top view, so both previews draw the same dormer size.
			double maxDormerDepth = CalculateMaxDormerDepth(side, width);
			height = (height > maxDormerDepth) ? maxDormerDepth : height;
			double dormLenth = height*roofLength/heightOfRidge;
			double wallWidth = (SideIsLeftRight(side) ? width : dormLenth)*RatioPxMtr;
			double wallHeigth = height*RatioPxMtr;
			switch (side)
			{
				case Side.Right:
					Draw.DrawRectangle(g, P, (roofMidX - (wallWidth/2)), (roofMidY - (wallHeigth/2)), wallWidth,
						wallHeigth, CExtension);
					break;
				// The front triangle has its right angle at the top left and slopes down to the
				// right, and the rear triangle mirrors it.
				case Side.Front:
					Draw.DrawPath(
						g, P, new[] {
							new PointD((roofMidX - (wallWidth/2)), (roofMidY + (wallHeigth/2))),
							new PointD((roofMidX + (wallWidth/2)), (roofMidY - (wallHeigth/2))),
							new PointD((roofMidX - (wallWidth/2)), (roofMidY - (wallHeigth/2)))
						},
						CExtension);
					break;
				case Side.Rear:
					Draw.DrawPath(
						g, P, new[] {
							new PointD((roofMidX + (wallWidth/2)), (roofMidY + (wallHeigth/2))),
							new PointD((roofMidX - (wallWidth/2)), (roofMidY - (wallHeigth/2))),
							new PointD((roofMidX + (wallWidth/2)), (roofMidY - (wallHeigth/2)))
						},
						CExtension);
					break;
			}
		}

		#endregion Paint Preview
	}
}
