namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
	using System;
	using Gardavik.NuoGui.DomainModel.Library;
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
	using Gardavik.NuoGui.DomainModel.Library.Attributes;

	[Serializable]
	public class StandardWindow : DomainObject
	{
		private readonly DomainProperty<TransparentConstructionData> _transparentConstructionData;
		private readonly DomainProperty<Glazing> _glazing;
		private readonly DomainProperty<bool> _isOpenable = new DomainProperty<bool>("IsOpenable", false, false);

		/// <summary>
		///   Constructor necessary to prevent the base class from auto creating
		///   properties where the constructor is for a specific value to prevent
		///   recursive loop
		/// </summary>
		public StandardWindow()
			: this(null)
		{
		}

		/// <summary>
		///   Constructor for the StandardWindow.
		/// </summary>
		public StandardWindow(TransparentConstructionData transparentConstructionData)
			  
		{
			// The window is linked to the given transparent construction data, which may be null;
			// the default constructor passes null.
			this._transparentConstructionData = new DomainProperty<TransparentConstructionData>(nameof (TransparentConstructionData), false, transparentConstructionData);
			// Each window starts with its own glazing, which receives this window as its
			// back-reference.
			this._glazing = new DomainProperty<Glazing>(nameof (Glazing), true, new Glazing(this));
		}

		[Persistence(false)]
		public virtual TransparentConstructionData TransparentConstructionData
		{
			get
			{
				return this._transparentConstructionData.Value;
			}
			set
			{
				this._transparentConstructionData.Value = value;
			}
		}

		public virtual Glazing Glazing
		{
			get
			{
				return this._glazing.Value;
			}
			set
			{
				// Detach the old glazing before storing the new one, so no glazing keeps pointing
				// at a window that no longer holds it.
				Glazing oldGlazing = this._glazing.Value;
				if (oldGlazing != value)
				{
					if (oldGlazing != null)
					{
						oldGlazing.StandardWindow = null;
					}

					this._glazing.Value = value;

					// The check on the back-reference stops the two setters from calling each
					// other without end when the glazing setter links back to this window.
					if (value != null && value.StandardWindow != this)
					{
						// ThisOrProxy is stored rather than this, so the glazing refers to the
						// same object that outside callers see.
						value.StandardWindow = (StandardWindow)this.ThisOrProxy;
					}
				}
			}
		}

		/// <summary>
		///   Returns the heat value.
		/// </summary>
		public virtual Gardavik.NuoGui.DomainModel.QuantityTypeModel.HeatConduction U
		{
			// Throws if Glazing has been set to null.
			get { return Glazing.U; }
		}

		/// <summary>
		///   Returns the G Fraction.
		/// </summary>
		public virtual Gardavik.NuoGui.DomainModel.QuantityTypeModel.Fraction GFraction
		{
			get { return Glazing.GFraction; }
		}

		/// <summary>
		/// A TVog must know if a window is openable or not.
		/// Also must the current setting hold even if the window becomes non transparent.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TVog)]
		public virtual bool IsOpenable
		{
			get
			{
				return this._isOpenable.Value;
			}
			set
			{
				this._isOpenable.Value = value;
			}
		}

		protected override bool IsRelevant(string propertyName)
		{
			switch (propertyName)
			{
				case "IsOpenable":
					{
						// IsOpenable is shown only for a transparent standard window; any missing
						// link in the chain makes it not relevant. The stored value is kept even
						// while it is hidden.
						return this.TransparentConstructionData != null &&
							this.TransparentConstructionData.ConstructionData != null &&
							this.TransparentConstructionData.ConstructionData.IsTransparent &&
							!this.TransparentConstructionData.IsClimateWindow;
					}
				default:
					{
						return base.IsRelevant(propertyName);
					}
			}
		}

		/// <summary>
		///   Performs a container independent (deep) copy of the current instance.
		/// </summary>
		/// <param name = "container">The container.</param>
		/// <param name = "deepCopy">
		///   If set to <see langword = "true " />deep copies are made about contained instances:
		///   If <see cref = "DomainObject" />A contains reference B, shallow and deep copies will clone A generating A1, but for the B instances, a shallow copy copies only the vale of the reference so that A1 refers to B and a deep copy also clones B as B1 so that A1 refers to B1.
		/// </param>
		/// <returns></returns>
		public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
		{
			// The base copy clones the glazing, but that clone still points at the original
			// window. This step points it back at the new copy.
			var copy = (StandardWindow) base.DoDomainCopy(container, deepCopy);

			// A shallow copy shares the original glazing, so its back-reference is left alone.
			if (deepCopy && copy.Glazing != null)
			{
				copy.Glazing.StandardWindow = copy;
			}

			return copy;
		}
	}
}
