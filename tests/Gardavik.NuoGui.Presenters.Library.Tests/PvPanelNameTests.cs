/*
 * Checks how new PV panels are named and typed. PvPanelNameCreator reads the panels of the open
 * version's geometry, so the first test adds panels to that geometry between two calls. The second
 * test builds default parameters and hands them to PvPanelParameterPresenter, whose constructor
 * fills in the panel type from the library it is given. ProgramSetup supplies the services and the
 * open project for both tests.
 */
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library.OgreCadDialogs;
using Xunit;

namespace Gardavik.NuoGui.Presenters.Library.Tests
{
    public class PvPanelNameTests
    {
        /// <summary>
        /// A dialog that takes any parameters without checking them and always confirms.
        /// </summary>
        private class Dialog : IPvPanelParameterDialog
        {
            public event System.EventHandler Disposed;
            public bool AskUser() => true;
            public void SetPvPanels(IEnumerable<PhotoVoltaicOnly> pvPanels) { }
            public void SetParameters(PvPanelParameters parameters) { }
            public void GetParameters(PvPanelParameters parameters) { }
        }

        [Fact]
        public void A_new_panel_is_named_after_the_last_panel_in_natural_order()
        {
            using (var setup = new ProgramSetup())
            {
                var geometry = setup.Version.Geometry;
                // With no panels in the geometry, the default name is used.
                Assert.Equal("PV panel 1", PvPanelNameCreator.Create());

                // In plain string order "Panel 9" would come last and give "Panel 10". The
                // expected "Panel 11" shows that 9 sorts before 10 by number. The unnamed panel
                // must not break the search.
                foreach (var name in new[] { "Panel 10", "Panel 9", null })
                {
                    geometry.PvPanels.Add(new PvPanel(geometry, new Vertex[0]) { Name = name });
                }

                Assert.Equal("Panel 11", PvPanelNameCreator.Create());
            }
        }

        [Fact]
        public void A_new_panel_takes_the_first_panel_type_of_the_library()
        {
            using (new ProgramSetup())
            {
                var library = new[] { new PhotoVoltaicOnly(), new PhotoVoltaicOnly() };
                var parameters = PvPanelParameterPresenter.GetDefaultParameters(PvPanelParameters.PlacementType.Slope);

                // Constructing the presenter is enough to fill the parameters; no dialog call is
                // needed.
                var presenter = new PvPanelParameterPresenter(new Dialog(), library, parameters);

                Assert.Equal(Mode.Create, presenter.Mode);
                // The first of the two library entries is taken, and both the object and its id
                // are set.
                Assert.Same(library[0], parameters.Type);
                Assert.Equal(library[0].ObjectId, parameters.TypeId);
            }
        }
    }
}
