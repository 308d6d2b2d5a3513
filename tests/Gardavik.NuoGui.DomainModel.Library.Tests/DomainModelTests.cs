/*
 * Tests the domain object library: undo and redo of property changes, property change
 * notification, validation rules and list sorting. Each undo test first registers the singleton
 * manager's current area with the service locator and clears its history. Domain properties appear
 * to record their changes into that registered area, and the tests then undo, redo or roll those
 * changes back through it. All tests share the one area, so its history must start empty each
 * time.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.Library.Validation;
using Xunit;

namespace Gardavik.NuoGui.DomainModel.Library.Tests
{
    public class DomainModelTests
    {
        /// <summary>
        /// A minimal domain object with two domain properties. Thickness defaults to 0.1, and
        /// Fraction defaults to 0.5 and carries the fraction rule.
        /// </summary>
        private class Wall : DomainObject.DomainObject
        {
            private readonly DomainProperty<double> _thickness = new DomainProperty<double>("Thickness", false, 0.1);
            /// <summary>
            /// The Rules initializer is what lets Validate report a Fraction outside its range;
            /// without it, 1.5 would pass.
            /// </summary>
            private readonly DomainProperty<double> _fraction = new DomainProperty<double>("Fraction", false, 0.5)
            {
                Rules = new IValidationRule[] { KnownRules.Fraction }
            };

            public double Thickness
            {
                get { return _thickness.Value; }
                set { _thickness.Value = value; }
            }

            public double Fraction
            {
                get { return _fraction.Value; }
                set { _fraction.Value = value; }
            }
        }

        /// <summary>
        /// Registers the current undo area and clears it. The area comes from a singleton, so
        /// without ClearHistory the commands of earlier tests would show up in CanUndo and
        /// GetUndoCommands.
        /// </summary>
        private static UndoRedoArea RegisterArea()
        {
            // As the program's container initializer does.
            var area = UndoRedoManager.Instance.CurrentArea;
            ServiceLocator.Container.Register(area);
            area.ClearHistory();
            return area;
        }

        [Fact]
        public void PropertyChangeIsUndoneAndRedone()
        {
            var area = RegisterArea();
            var wall = new Wall();
            var history = new List<string>();
            area.HistoryChanged += (s, e) => history.Add("changed");

            // Outside any started command, a single set records its own command, named after the
            // property.
            wall.Thickness = 0.3;

            Assert.True(area.CanUndo);
            Assert.Equal(new[] { "Change Thickness" }, area.GetUndoCommands());
            area.Undo();
            Assert.Equal(0.1, wall.Thickness);
            Assert.True(area.CanRedo);
            area.Redo();
            Assert.Equal(0.3, wall.Thickness);
            Assert.NotEmpty(history);
        }

        [Fact]
        public void UncommittedCommandIsRolledBackOnDispose()
        {
            var area = RegisterArea();
            var wall = new Wall();

            // A started command that is disposed without Commit rolls back every change made
            // inside it. Both properties return to their defaults and nothing is left to undo.
            using (area.Start("Edit wall"))
            {
                wall.Thickness = 0.2;
                wall.Fraction = 0.7;
            }

            Assert.Equal(0.1, wall.Thickness);
            Assert.Equal(0.5, wall.Fraction);
            Assert.False(area.CanUndo);
        }

        [Fact]
        public void ChangesInOneCommandAreUndoneTogether()
        {
            var area = RegisterArea();
            var wall = new Wall();

            using (area.Start("Edit wall"))
            {
                wall.Thickness = 0.2;
                // The second set inside the same command is merged into it, so undo goes back past
                // 0.2 to the original 0.1.
                wall.Thickness = 0.25;
                wall.Fraction = 0.7;
                // Commit before the using ends keeps the three changes as one undoable step.
                area.Commit();
            }

            area.Undo();
            Assert.Equal(0.1, wall.Thickness);
            Assert.Equal(0.5, wall.Fraction);
            area.Redo();
            Assert.Equal(0.25, wall.Thickness);
            Assert.Equal(0.7, wall.Fraction);
        }

        [Fact]
        public void DomainPropertyChangeIsNotified()
        {
            RegisterArea();
            var wall = new Wall();
            var changed = new List<string>();
            ((INotifyPropertyChanged)wall).PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            wall.Thickness = 0.4;
            // Setting the same value again raises no second notification, so only one name is
            // recorded.
            wall.Thickness = 0.4;

            Assert.Equal(new[] { "Thickness" }, changed);
        }

        [Fact]
        public void ValidationRuleRejectsValueOutOfRange()
        {
            RegisterArea();
            var wall = new Wall();
            // The defaults 0.1 and 0.5 break no rule.
            Assert.Empty(wall.Validate(true));

            wall.Fraction = 1.5;

            // Exactly one error is expected, and it is reported on the Fraction property path.
            var error = Assert.Single(wall.Validate(true));
            Assert.Equal("Fraction", error.PropertyPath);
            Assert.Contains("1", error.Message);
        }

        private class Named
        {
            public string Name { get; set; }
        }

        [Fact]
        public void ListSortsByANameThatSomeItemsLack()
        {
            // The middle item has a null Name, so the sort has to order null against strings.
            var list = new SortableSearchableList<Named>(new List<Named> { new Named { Name = "b" }, new Named(), new Named { Name = "a" } });

            ((IBindingList)list).ApplySort(TypeDescriptor.GetProperties(typeof(Named))["Name"], ListSortDirection.Ascending);

            // With the ascending sort, the null name comes before "a" and "b".
            Assert.Equal(new[] { null, "a", "b" }, list.Select(n => n.Name));
        }
    }
}
