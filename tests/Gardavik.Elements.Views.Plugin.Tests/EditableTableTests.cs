/*
 * Checks that applying the same ValueLayout twice to an integer cell of the
 * EditableTableGridControl keeps the editor component the first call set up, rather than replacing
 * it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.PluginHost;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Gardavik.Elements.Views.Plugin.Tests
{
    public class EditableTableTests
    {
        public class Room
        {
            public int Occupants { get; set; }
        }

        [Fact]
        public void AnIntegerCellKeepsItsLimitedLayoutWhenTheLayoutIsSetAgain()
        {
            using (var form = new Form())
            using (var table = new EditableTableGridControl(null))
            {
                form.Controls.Add(table);
                table.SetDataSource(new List<Room> { new Room { Occupants = 4 } });
                // The band is created from the bound Room list, so its key is only known after
                // SetDataSource.
                var bandKey = table.GridDisplayLayout.Bands[0].Key;
                var layout = new ValueLayout("nnn", 0, 10);
                // The inner grid is found by name through all nested controls; Single throws if
                // there is no such grid or more than one.
                var cell = ((UltraGrid)table.Controls.Find("grdList", true).Single()).Rows[0].Cells[nameof(Room.Occupants)];

                table.SetCellLayout(bandKey, nameof(Room.Occupants), 0, layout);
                // The editor is captured between the two calls so the last assertion can compare
                // references after the second call.
                var editor = cell.EditorComponent;
                table.SetCellLayout(bandKey, nameof(Room.Occupants), 0, layout);

                Assert.NotNull(editor);
                Assert.Same(editor, cell.EditorComponent);
            }
        }
    }
}
