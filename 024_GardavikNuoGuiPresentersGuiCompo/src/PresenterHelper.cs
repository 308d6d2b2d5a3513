/*
 * Maps a component input mode to the templates or libraries it works on: project modes use the
 * current project version and Administration uses the central library. The project manager is
 * fetched from the service locator rather than passed in.
 */
using System;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents
{
    internal static class PresenterHelper
    {
        #region Public Methods

        /// <summary>
        /// Only ProjectRegular, ProjectWizard and Administration are handled. ProjectContextual and
        /// any other value reach the default and throw.
        /// </summary>
        public static ITemplates GetTemplateFromInputMode(ComponentInputModeType inputMode)
        {
            switch (inputMode)
            {
                case ComponentInputModeType.ProjectRegular:
                case ComponentInputModeType.ProjectWizard:
                    return ProjectManager.CurrentProjectVersion.Templates;
                case ComponentInputModeType.Administration:
                    return ProjectManager.CentralLibrary.Templates;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Unlike the template lookup, this also accepts ProjectContextual as a project mode.
        /// </summary>
        public static ILibraries GetLibraryFromInputMode(ComponentInputModeType inputMode)
        {
            switch (inputMode)
            {
                case ComponentInputModeType.ProjectRegular:
                case ComponentInputModeType.ProjectContextual:
                case ComponentInputModeType.ProjectWizard:
                    return ProjectManager.CurrentProjectVersion.Libraries;
                case ComponentInputModeType.Administration:
                    return ProjectManager.CentralLibrary.Libraries;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion
        #region Private Properties

        /// <summary>
        /// Resolved from the container on every access, so each call sees whatever registration is
        /// current.
        /// </summary>
        private static IProjectManager ProjectManager => ServiceLocator.Container.Resolve<IProjectManager>();

        #endregion
    }
}
