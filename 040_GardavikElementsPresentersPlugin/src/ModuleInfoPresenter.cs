/*
 * Shows every plugin module known to the container as a ModuleSettings entry with an activated
 * flag, and keeps that flag and the container's set of licensed and active modules in step in both
 * directions. The constructor resolves the container from the service locator, builds one entry
 * per module, and subscribes to each entry's property changes and to the active-module collection.
 * A flag that changes on an entry activates or deactivates that module inside an undo/redo area. A
 * change in the active collection sets the flags, and a flag that actually changes raises the same
 * property change and so calls back into the model. Dispose removes all these subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.Host;
using log4net;

namespace Gardavik.Elements.Presenters.Plugin
{
	public class ModuleInfoPresenter : Presenter<IModuleInfoView>
	{
		#region Fields
		private static readonly ILog Logger = LogManager.GetLogger(typeof(ModuleInfoPresenter));

		private readonly PluginModuleInfoContainer _moduleInfoContainer;
		private readonly ICollection<ModuleSettings> _moduleSettings;
		private bool _disposed;
		#endregion

		#region Constructors
		public ModuleInfoPresenter(IModuleInfoView view)
			: base(view)
		{
			_moduleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
			// Built once: a module is marked active when a licensed and active module has the same
			// type id, e.g. modules A, B, C with active set {B} give A:false, B:true, C:false.
			// Modules the container gains later get no entry, and looking one up by id then
			// throws.
			_moduleSettings =
				_moduleInfoContainer.Items.Select(
					mi =>
					new ModuleSettings(mi.Id, mi.DisplayName, _moduleInfoContainer.LicensedAndActiveModules.Any(m => m.TypeId == mi.Id)))
					.ToArray();

			foreach (var moduleSettings in _moduleSettings)
			{
				moduleSettings.PropertyChanged += ModuleSettingsPropertyChanged;
			}
			((INotifyCollectionChanged)_moduleInfoContainer.LicensedAndActiveModules).CollectionChanged += ActiveModulesCollectionChanged;
		}
		#endregion

		#region Public methods

		public override void InitView()
		{
			ValidateNonDisposedState();
			// The view receives the presenter's own entries, so flags set on them reach the
			// handlers subscribed in the constructor.
			View.SetModuleSettings(ModuleSettings);
		}
		#endregion

		#region Protected methods

		protected override void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					((INotifyCollectionChanged)_moduleInfoContainer.LicensedAndActiveModules).CollectionChanged -= ActiveModulesCollectionChanged;

					foreach (var moduleSettings in _moduleSettings)
					{
						moduleSettings.PropertyChanged -= ModuleSettingsPropertyChanged;
					}
				}

				_disposed = true;
			}

			base.Dispose(disposing);
		}
		#endregion

		#region Private methods

		/// <summary>
		/// Maps changes of the active collection onto entry flags: added modules become active,
		/// removed ones inactive, Move is ignored, and any unlisted action throws.
		/// </summary>
		private void ActiveModulesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					foreach (var module in e.NewItems.Cast<ModuleBase>())
					{
						SetModuleActivationInView(module.TypeId, true);
					}
					break;
				case NotifyCollectionChangedAction.Remove:
					foreach (var module in e.OldItems.Cast<ModuleBase>())
					{
						SetModuleActivationInView(module.TypeId, false);
					}
					break;
				case NotifyCollectionChangedAction.Replace:
					// Old items are cleared before new ones are set, so a module that is both
					// replaced and added ends up active.
					foreach (var module in e.OldItems.Cast<ModuleBase>())
					{
						SetModuleActivationInView(module.TypeId, false);
					}
					foreach (var module in e.NewItems.Cast<ModuleBase>())
					{
						SetModuleActivationInView(module.TypeId, true);
					}
					break;
				case NotifyCollectionChangedAction.Reset:
					// The active state can no longer be read from the event, so every entry marked
					// active whose module is no longer in the set is cleared before the current set is
					// applied; clearing one that is still in the set would deactivate it in the model.
					foreach (var moduleSettings in _moduleSettings.Where(ms => ms.IsActivated && _moduleInfoContainer.LicensedAndActiveModules.All(m => m.TypeId != ms.Id)))
					{
						SetModuleActivationInView(moduleSettings.Id, false);
					}
					foreach (var module in _moduleInfoContainer.LicensedAndActiveModules)
					{
						SetModuleActivationInView(module.TypeId, true);
					}
					break;
				case NotifyCollectionChangedAction.Move:
					break;
				default:
					var message = string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandled, e.Action);
					throw new InvalidOperationException(message);
			}
		}

		/// <summary>
		/// Single throws when no entry, or more than one, has this id. The flag raises
		/// PropertyChanged only when its value changes, and that change is then applied to the
		/// model.
		/// </summary>
		private void SetModuleActivationInView(Guid moduleId, bool isActivated)
		{
			_moduleSettings.Single(ms => ms.Id == moduleId).IsActivated = isActivated;
		}

		/// <summary>
		/// Logs and rethrows, so a failed activation propagates to whoever set IsActivated.
		/// </summary>
		private void ModuleSettingsPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			try
			{
				// The property name is not checked; ModuleSettings raises PropertyChanged only for
				// IsActivated.
				var moduleSettings = (ModuleSettings)sender;
				SetModuleActivationInModel(moduleSettings.Id, moduleSettings.IsActivated);
			}
			catch (Exception ex)
			{
				Logger.Error("An error occured when a module was enabled / disabled", ex);
				throw;
			}
		}

		/// <summary>
		/// Each activation or deactivation is recorded as its own undo/redo step, committed inside
		/// the using block.
		/// </summary>
		private void SetModuleActivationInModel(Guid moduleId, bool isActivated)
		{
			if (isActivated)
			{
				using (UndoRedoManager.Instance.Start(Resources.ModuleInfoPresenter_SetModuleActivationInModel_ActivatePluginModule))
				{
					_moduleInfoContainer.ActivateModule(moduleId);
					UndoRedoManager.Instance.CurrentArea.Commit();
				}
			}
			else
			{
				using (UndoRedoManager.Instance.Start(Resources.ModuleInfoPresenter_SetModuleActivationInModel_DeactivatePluginModule))
				{
					_moduleInfoContainer.DeactivateModule(moduleId);
					UndoRedoManager.Instance.CurrentArea.Commit();
				}
			}
		}
		#endregion

		#region Internal Properties
		/// <summary>
		/// Gives the view and other code in the assembly the same entry objects the presenter
		/// listens to.
		/// </summary>
		internal ICollection<ModuleSettings> ModuleSettings { get { return _moduleSettings; } }
		#endregion

	}
}
