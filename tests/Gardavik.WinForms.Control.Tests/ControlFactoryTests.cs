/*
 * Builds an editor control for Wall through ControlFactory, shows it in a form and checks its
 * bindings by finding child controls by name. Wall's Layers list appears as a GridListUserControl
 * whose active row feeds a nested Layer editor. ShowEditor fixes the culture, docks the control,
 * assigns DataItem and pumps messages before any test inspects the controls.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Gardavik.WinForms.Control.Tests
{
    public class Layer
    {
        public string Material { get; set; }
    }

    public class Wall
    {
        public string Name { get; set; }

        public double Thickness { get; set; }

        public List<Layer> Layers { get; set; }
    }

    /// <summary>Runs under xvfb-run: the generated control is shown in a form.</summary>
    public class ControlFactoryTests
    {
        /// <summary>
        /// Depth-first: each child comes before its own descendants, and matching controls are
        /// still searched for nested matches.
        /// </summary>
        private static IEnumerable<T> All<T>(System.Windows.Forms.Control root) where T : System.Windows.Forms.Control
            => root.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => (c is T t ? new[] { t } : new T[0]).Concat(All<T>(c)));

        private static DataItemControlBase ShowEditor(Form form, Wall wall)
        {
            // Invariant culture makes 0.3 display as "0.3" and lets "0.45" parse with a dot,
            // whatever the machine's culture is.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            DataItemControlBase control = new ControlFactory(new ControlCompileUnitBuilder(), new ControlAssemblyBuilder()).Create(typeof(Wall));
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            control.DataItem = wall;
            form.Show();
            // Pumps pending window messages, so binding and layout are finished before the
            // assertions run.
            Application.DoEvents();
            return control;
        }

        [Fact]
        public void EditorShowsValuesWritesEditsBackAndRefusesText()
        {
            var wall = new Wall { Name = "North", Thickness = 0.3, Layers = new List<Layer>() };
            using (var form = new Form())
            {
                DataItemControlBase control = ShowEditor(form, wall);
                TextBox thickness = All<TextBox>(control).Single(x => x.Name == "textBoxThickness");
                Assert.Equal("North", All<TextBox>(control).Single(x => x.Name == "textBoxName").Text);
                Assert.Equal("0.3", thickness.Text);

                thickness.Text = "0.45";
                // Validation runs the edit's write-back to the data item.
                control.ValidateChildren();
                Assert.Equal(0.45, wall.Thickness);

                // Text that is not a number must leave the last valid value, 0.45, in place.
                thickness.Text = "thick";
                control.ValidateChildren();
                Assert.Equal(0.45, wall.Thickness);
            }
        }

        [Fact]
        public void ListPropertyShowsItsRowsAndTheActiveRowInItsEditor()
        {
            var outer = new Layer { Material = "Brick" };
            var inner = new Layer { Material = "Gypsum" };
            var wall = new Wall { Name = "North", Layers = new List<Layer> { outer, inner } };
            using (var form = new Form())
            {
                DataItemControlBase control = ShowEditor(form, wall);
                GridListUserControl list = All<GridListUserControl>(control).Single();
                DataGridView grid = All<DataGridView>(list).Single();
                // The grid column takes its name from the Layer property.
                Assert.Equal(new[] { "Brick", "Gypsum" }, grid.Rows.Cast<DataGridViewRow>().Select(x => x.Cells["Material"].Value));

                list.ActiveObject = inner;
                // Lets the nested editor rebind to the new active row before its text is read.
                Application.DoEvents();
                Assert.Equal("Gypsum", All<TextBox>(control).Single(x => x.Name == "textBoxMaterial").Text);
            }
        }
    }
}
