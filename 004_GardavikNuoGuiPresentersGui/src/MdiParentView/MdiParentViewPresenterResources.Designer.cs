using System.Globalization;
using System.Resources;

namespace Gardavik.NuoGui.Presenters.Gui.MdiParentView
{
    internal class MdiParentViewPresenterResources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager =>
            _resourceManager ??= new ResourceManager("Gardavik.NuoGui.Presenters.Gui.MdiParentView.MdiParentViewPresenterResources", typeof(MdiParentViewPresenterResources).Assembly);

        internal static CultureInfo Culture { get; set; }

        internal static string InformUserCheckingForChanges => ResourceManager.GetString("InformUserCheckingForChanges", Culture);

        internal static string MdiParentViewPresenter_StartUpWizard_StartWizardMessageCaption => ResourceManager.GetString("MdiParentViewPresenter_StartUpWizard_StartWizardMessageCaption", Culture);

        internal static string MdiParentViewPresenter_StartUpWizard_StartWizardMessageText => ResourceManager.GetString("MdiParentViewPresenter_StartUpWizard_StartWizardMessageText", Culture);

        internal static string ProjectCloseConfirmation => ResourceManager.GetString("ProjectCloseConfirmation", Culture);

        internal static string ProjectIsSaved => ResourceManager.GetString("ProjectIsSaved", Culture);

        internal static string SketchUpWizard_Export_error_caption => ResourceManager.GetString("SketchUpWizard_Export_error_caption", Culture);

        internal static string SketchUpWizard_Export_error_text => ResourceManager.GetString("SketchUpWizard_Export_error_text", Culture);

        internal static string SketchUpWizard_Import_error_caption => ResourceManager.GetString("SketchUpWizard_Import_error_caption", Culture);

        internal static string SketchUpWizard_Import_error_text => ResourceManager.GetString("SketchUpWizard_Import_error_text", Culture);

        internal static string SketchUp_FileExtensions => ResourceManager.GetString("SketchUp_FileExtensions", Culture);

        internal static string Start => ResourceManager.GetString("Start", Culture);

        internal static string Underlayer_Supported_FileExtensions => ResourceManager.GetString("Underlayer_Supported_FileExtensions", Culture);

        internal static string UndoRedo_Clear_Geometry => ResourceManager.GetString("UndoRedo_Clear_Geometry", Culture);

        internal static string ValueNotHandled => ResourceManager.GetString("ValueNotHandled", Culture);
    }
}
