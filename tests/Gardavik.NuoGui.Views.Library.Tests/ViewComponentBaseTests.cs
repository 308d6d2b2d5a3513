/*
 * Checks, on a shown form, that a component view bound through its control container shows a
 * domain object's property, writes edits back, follows an undo, and has UpdateView return false
 * when its source is null. Zone is the bound data, with one DomainProperty. ZoneView registers its
 * text editor against "Name" in SetBindings and writes its label in UpdateControls. The test fills
 * the service locator first, then calls Init, SetSource and makes the edits, and empties the
 * locator in finally so the next test starts clean.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.ControlBinding;
using Gardavik.Plugin.Framework;
using Xunit;

namespace Gardavik.NuoGui.Views.Library.Tests
{
    public class Zone : DomainModel.Library.DomainObject.DomainObject
    {
        /// <summary>
        /// Name reads and writes go through this domain property, whose key "Name" matches the
        /// property path the view binds in SetBindings.
        /// </summary>
        private readonly DomainProperty<string> _name = new DomainProperty<string>("Name", false, "Zone");

        public string Name
        {
            get { return _name.Value; }
            set { _name.Value = value; }
        }
    }

    /// <summary>Runs under xvfb-run: a component view binds its controls through its control container, as the program's views do.</summary>
    public class ViewComponentBaseTests
    {
        private sealed class ZoneView : ViewComponentBase
        {
            public readonly UltraTextEditor NameEditor = new UltraTextEditor { Name = "txtName" };
            /// <summary>Written when the view updates, as the screens set what follows from the values.</summary>
            public readonly Label Heading = new Label();

            public ZoneView()
            {
                Controls.Add(NameEditor);
                Controls.Add(Heading);
            }

            protected override void UpdateControls()
            {
                base.UpdateControls();
                // The cast means this override expects a Zone as the current item, and the heading
                // follows its Name so the test can see an edit and its undo reach this update.
                Heading.Text = ((Zone)ViewBindingSource.Current).Name;
            }

            protected override void SetBindings()
            {
                base.SetBindings();
                // The string is the property path on the bound source, so the editor's text is
                // tied to Zone.Name.
                ViewControlContainer.Set = new ControlSet(new ControlInfo(NameEditor, "Name"));
            }
        }

        /// <summary>The program's provider before its module host starts: nothing to stop when the container lets it go.</summary>
        private sealed class UnstartedModuleHostProvider : ModuleHostProvider
        {
            /// <summary>
            /// The base gets an empty module list, two nulls and a new checker, so the provider can
            /// be registered without any modules loaded.
            /// </summary>
            public UnstartedModuleHostProvider()
                : base(new ReadOnlyObservableCollection<ModuleBase>(new ObservableCollection<ModuleBase>()), null, null, new CrossModuleUseChecker())
            {
            }

            /// <summary>
            /// The empty body never calls the base Dispose(bool), so none of its shutdown work
            /// runs.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
            }
        }

        [Fact]
        public void ViewShowsTheCurrentObjectWritesEditsBackShowsTheirUndoAndRefusesToUpdateWithoutOne()
        {
            // The services that the program's container initializer registers before any view opens.
            var area = UndoRedoManager.Instance.CurrentArea;
            var events = new EventAggregator();
            // Clearing first keeps registrations left by an earlier test out of this one.
            ServiceLocator.Container.ReleaseAll();
            // The same area is used later for Undo, so the edit must be recorded in it.
            ServiceLocator.Container.Register(area);
            ServiceLocator.Container.Register(events);
            ServiceLocator.Container.Register(new PluginModuleInfoContainer(events.GetEvent<ProjectChangedEvent>(), null, area));
            // Registered under the base type, so lookups for ModuleHostProvider get this subclass.
            ServiceLocator.Container.Register<ModuleHostProvider>(new UnstartedModuleHostProvider());
            try
            {
                var zone = new Zone { Name = "Office" };
                using (var form = new Form())
                using (var view = new ZoneView { Dock = DockStyle.Fill })
                {
                    form.Controls.Add(view);
                    // The form is shown before Init and SetSource, so the view is bound while its
                    // controls are on screen.
                    form.Show();
                    view.Init();
                    view.SetSource(zone);
                    // Pumps pending messages so queued updates have run before the editor's text
                    // is read.
                    Application.DoEvents();
                    Assert.Equal("Office", view.NameEditor.Text);

                    // Setting Text alone must reach zone.Name and refresh the heading, with no
                    // focus change or explicit commit.
                    view.NameEditor.Text = "Meeting room";
                    Assert.Equal("Meeting room", zone.Name);
                    Assert.Equal("Meeting room", view.Heading.Text);
                    // The asserts that follow expect both the editor and the heading to show
                    // "Office" again after the undo.
                    area.Undo();
                    Assert.Equal("Office", view.NameEditor.Text);
                    Assert.Equal("Office", view.Heading.Text);

                    // With no source, UpdateView must report false, and DeInit still runs after
                    // that.
                    view.SetSource(null);
                    Assert.False(view.UpdateView());
                    view.DeInit();
                }
            }
            finally
            {
                ServiceLocator.Container.ReleaseAll();
            }
        }
    }
}
