/*
 * Loads named phase-change material presets from a JSON file and copies a chosen preset's values
 * onto a material. InitView reads the file once into a dictionary keyed by preset name and passes
 * the names to the view. Later, UpdatePhaseChangeMaterialData looks a name up in that same
 * dictionary and writes its six values into the material inside one invisible undo step. If the
 * file cannot be read or parsed, the user is notified and the name list stays as it was, which is
 * empty on first load.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.MaterialView
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.IO;
	using JetBrains.Annotations;
	using log4net;

	using Newtonsoft.Json;

	using Gardavik.Elements.Diagnostics;
	using Gardavik.Elements.Presenters;
	using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
	using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
	using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

	/// <summary>
	/// Holds one preset as stored in the JSON file; Json.NET fills these properties from each
	/// entry's keys.
	/// </summary>
	public class PhaseChangeMaterialData
	{
		public virtual double HeatConductivity { get; set; }

		public virtual double SpecificMass { get; set; }

		public virtual double SpecificHeat { get; set; }

		public virtual double EnthalpyOfFusion { get; set; }

		public virtual double MinimumTemperatureMeltingRange { get; set; }

		public virtual double MaximumTemperatureMeltingRange { get; set; }
	}

	/// <summary>
	/// Presenter for the material view.
	/// </summary>
	public class MaterialPresenter : Presenter<IMaterialView>
	{
		[NotNull] private readonly string _phaseChangeMaterialDataPath;
		private bool _isViewInitialized;
		[NotNull] private readonly UndoRedoArea _undoRedoArea;

		private static readonly ILog Logger = LogManager.GetLogger(typeof(MaterialPresenter));

		/// <summary>
		/// Starts empty, so lookups and the returned name list still work when the import fails or
		/// InitView was never called.
		/// </summary>
		[NotNull] private Dictionary<string, PhaseChangeMaterialData> _phaseChangeMaterialData = new Dictionary<string, PhaseChangeMaterialData>();

		public MaterialPresenter([NotNull] IMaterialView view, [NotNull] string phaseChangeMaterialDataPath,
			[NotNull] UndoRedoArea undoRedoArea)
			: base(view)
		{
			_phaseChangeMaterialDataPath = phaseChangeMaterialDataPath;
			_undoRedoArea = undoRedoArea;
		}

		/// <summary>
		/// Initializes the view.
		/// </summary>
		[UsedImplicitly]
		public override void InitView()
		{
			ValidateNonDisposedState();

			if (_isViewInitialized)
			{
				throw new InvalidOperationException("This object is already initialized.");
			}

			// Both guards run before this, so a second InitView throws without reading the file
			// again; the dictionary is loaded before its names reach the view.
			var materialTypes = ImportPhaseChangeMaterialData();
			View.SetPhaseChangeMaterialTypes(materialTypes);

			View.EndInitView();
			_isViewInitialized = true;
		}

		[NotNull]
		internal virtual IList<string> ImportPhaseChangeMaterialData()
		{
			try
			{
				var importText = File.ReadAllText(_phaseChangeMaterialDataPath);
				// A JSON document that is just null deserializes to null, and the fallback keeps
				// the field non-null.
				_phaseChangeMaterialData = JsonConvert.DeserializeObject<Dictionary<string, PhaseChangeMaterialData>>(importText)
					?? new Dictionary<string, PhaseChangeMaterialData>();
			}
			catch (Exception exc) when (exc is PathTooLongException || exc is DirectoryNotFoundException || exc is IOException || exc is UnauthorizedAccessException)
			{
				// File errors, including a missing file, are reported and the previous dictionary
				// is kept; exceptions of other types propagate to the caller.
				Logger.NotifyUserFormat(ErrorKey.Exc_WarningGeneric, _phaseChangeMaterialDataPath);
			}
			catch (JsonException exc)
			{
				Logger.NotifyUserFormat(ErrorKey.Exc_InvalidPhaseChangeMaterialJsonFormat, _phaseChangeMaterialDataPath, exc.Message);
			}

			// For example, a file with the keys "A" and "B" yields a list holding "A" and "B" in
			// the dictionary's enumeration order.
			return _phaseChangeMaterialData.Keys.ToList();
		}

		internal virtual bool TryGetPhaseChangeMaterialData(string type, [CanBeNull] out PhaseChangeMaterialData phaseChangeMaterialData)
		{
			return _phaseChangeMaterialData.TryGetValue(type, out phaseChangeMaterialData);
		}

		public virtual void UpdatePhaseChangeMaterialData(MaterialData materialData, string phaseChangeMaterialType)
		{
			// Values are written only while the undo/redo area is idle, so this never adds changes
			// to an operation that is already running.
			if (_undoRedoArea.State != AreaState.Idle)
			{
				return;
			}

			// Only phase-change materials are updated; a null material or any other material type
			// is left untouched.
			if (materialData == null || materialData.MaterialType != ConstructionMaterialType.PhaseChangeMaterial)
			{
				return;
			}

			PhaseChangeMaterialData phaseChangeMaterialData;
			var phaseChangeMaterialDataFound = TryGetPhaseChangeMaterialData(phaseChangeMaterialType, out phaseChangeMaterialData);

			if (!phaseChangeMaterialDataFound)
			{
				return;
			}

			// The type name and all six values are written and committed in one invisible undo
			// step, so they change together.
			using (_undoRedoArea.StartInvisible("__phaseChangeMaterialType__"))
			{
				materialData.PhaseChangeMaterialType = phaseChangeMaterialType;

				// The first three values are converted from double to quantity types; the last
				// three are assigned as plain numbers.
				materialData.HeatConductivity = (HeatConductivity)phaseChangeMaterialData.HeatConductivity;
				materialData.SpecificMass = (SpecificMass)phaseChangeMaterialData.SpecificMass;
				materialData.SpecificHeat = (SpecificHeat)phaseChangeMaterialData.SpecificHeat;
				materialData.EnthalpyOfFusion = phaseChangeMaterialData.EnthalpyOfFusion;
				materialData.MinimumTemperatureMeltingRange = phaseChangeMaterialData.MinimumTemperatureMeltingRange;
				materialData.MaximumTemperatureMeltingRange = phaseChangeMaterialData.MaximumTemperatureMeltingRange;

				_undoRedoArea.Commit();
			}
		}
	}
}
