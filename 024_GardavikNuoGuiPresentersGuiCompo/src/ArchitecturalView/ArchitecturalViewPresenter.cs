/*
 * Presents a room's architectural aspect. SetAspectContainer accepts only a Room and binds the
 * view to its Architectural data. Init fills the view with constructions from the library chosen
 * by input mode, one filtered list for each ConstructionType value. Outside library mode it
 * listens to the construction library to refilter; DeInit detaches that handler. The four rotation
 * properties report whether each envelope part's constructions are rotated 45 degrees.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.Elements.PluginHost;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ArchitecturalView
{
    public class ArchitecturalViewPresenter : PresenterTemplateBase
    {
        public ArchitecturalViewPresenter(IArchitecturalView view, IProjectManager projectManager, PluginModuleInfoContainer moduleInfoContainer, LicenseProvider licenseProvider) : base(view, projectManager, moduleInfoContainer, licenseProvider)
        {
        }

        public bool EnvelopeFacadesIsRotated
        {
            // Each getter calls GetAspectData again, so it reflects the aspect data current at the
            // time of reading.
            get { return GetAspectData<ArchitecturalData, ArchitecturalTemplate>().Envelope.Facades.Extended.Constructions.IsRotated45Degrees; }
        }

        public bool EnvelopePanelsIsRotated
        {
            get { return GetAspectData<ArchitecturalData, ArchitecturalTemplate>().Envelope.Panels.Extended.Constructions.IsRotated45Degrees; }
        }

        public bool EnvelopeGlazingIsRotated
        {
            get { return GetAspectData<ArchitecturalData, ArchitecturalTemplate>().Envelope.Glazing.Extended.Constructions.IsRotated45Degrees; }
        }

        public bool EnvelopeDoorsIsRotated
        {
            get { return GetAspectData<ArchitecturalData, ArchitecturalTemplate>().Envelope.Doors.Extended.Constructions.IsRotated45Degrees; }
        }

        private ILibraries Libraries
        {
            get
            {
                // Library mode reads the central library; any other mode reads the current project
                // version's libraries.
                if (View.ViewInputMode != ComponentInputModeType.Library)
                {
                    return ProjectManager.CurrentProjectVersion.Libraries;
                }
                return ProjectManager.CentralLibrary.Libraries;
            }
        }

        private IArchitecturalView View
        {
            get { return (IArchitecturalView)base.View; }
        }

        public override void Init()
        {
            // The base Init runs first, then the construction lists are filled, and only then are
            // changes followed.
            base.Init();

            FilterConstructions();

            SubscribeToExternalEvents();
        }

        public override void DeInit()
        {
            UnsubscribeFromExternalEvents();

            base.DeInit();
        }

        public override void SetAspectContainer(NuoGui.DomainModel.Library.DomainObject.DomainObject aspectContainer)
        {
            // The base receives the container before the type check, so a non-Room has already
            // been passed to the base when the exception is thrown.
            base.SetAspectContainer(aspectContainer);

            var room = aspectContainer as Room;
            if (room == null)
            {
                throw new Exception("The aspect container should be of type 'Room'!");
            }

            View.SetSource(room.Architectural);
        }

        public NuoGui.DomainModel.Library.Collections.IAssociationCollection<ArchitecturalTemplate> TemplateList
        {
            // Templates come from PresenterHelper by input mode, not from the Libraries property.
            get { return PresenterHelper.GetTemplateFromInputMode(View.ViewInputMode).ArchitecturalTemplates; }
        }

        private void ConstructionLibraryCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add, Remove and Reset refilter every construction list. Move is ignored, and any
            // other action, such as Replace, throws.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Reset:
                    FilterConstructions();
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, e.Action));
            }
        }

        private void FilterConstructions()
        {
            ILibraries libraries = Libraries;
            // The view gets one call per enum value, including an empty sequence for types with no
            // constructions. Each foreach iteration has its own constructionType variable, so each
            // deferred Where keeps its own type.
            foreach (ConstructionType constructionType in Enum.GetValues(typeof(ConstructionType)))
            {
                View.SetConstructions(libraries.ConstructionLibrary.Where(x => x.Data.Type == constructionType), constructionType);
            }
        }

        private void SubscribeToExternalEvents()
        {
            // In library mode no handler is attached; UnsubscribeFromExternalEvents applies the
            // same check so the two stay paired.
            if (View.ViewInputMode != ComponentInputModeType.Library)
            {
                Libraries.ConstructionLibrary.CollectionChanged += ConstructionLibraryCollectionChanged;
            }
        }

        private void UnsubscribeFromExternalEvents()
        {
            if (View.ViewInputMode != ComponentInputModeType.Library)
            {
                Libraries.ConstructionLibrary.CollectionChanged -= ConstructionLibraryCollectionChanged;
            }
        }
    }
}
