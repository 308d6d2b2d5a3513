using System;
using System.Diagnostics;
using System.Drawing;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.Components
{
	/// <summary>
	/// Domain object containing a name and a colour.
	/// </summary>
	/// <typeparam name="TData">The type of data to contain.</typeparam>
	[DebuggerDisplay("Id={ID}; {Name}; Data={Data}")]
	[Serializable]
	public class NamedItem<TData> : NamedDomainObject where TData : DomainObject
	{
		private readonly DomainProperty<TData> _data;
		/// <summary>
		/// Defaults to white when no colour is set.
		/// </summary>
		private readonly DomainProperty<Color> _color = new DomainProperty<Color>("Colour", false, Color.White);

		/// <summary>
		/// Required by serializers.
		/// </summary>
		public NamedItem()
		{
			// This constructor gives the object a numbered default name through the base class,
			// and its data starts unset.
			_data = new DomainProperty<TData>("Data", true);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="name">The object's name.</param>
		public NamedItem(string name) : this(name, default(TData)) {}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="name">The object's name.</param>
		/// <param name="data">Contained data.</param>
		public NamedItem(string name, TData data)
			: base(name)
		{
			// Data is composite, so the item owns the supplied data object.
			_data = new DomainProperty<TData>("Data", true, data);
		}

		/// <summary>
		/// Gets or sets the colour- Specifies the colour associated with this item.
		/// </summary>
		public virtual Color Colour
		{
			get
			{
				return _color.Value;
			}
			set
			{
				_color.Value = value;
			}
		}

		/// <summary>
		/// Gets or sets the data- Contains data of type TData.
		/// </summary>
		public virtual TData Data
		{
			get 
			{
				return _data.Value; 
			}
			set
			{
				_data.Value = value;
			}
		}

		/// <summary>
		/// Determines if DomainProperty instance represented by propertyName  is flagged as relevant for the supplied modules.
		/// </summary>
		/// <param name="modules">The modules for which to check relevancyfor.</param>
		/// <param name="exposedTypes">The exposedTypes for which to check relevancy.</param>
		/// <param name="propertyName">The name of this DomainProperty to use for flagging relevancy.</param>
		protected override bool IsRelevantForModule(CalculationModuleType modules, ExposedDataType exposedTypes, string propertyName)
		{
			// These four properties are relevant when either the calculation module or the
			// exposed-data flags match; everything else is left to the base class.
			if (propertyName == "Name" || propertyName == "Description" || propertyName == "Colour" || propertyName == "Data")
			{
				return CalculationModuleUsageAttributeHelper.IsRelevant(modules, CalculationModuleType.CoRE | CalculationModuleType.NuoSim | CalculationModuleType.Advisor)
					   || ExposedDataUsageAttributeHelper.IsRelevant(exposedTypes, ExposedDataType.Core | ExposedDataType.Simulator | ExposedDataType.Advisor);
			}
			return base.IsRelevantForModule(modules, exposedTypes, propertyName);
		}
	}
}
