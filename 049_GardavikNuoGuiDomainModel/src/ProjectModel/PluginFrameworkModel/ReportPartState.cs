using System;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;


namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
	/// <summary>
	/// Report Part State
	/// </summary>
	[Serializable]
	public class ReportPartState : DomainObject
	{
		#region persistent state
		/// <summary>
		/// New parts are shown by default. The sort number defaults to null, because a static
		/// readonly nullable field is never assigned here.
		/// </summary>
		public static readonly Boolean				DefaultIsShown = true;
		public static readonly decimal?				DefaultSortNumber;

		/// <summary>
		/// The definition id field is set in the constructor because its default is the id passed
		/// in, unlike the fixed defaults of the other two fields.
		/// </summary>
		private readonly DomainProperty<Guid>		_definitionId;
		private readonly DomainProperty<Boolean>	_isShown = new DomainProperty<Boolean>(nameof(IsShown), false, DefaultIsShown);
		private readonly DomainProperty<decimal?>	_sortNumber = new DomainProperty<decimal?>(nameof(SortNumber), false, DefaultSortNumber);
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="ReportPartState"/> class.
		/// </summary>
		public ReportPartState()
			: this(Guid.Empty)
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="ReportPartState"/> class.
		/// </summary>
		/// <param name="definitionId">The ReportPart id.</param>
		public ReportPartState(Guid definitionId)
		{
			// With the parameterless constructor the default definition id is Guid.Empty.
			_definitionId = new DomainProperty<Guid>(nameof(DefinitionId), false, definitionId);
		}

		#region properties
		/// <summary>
		/// Gets definition id
		/// </summary>
		/// <value>The definition id.</value>
		public virtual Guid DefinitionId
		{
			get { return _definitionId.Value; }
			set { _definitionId.Value = value; }
		}
		
		/// <summary>
		/// Gets a value indicating whether this instance is shown.
		/// </summary>
		/// <value><c>true</c> if this instance is shown; otherwise, <c>false</c>.</value>
		public virtual Boolean IsShown
		{
			get { return _isShown.Value; }
			set { _isShown.Value = value; }
		}

		/// <summary>
		/// Gets or sets the sort number.
		/// </summary>
		/// <value>The sort number.</value>
		public virtual decimal? SortNumber
		{
			get { return _sortNumber.Value; }
			set { _sortNumber.Value = value; }
		}
		#endregion
	}
}
