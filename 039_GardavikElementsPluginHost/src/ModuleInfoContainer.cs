/*
 * Keeps a list of CalculationModuleInfo objects mirroring the plugin modules of a
 * PluginModuleInfoContainer, with licensed, activated and highlighted flags kept in step in both
 * directions. Init builds one info per plugin module, then subscribes to the container's licensed,
 * active and highlighted collections, whose changes are copied onto the matching infos. In the
 * other direction, a property change on an info pushes activation or highlighting into the
 * container and publishes a CalculationModuleInfoChangedEvent. Init may run once; Dispose removes
 * the subscriptions made during Init.
 */
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.Plugin.Host;
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Gardavik.Elements.PluginHost
{
	public class ModuleInfoContainer : IDisposable
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(ModuleInfoContainer));

		private readonly PluginModuleInfoContainer _pluginModuleInfoContainer;
		private readonly CalculationModuleInfoChangedEvent _calculationModuleInfoChangedEvent;
		/// <summary>
		/// Filled only by AddPluginModules and never pruned; lookups by id assume each id appears
		/// once.
		/// </summary>
		private readonly ICollection<CalculationModuleInfo> _moduleInfoItems;
		private bool _disposed;
		/// <summary>
		/// Guards Init; it is never reset, so a container can't be initialised a second time even
		/// after Dispose.
		/// </summary>
		private bool _isInitialized;

		public ModuleInfoContainer(PluginModuleInfoContainer pluginModuleInfoContainer, CalculationModuleInfoChangedEvent calculationModuleInfoChangedEvent)
		{
			_pluginModuleInfoContainer = pluginModuleInfoContainer;
			_calculationModuleInfoChangedEvent = calculationModuleInfoChangedEvent;
			_moduleInfoItems = new Collection<CalculationModuleInfo>();
		}

		public void Init()
		{
			// A second call throws, which keeps handlers from being attached twice and infos from
			// being duplicated.
			if (_isInitialized)
				throw new InvalidOperationException(Resources.ObjectInitializedException);

			// Infos are built before subscribing, so any collection event handled later finds the
			// list already filled.
			AddPluginModules();

			((INotifyCollectionChanged)_pluginModuleInfoContainer.LicensedModules).CollectionChanged += LicensedPluginModulesCollectionChanged;
			((INotifyCollectionChanged)_pluginModuleInfoContainer.ActiveModules).CollectionChanged += ActivePluginModulesCollectionChanged;
			((INotifyCollectionChanged)_pluginModuleInfoContainer.HighlightedModules).CollectionChanged += HighlightedPluginModulesCollectionChanged;

			_isInitialized = true;
		}

		private void AddPluginModules()
		{
			foreach (var pluginModuleInfo in _pluginModuleInfoContainer.Items)
			{
				string moduleLicenseCode;
				CalculationModuleType moduleType;
				bool isLicensed;

				// Native modules carry their own license code and module type; every other module
				// uses its Id as text for the license code and the default module type.
				if (pluginModuleInfo is NativeModuleInfo nativeModuleInfo)
				{
					moduleLicenseCode = nativeModuleInfo.ModuleLicenseCode;
					moduleType = nativeModuleInfo.NativeModuleType;
					isLicensed = true;
				}
				else if (pluginModuleInfo is HostModuleInfo hostModuleInfo)
				{
					moduleLicenseCode = pluginModuleInfo.Id.ToString();
					moduleType = default;
					isLicensed = !hostModuleInfo.IsAlwaysLicensed;
				}
				else
				{
					moduleLicenseCode = pluginModuleInfo.Id.ToString();
					moduleType = default;
					isLicensed = true;
				}
				// The three Any checks record whether the module's Id is currently in
				// LicensedModules, ActiveModules and HighlightedModules; a module present in the
				// first two only starts with true, true, false for these arguments.
				var moduleInfo = new CalculationModuleInfo(pluginModuleInfo.Id,
														   pluginModuleInfo.DisplayName,
														   isLicensed,
														   _pluginModuleInfoContainer.LicensedModules.Any(m => m.Id == pluginModuleInfo.Id),
														   _pluginModuleInfoContainer.ActiveModules.Any(m => m.Id == pluginModuleInfo.Id),
														   _pluginModuleInfoContainer.HighlightedModules.Any(m => m.Id == pluginModuleInfo.Id),
														   moduleLicenseCode,
														   moduleType);

				// Subscribed per info so edits made through Items reach the container; Dispose
				// removes these handlers.
				moduleInfo.PropertyChanged += PluginModuleInfoPropertyChanged;
				_moduleInfoItems.Add(moduleInfo);
			}
		}

		private void PluginModuleInfoPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			try
			{
				// The cast relies on this handler only being attached to infos created in
				// AddPluginModules.
				var calculationModuleInfo = (CalculationModuleInfo)sender;

				// Only IsActivated and IsHighlighted are written back to the container; every
				// property change, including IsLicensed, is still published below.
				if (e.PropertyName == nameof(CalculationModuleInfo.IsActivated))
					SetModuleActivationInModel(calculationModuleInfo.Id, calculationModuleInfo.IsActivated);

				if (e.PropertyName == nameof(CalculationModuleInfo.IsHighlighted))
					SetModuleHighlightingInModel(calculationModuleInfo.Id, calculationModuleInfo.IsHighlighted);

				OnPluginModuleInfoChangedEvent(calculationModuleInfo, e.PropertyName);
			}
			catch (DiagnosticException diagnosticException)
			{
				// Logged for the user and rethrown, so whoever set the property still sees the
				// failure.
				Logger.NotifyUser(diagnosticException);
				throw;
			}
			catch (Exception exception)
			{
				Logger.NotifyUser(ErrorKey.UnExpectedFailure, exception);
				throw;
			}
		}

		private void SetModuleActivationInModel(Guid moduleId, bool isActivated)
		{
			if (isActivated)
				_pluginModuleInfoContainer.ActivateModule(moduleId);
			else
				_pluginModuleInfoContainer.DeactivateModule(moduleId);
		}

		private void SetModuleHighlightingInModel(Guid moduleId, bool isHighlighted)
		{
			if (isHighlighted)
				_pluginModuleInfoContainer.HighlightModule(moduleId);
			else
				_pluginModuleInfoContainer.DehighlightModule(moduleId);
		}

		protected void OnPluginModuleInfoChangedEvent(ICalculationModuleInfo moduleInfo, string propertyName)
		{
			// The payload always carries the default module type, whatever the info's own type, so
			// subscribers must read the info itself for details.
			var payload = new CalculationModuleInfoPayload(default(CalculationModuleType), propertyName, moduleInfo);
			_calculationModuleInfoChangedEvent.Publish(payload);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				// Detaching these handlers stops the container's collections and the infos from
				// calling back into this object.
				if (disposing && _pluginModuleInfoContainer != null)
				{
					((INotifyCollectionChanged)_pluginModuleInfoContainer.LicensedModules).CollectionChanged -= LicensedPluginModulesCollectionChanged;
					((INotifyCollectionChanged)_pluginModuleInfoContainer.ActiveModules).CollectionChanged -= ActivePluginModulesCollectionChanged;
					((INotifyCollectionChanged)_pluginModuleInfoContainer.HighlightedModules).CollectionChanged -= HighlightedPluginModulesCollectionChanged;

					foreach (var moduleInfo in _moduleInfoItems)
						moduleInfo.PropertyChanged -= PluginModuleInfoPropertyChanged;
				}

				// Set whether or not disposing is true, so later Dispose calls do nothing.
				_disposed = true;
			}
		}

		/// <summary>
		/// The live collection held by this object, not a copy.
		/// </summary>
		public virtual ICollection<CalculationModuleInfo> Items => _moduleInfoItems;

		private void LicensedPluginModulesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Added items become licensed, removed ones unlicensed, a replace clears the old items
			// before licensing the new ones, and Move is ignored because membership is unchanged.
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					foreach (var moduleInfo in e.NewItems.Cast<ModuleInfo>())
						SetModuleLicense(moduleInfo.Id, true);
					break;

				case NotifyCollectionChangedAction.Remove:
					foreach (var moduleInfo in e.OldItems.Cast<ModuleInfo>())
						SetModuleLicense(moduleInfo.Id, false);
					break;

				case NotifyCollectionChangedAction.Replace:
					foreach (var moduleInfo in e.OldItems.Cast<ModuleInfo>())
						SetModuleLicense(moduleInfo.Id, false);
					foreach (var moduleInfo in e.NewItems.Cast<ModuleInfo>())
						SetModuleLicense(moduleInfo.Id, true);
					break;

				case NotifyCollectionChangedAction.Reset:
					// On Reset every licensed info is cleared first, then every current member of
					// LicensedModules is licensed again; with A and B licensed and the collection
					// reset to B and C, A ends false while B and C end true.
					foreach (var moduleInfo in _moduleInfoItems.Where(mi => mi.IsLicensed))
						SetModuleLicense(moduleInfo.Id, false);
					foreach (var moduleInfo in _pluginModuleInfoContainer.LicensedModules)
						SetModuleLicense(moduleInfo.Id, true);
					break;

				case NotifyCollectionChangedAction.Move:
					break;

				default:
					// Any action outside the five handled ones throws, with the action in the
					// message.
					throw new InvalidOperationException(
						string.Format(
							CultureInfo.InvariantCulture,
							Resources.Exception_ValueNotHandled,
							e.Action));
			}
		}

		/// <summary>
		/// Ids with no matching info are skipped without error.
		/// </summary>
		private void SetModuleLicense(Guid moduleId, bool isLicensed)
		{
			var moduleInfo = GetModuleInfo(moduleId);

			if (moduleInfo != null)
				moduleInfo.IsLicensed = isLicensed;
		}

		private CalculationModuleInfo GetModuleInfo(Guid moduleId)
		{
			// Returns null when no info has the id and throws InvalidOperationException if two
			// infos share it.
			return _moduleInfoItems.SingleOrDefault(ms => ms.Id == moduleId);
		}

		private void ActivePluginModulesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					foreach (var moduleInfo in e.NewItems.Cast<ModuleInfo>())
						SetModuleActivation(moduleInfo.Id, true);
					break;

				case NotifyCollectionChangedAction.Remove:
					foreach (var moduleInfo in e.OldItems.Cast<ModuleInfo>())
						SetModuleActivation(moduleInfo.Id, false);
					break;

				case NotifyCollectionChangedAction.Replace:
					foreach (var moduleInfo in e.OldItems.Cast<ModuleInfo>())
						SetModuleActivation(moduleInfo.Id, false);
					foreach (var moduleInfo in e.NewItems.Cast<ModuleInfo>())
						SetModuleActivation(moduleInfo.Id, true);
					break;

				case NotifyCollectionChangedAction.Reset:
					// Only infos that are active but missing from the new ActiveModules are turned
					// off, and ToList fixes that set before any flag changes; then every current
					// member is set active. With A and B active and a reset to B and C, A goes
					// false and B and C end true.
					foreach (var moduleInfo in _moduleInfoItems.Where(mi => mi.IsActivated && !_pluginModuleInfoContainer.ActiveModules.Any(m => m.Id == mi.Id)).ToList())
						SetModuleActivation(moduleInfo.Id, false);
					foreach (var moduleInfo in _pluginModuleInfoContainer.ActiveModules)
						SetModuleActivation(moduleInfo.Id, true);
					break;

				case NotifyCollectionChangedAction.Move:
					break;

				default:
					throw new InvalidOperationException(
						string.Format(
							CultureInfo.InvariantCulture,
							Resources.Exception_ValueNotHandled,
							e.Action));
			}
		}

		private void SetModuleActivation(Guid moduleId, bool isActivated)
		{
			var moduleInfo = GetModuleInfo(moduleId);

			// If the info raises PropertyChanged for this set, PluginModuleInfoPropertyChanged
			// calls back into ActivateModule or DeactivateModule and publishes the change.
			if (moduleInfo != null)
				moduleInfo.IsActivated = isActivated;
		}


		private void HighlightedPluginModulesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					foreach (var moduleInfo in e.NewItems.Cast<ModuleInfo>())
						SetModuleHighlighting(moduleInfo.Id, true);
					break;

				case NotifyCollectionChangedAction.Remove:
					foreach (var moduleInfo in e.OldItems.Cast<ModuleInfo>())
						SetModuleHighlighting(moduleInfo.Id, false);
					break;

				case NotifyCollectionChangedAction.Replace:
					foreach (var moduleInfo in e.OldItems.Cast<ModuleInfo>())
						SetModuleHighlighting(moduleInfo.Id, false);
					foreach (var moduleInfo in e.NewItems.Cast<ModuleInfo>())
						SetModuleHighlighting(moduleInfo.Id, true);
					break;

				case NotifyCollectionChangedAction.Reset:
					// Same two steps as the active Reset: clear highlighted infos absent from
					// HighlightedModules, then highlight every current member.
					foreach (var moduleInfo in _moduleInfoItems.Where(mi => mi.IsHighlighted && !_pluginModuleInfoContainer.HighlightedModules.Any(m => m.Id == mi.Id)).ToList())
						SetModuleHighlighting(moduleInfo.Id, false);
					foreach (var moduleInfo in _pluginModuleInfoContainer.HighlightedModules)
						SetModuleHighlighting(moduleInfo.Id, true);
					break;

				case NotifyCollectionChangedAction.Move:
					break;

				default:
					throw new InvalidOperationException(
						string.Format(
							CultureInfo.InvariantCulture,
							Resources.Exception_ValueNotHandled,
							e.Action));
			}
		}

		private void SetModuleHighlighting(Guid moduleId, bool isHighlighted)
		{
			var moduleInfo = GetModuleInfo(moduleId);

			if (moduleInfo != null)
				moduleInfo.IsHighlighted = isHighlighted;
		}
	}
}
