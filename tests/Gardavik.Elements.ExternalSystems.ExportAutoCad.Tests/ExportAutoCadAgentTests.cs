/*
 * Exports one L-shaped room through the AutoCAD export agent, then reads the written DXF back
 * twice: once with the WW.Cad reader and once as plain text. The project manager is registered in
 * the service locator before the export, since Agent is created with no arguments. A timer answers
 * the agent's save dialog by polling the open forms, and Dispose deletes the per-instance file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using WW.Cad.IO;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using Xunit;

namespace Gardavik.Elements.ExternalSystems.ExportAutoCad.Tests
{
    public class ExportAutoCadAgentTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dxf");

        public void Dispose() => File.Delete(_file);

        // An L-shaped room, 3 m high: its floor and ceiling have six corners, its six walls four.
        private static void AddLShapedRoom(Geometry geometry)
        {
            // The plan corners run counter-clockwise seen from above. The floor takes them
            // reversed at z = 0 and the ceiling in order at z = 3, so the two have opposite
            // winding.
            var plan = new[] { new[] { 0.0, 0 }, new[] { 6.0, 0 }, new[] { 6.0, 3 }, new[] { 3.0, 3 }, new[] { 3.0, 5 }, new[] { 0.0, 5 } };
            var faces = new List<IEnumerable<double[]>>
            {
                plan.AsEnumerable().Reverse().Select(p => new[] { p[0], p[1], 0 }),
                plan.Select(p => new[] { p[0], p[1], 3.0 })
            };
            // Wall i joins corner i to corner i + 1 from z = 0 to z = 3; the modulo closes the
            // loop from (0, 5) back to (0, 0).
            for (var i = 0; i < plan.Length; i++)
            {
                var a = plan[i];
                var b = plan[(i + 1) % plan.Length];
                faces.Add(new[] { new[] { a[0], a[1], 0 }, new[] { b[0], b[1], 0 }, new[] { b[0], b[1], 3.0 }, new[] { a[0], a[1], 3.0 } });
            }
            var cell = new Cell(geometry);
            foreach (var face in faces)
            {
                cell.CreateMainFace(face.Select(p =>
                {
                    var vertex = new Vertex(geometry, p[0], p[1], p[2]);
                    // An existing vertex at the same coordinates is reused, so neighbouring faces
                    // share corners; the mesh's count of 12 corners rests on this.
                    return geometry.FindVertexByXYZ(vertex) ?? vertex;
                }).ToList());
            }
            geometry.AddCell(cell);
        }

        /// <summary>
        /// Depth-first search of the control tree that returns the first matching control, or null
        /// when none matches.
        /// </summary>
        private static Control Find(Control control, Func<Control, bool> match)
        {
            return match(control) ? control : control.Controls.Cast<Control>().Select(child => Find(child, match)).FirstOrDefault(found => found != null);
        }

        [Fact]
        public void TheRoomsAreExportedAsAMeshBlockThatIsReadBack()
        {
            var projectManager = new Operations.ProjectManager(new EventAggregator()) { CurrentProject = new Project() };
            ServiceLocator.Container.Register<IProjectManager>(projectManager);
            AddLShapedRoom(projectManager.CurrentProjectVersion.Geometry);

            // Mono's dialog opens in the folder it last showed, kept in ~/.mono/mwf_config; where that folder is gone it
            // falls back to the desktop, and without a desktop folder it waits on a message box that nothing answers.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));

            // Answers the save dialog with the file name, as the user would.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault();
                // The file name box is the enabled editable combo box of the first open form;
                // until it and an accept button exist the tick returns and the timer polls again
                // in 100 ms.
                var fileName = dialog == null ? null : Find(dialog, c => c is ComboBox box && box.DropDownStyle == ComboBoxStyle.DropDown && c.Enabled);
                if (fileName == null || dialog.AcceptButton == null) return;
                // The timer is stopped before the click, so a later tick can't answer the dialog a
                // second time.
                timer.Stop();
                fileName.Text = _file;
                dialog.AcceptButton.PerformClick();
            };
            timer.Start();
            // Export waits in the modal dialog's message loop, where the timer's ticks still run
            // and fill in the name.
            new Agent().Export();

            DxfModel model;
            using (var stream = File.OpenRead(_file))
            {
                model = DxfReader.Read(stream);
            }
            var insert = Assert.IsType<DxfInsert>(Assert.Single(model.Entities));
            Assert.Equal("Gardavik_Rooms", insert.Layer.Name);
            Assert.Equal("Gardavik_Rooms_BLOCK", insert.Block.Name);
            Assert.Same(model.Blocks.Single(), insert.Block);

            // The mesh: 12 corners in millimetres; 6 walls, and floor and ceiling in 4 triangles each.
            var lines = File.ReadAllLines(_file).Select(line => line.Trim()).ToList();
            // The text check starts at the first POLYLINE; DXF group code 71 holds the mesh's
            // vertex count and 72 its face count, each value on the line after its code.
            var mesh = lines.IndexOf("POLYLINE");
            Assert.Equal("12", lines[lines.IndexOf("71", mesh) + 1]);
            Assert.Equal("14", lines[lines.IndexOf("72", mesh) + 1]);
            Assert.Contains("6000", lines);
            // Corners and faces are each written as a VERTEX record, 12 + 14 = 26 in all.
            Assert.Equal(12 + 14, lines.Count(line => line == "VERTEX"));
        }
    }
}
