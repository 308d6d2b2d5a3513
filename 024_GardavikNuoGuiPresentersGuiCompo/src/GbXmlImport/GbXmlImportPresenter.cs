/*
 * Loads a gbXML file through an ImportAgent and replaces the current project's geometry with its
 * content. OpenFile parses the file and collects a Space wrapper for each space of each building
 * on the campus, with the total kept in CellCount. DoImport then clears the project geometry and
 * converts the loaded Model into it. Process runs the agent's model processing, and CancelImport
 * clears the geometry again.
 */
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using GbXmlModel = Gardavik.Elements.ExternalSystems.gbXML.ImportModel.gbXML;

namespace Gardavik.NuoGui.Presenters.GuiComponents.GbXmlImport
{
    public class GbXmlImportPresenter : PresenterBase
    {
        public ImportAgent ImportAgent { get; private set; }

        public GbXmlModel Model { get; private set; }

        public int CellCount { get; private set; }

        public List<Space> Spaces { get; private set; }

        public GbXmlImportPresenter(IViewBase view)
            : base(view)
        {
            Spaces = new List<Space>();
            ImportAgent = new ImportAgent();
        }

        public bool OpenFile(string fileName)
        {
            // CellCount is reset first so that a failed open reports zero; Spaces is cleared and
            // refilled only when the agent returns a model, so after a failure it keeps its
            // earlier entries.
            CellCount = 0;
            Model = ImportAgent.OpenFile(fileName);

            if (Model != null)
            {
                Spaces.Clear();
                foreach (var building in Model.Campus.Building)
                {
                    foreach (var space in building.Space)
                    {
                        Spaces.Add(new Space(space));
                    }
                }
                CellCount = Spaces.Count;
                return true;
            }
            return false;
        }

        public void DoImport()
        {
            using (new NonResponsiveModusSentinel())
            {
                // Clearing before conversion makes the import replace the existing geometry rather
                // than add to it; Model must come from a successful OpenFile.
                ProjectManager.CurrentProjectVersion.Geometry.ClearGeometryModel();
                ImportAgent.ModelToGeometry(Model, ProjectManager.CurrentProjectVersion.Geometry);
            }
        }

        public int Process()
        {
            return ImportAgent.ProcessModel();
        }

        public void CancelImport()
        {
            // Guards against a missing project version or geometry, in which case there is nothing
            // to clear.
            if (ProjectManager.CurrentProjectVersion != null && ProjectManager.CurrentProjectVersion.Geometry != null)
            {
                using (new NonResponsiveModusSentinel())
                {
                    ProjectManager.CurrentProjectVersion.Geometry.ClearGeometryModel();
                }
            }
        }
    }

    /// <summary>
    /// Wraps one gbXML campus-building space and exposes only its name.
    /// </summary>
    public class Space
    {
        private readonly Elements.ExternalSystems.gbXML.ImportModel.gbXMLCampusBuildingSpace _gbXMLSpace;

        public Space(Elements.ExternalSystems.gbXML.ImportModel.gbXMLCampusBuildingSpace space)
        {
            _gbXMLSpace = space;
        }

        public string SpaceName
        {
            get { return _gbXMLSpace.Name; }
        }
    }
}
