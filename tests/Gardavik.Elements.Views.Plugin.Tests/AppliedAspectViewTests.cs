/*
 * Checks that the applied-aspect view hosts the module's own control for a room's aspect data, and
 * that the group-by evaluator orders grid cells holding an applied aspect against empty ones. Both
 * tests start a ProgramHost, add a room, and wrap it in a DataContainerFacade with the host's data
 * definitions to get the aspect data and its applied form. The first test hands the definition and
 * the applied aspect to an AppliedAspectDataControl on a shown form, then searches the control
 * tree for the module control. The second test binds rows to an UltraGrid and compares their
 * "Aspect" cells.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.PluginMock1;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Gardavik.Elements.Views.Plugin.Tests
{
    public class AppliedAspectViewTests
    {
        /// <summary>
        /// Depth-first search that checks the direct children of type T before descending into each
        /// child; LINQ is lazy, so a match among the direct children returns without walking
        /// deeper, and null is returned when no control in the tree matches.
        /// </summary>
        private static T Find<T>(Control parent) where T : Control =>
            parent.Controls.OfType<T>().Concat(parent.Controls.Cast<Control>().Select(Find<T>)).FirstOrDefault(c => c != null);

        [Fact]
        public void AppliedAspectViewShowsTheRoomsAspectDataInTheModulesControl()
        {
            using (var program = new ProgramHost())
            {
                var room = program.AddRoom("Kitchen");
                var definition = program.DataDefinitions.FindDataDefinition(typeof(RoomAspectAData));
                var facade = new DataContainerFacade(room, program.DataDefinitions);
                ((RoomAspectAData)facade.GetData(definition)).NumberOfWindows = 3;
                var appliedAspect = (AppliedAspectBase)facade.GetAppliedData(definition);

                using (var form = new Form())
                using (var view = new AppliedAspectDataControl { AllowCustomData = true, Dock = DockStyle.Fill })
                {
                    form.Controls.Add(view);
                    // The definition found for the data type is cast to the framework's aspect
                    // definition type; a definition of another kind would throw
                    // InvalidCastException here.
                    view.AspectDefinition = (Gardavik.Plugin.Framework.AspectDefinitionBase)definition;
                    view.AppliedAspect = appliedAspect;
                    form.Show();

                    var moduleControl = Find<RoomAspectAControl>(view);
                    Assert.NotNull(moduleControl);
                    Assert.Equal(3, ((RoomAspectAData)moduleControl.DataItem).NumberOfWindows);
                }
            }
        }

        /// <summary>
        /// Binding a list of this type gives the grid one column per public property, so Aspect
        /// becomes the cell key "Aspect" read below.
        /// </summary>
        private class RoomRow
        {
            public AppliedAspectBase Aspect { get; set; }
        }

        [Fact]
        public void GroupingByAnAspectColumnSortsARoomWithoutAspectAsAnEmptyValue()
        {
            using (var program = new ProgramHost())
            {
                var definition = program.DataDefinitions.FindDataDefinition(typeof(RoomAspectAData));
                var appliedAspect = (AppliedAspectBase)new DataContainerFacade(program.AddRoom("Kitchen"), program.DataDefinitions).GetAppliedData(definition);

                using (var form = new Form())
                using (var grid = new UltraGrid { Dock = DockStyle.Fill })
                {
                    form.Controls.Add(grid);
                    // The second row leaves Aspect null and stands for a room without the aspect.
                    grid.DataSource = new List<RoomRow> { new RoomRow { Aspect = appliedAspect }, new RoomRow() };
                    form.Show();

                    var cells = grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["Aspect"]).ToArray();
                    var evaluator = new AppliedAspectGroupByEvaluator();
                    // An empty cell compared with itself is expected to give 0, and a cell with an
                    // aspect must sort before an empty one, so the result is negative.
                    Assert.Equal(0, evaluator.Compare(cells[1], cells[1]));
                    Assert.True(evaluator.Compare(cells[0], cells[1]) < 0);
                }
            }
        }
    }
}
