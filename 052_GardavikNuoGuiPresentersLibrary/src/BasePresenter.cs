using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Library.Attributes;

namespace Gardavik.NuoGui.Presenters.Library
{
   /// <summary>
   ///   Base class for presenters managing a view.
   /// </summary>
   public abstract class BasePresenter
   {
      /// <summary>
      ///   The view managed by this presenter.
      /// </summary>
      protected readonly IBaseView View;

      /// <summary>
      /// Initializes a new instance of the <see cref="BasePresenter" /> class.
      /// </summary>
      /// <param name="view">The view.</param>
      protected BasePresenter(IBaseView view)
      {
         // The view may be null; central-library detection then treats the presenter as not
         // central-library.
         View = view;
      }
      
      /// <summary>
      /// Gets the native licensed and active modules.
      /// </summary>
      /// <value>
      /// The native licensed and active modules.
      /// </value>
      public CalculationModuleType LicensedAndUsedNativeModules => IsForCentralLibrary ? CalculationModuleType.All : ModuleInfoContainer.NativeLicensedAndActiveModules;
      
      /// <summary>
      /// Gets the native licensed and active and highlighted modules.
      /// </summary>
      /// <value>
      /// The native licensed and active and highlighted modules.
      /// </value>
      public CalculationModuleType LicensedAndUsedAndHighlightedNativeModules => IsForCentralLibrary ? CalculationModuleType.None : ModuleInfoContainer.NativeLicensedAndActiveAndHighlightedModules;

      /// <summary>
      /// Gets a value indicating whether this instance is for central library.
      /// </summary>
      /// <value>
      ///   <c>true</c> if this instance is for central library; otherwise, <c>false</c>.
      /// </value>
      private bool IsForCentralLibrary => View != null && View.ViewInputMode == ComponentInputModeType.CentralLibraryEdit;

      /// <summary>
      ///   Initializes the presenter.
      /// </summary>
      public virtual void Init()
      {
      }

      /// <summary>
      ///   Deinitializes the presenter.
      /// </summary>
      public virtual void DeInit()
      {
      }

      /// <summary>
      /// Resolved on every access, so it always reflects the current registration and throws if
      /// none exists.
      /// </summary>
      private Elements.PluginHost.PluginModuleInfoContainer ModuleInfoContainer => ServiceLocator.Container.Resolve<Elements.PluginHost.PluginModuleInfoContainer>();

      /// <summary>
      /// Gets the OperationInfo.
      /// </summary>
      protected OperationInfoBase OperationInfo => ServiceLocator.Container.Resolve<OperationInfoBase>();
   }
}
