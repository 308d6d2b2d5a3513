/*
 * Shows the visible module info items in a view and forwards license changes of visible items to
 * it. InitView pushes the filtered item list once and subscribes to the module-info-changed event.
 * Dispose with disposing set to true unsubscribes the same handler.
 */
#region Using

using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.Elements.PluginHost;


#endregion

namespace Gardavik.NuoGui.Presenters.GuiComponents.ProjectView
{
	public class ModuleInfoPresenter : Presenter<ICalculationModuleInfoView>
	{
		private bool _disposed;
		private readonly ModuleInfoContainer _moduleInfoContainer;
		private readonly CalculationModuleInfoChangedEvent _moduleInfoChangedEvent;
		private bool _isViewInitialized;

		public ModuleInfoPresenter(ICalculationModuleInfoView view, ModuleInfoContainer moduleInfoContainer,
			CalculationModuleInfoChangedEvent calculationModuleInfoChangedEvent)
			: base(view)
		{
			_moduleInfoContainer = moduleInfoContainer;
			_moduleInfoChangedEvent = calculationModuleInfoChangedEvent;
		}

		public override void InitView()
		{
			ValidateNonDisposedState();

			// A second call throws here, which also keeps the handler from being subscribed twice.
			if (_isViewInitialized)
			{
				throw new InvalidOperationException("This object is already initialized.");
			}

			// Hidden items are filtered out before the array reaches the view.
			View.SetModuleInfoItems(_moduleInfoContainer.Items.Where(x => x.IsVisible).ToArray());
			_moduleInfoChangedEvent.Subscribe(ModuleInfoChangedEventHandler);

			_isViewInitialized = true;
		}


		#region IDispose

		protected override void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					_moduleInfoChangedEvent.Unsubscribe(ModuleInfoChangedEventHandler);
				}

				_disposed = true;
			}

			base.Dispose(disposing);
		}

		#endregion

		private void ModuleInfoChangedEventHandler(CalculationModuleInfoPayload moduleInfoPayload)
		{
			// Only IsLicensed changes reach the view; other property notifications are ignored,
			// and hidden items are skipped just as they are left out of the initial list.
			if (moduleInfoPayload.PropertyName == "IsLicensed")
			{
				var changedObject = moduleInfoPayload.ModuleInfo;

				if (changedObject.IsVisible)
				{
					View.LicenseHasChanged(changedObject);
				}
			}
		}
	}
}
