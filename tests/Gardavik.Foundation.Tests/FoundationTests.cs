/*
 * Tests shared helpers: order rules of the collection and dictionary comparers, MinAttribute
 * validation, member paths from ValidationResult.ToContainer, TypographyWidth unit conversion, and
 * the way a presenter creates children and ends with its view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Gardavik.Collections;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Presenters;
using Xunit;

namespace Gardavik.Foundation.Tests
{
    public class FoundationTests
    {
        [Fact]
        public void CollectionComparers_ApplyTheirOrderRules()
        {
            var unordered = new UnorderedCollectionComparer<int>();
            // Compared as multisets: {2,1,1} equals {1,1,2} but not {1,2,2}, which has the same
            // elements in different counts.
            Assert.True(unordered.Equals(new[] { 2, 1, 1 }, new[] { 1, 1, 2 }));
            Assert.False(unordered.Equals(new[] { 2, 1, 1 }, new[] { 1, 2, 2 }));
            // The hash must not depend on element order, or equal collections could land in
            // different buckets.
            Assert.Equal(unordered.GetHashCode(new[] { 3, 1, 2 }), unordered.GetHashCode(new[] { 1, 2, 3 }));

            var ordered = new CollectionComparer<int>();
            Assert.True(ordered.Equals(new[] { 1, 2 }, new[] { 1, 2 }));
            Assert.False(ordered.Equals(new[] { 1, 2 }, new[] { 2, 1 }));

            var dictionaries = new DictionaryComparer<string, int>();
            var a = new Dictionary<string, int> { { "x", 1 }, { "y", 2 } };
            var b = new Dictionary<string, int> { { "y", 2 }, { "x", 1 } };
            // Dictionaries are equal regardless of insertion order, but differ on a changed key or
            // a changed value.
            Assert.True(dictionaries.Equals(a, b));
            Assert.Equal(dictionaries.GetHashCode(a), dictionaries.GetHashCode(b));
            Assert.False(dictionaries.Equals(a, new Dictionary<string, int> { { "x", 1 }, { "z", 2 } }));
            Assert.False(dictionaries.Equals(a, new Dictionary<string, int> { { "x", 1 }, { "y", 3 } }));
        }

        [Fact]
        public void MinAttribute_InclusiveOrExclusive_WithItsMessage()
        {
            var inclusive = new MinAttribute(2);
            Assert.True(inclusive.IsValid(2));
            Assert.False(inclusive.IsValid(1.5));
            // Null passes, while a string that is not a number fails.
            Assert.True(inclusive.IsValid(null));
            Assert.False(inclusive.IsValid("abc"));
            var exclusive = new MinAttribute(2) { Inclusive = false };
            Assert.False(exclusive.IsValid(2));
            Assert.Contains("Width", exclusive.FormatErrorMessage("Width"));
            Assert.Contains("2", exclusive.FormatErrorMessage("Width"));
        }

        [Fact]
        public void ValidationResult_ToContainer_BuildsMemberPaths()
        {
            // A name starting with an indexer joins without a dot, a plain name joins with ".",
            // and several names are grouped in braces under one path.
            Assert.Equal("Items[2].Name", Single(new ValidationResult("e", new[] { "[2].Name" }).ToContainer("Items")));
            Assert.Equal("Room.Area", Single(new ValidationResult("e", new[] { "Area" }).ToContainer("Room")));
            Assert.Equal("Room.{A,B}", Single(new ValidationResult("e", new[] { "A", "B" }).ToContainer("Room")));
        }

        private static string Single(ValidationResult result) => Assert.Single(result.MemberNames);

        [Fact]
        public void TypographyWidth_ConvertsEachUnitToPoints()
        {
            Assert.True(new TypographyWidth(0.25, TypographyWidthUnit.Relative).TryGetValueInPoint(400, out var relative));
            // 0.25 of 400 points is 100; below, 240 twips at 20 per point give 12, and 2.54 cm,
            // one inch, gives 72.
            Assert.Equal(100, relative, 6);
            Assert.True(new TypographyWidth(240, TypographyWidthUnit.AbsoluteInTwip).TryGetValueInPoint(0, out var twips));
            Assert.Equal(12, twips, 6);
            Assert.True(new TypographyWidth(2.54, TypographyWidthUnit.AbsoluteInCm).TryGetValueInPoint(0, out var cm));
            Assert.Equal(72, cm, 6);
            // Auto has no fixed size, so no point value is returned; an undefined unit throws.
            Assert.False(new TypographyWidth(1, TypographyWidthUnit.Auto).TryGetValueInPoint(400, out _));
            Assert.Throws<InvalidOperationException>(() => new TypographyWidth(1, (TypographyWidthUnit)99).TryGetValueInPoint(400, out _));
        }

        /// <summary>
        /// Close raises Disposed, which is how the test ends the view's life.
        /// </summary>
        private sealed class View : IView
        {
            public event EventHandler Disposed;
            public void Close() => Disposed?.Invoke(this, EventArgs.Empty);
        }

        public class Child : PresenterBase
        {
            public Child(string name) : base(null) { Name = name; }
            public string Name { get; }
            public override void InitView() { }
        }

        private sealed class Parent : Presenter<IView>
        {
            public Parent(IView view) : base(view) { }
            public override void InitView() { }
            /// <summary>
            /// Exposes the protected CreateChild so the test can pass arguments.
            /// </summary>
            public Child Create(params object[] args) => CreateChild<Child>(args);
            public void Check() => ValidateNonDisposedState();
        }

        [Fact]
        public void Presenter_CreatesChildrenThroughFactoriesAndDiesWithItsView()
        {
            var view = new View();
            var parent = new Parent(view);
            // With no factory added, the child is built through the constructor that matches the
            // arguments, here Child(string).
            Assert.Equal("a", parent.Create("a").Name);
            parent.AddCreateMethod(args => new Child("first"));
            parent.AddCreateMethod(args => new Child("second"));
            // The factories are expected in the order they were added, and the last one keeps
            // answering: first, second, second.
            Assert.Equal("first", parent.Create("x").Name);
            Assert.Equal("second", parent.Create("x").Name);
            Assert.Equal("second", parent.Create("x").Name);
            // An int argument is expected to throw MissingMethodException even with factories
            // added.
            Assert.Throws<MissingMethodException>(() => parent.Create(1));

            view.Close();
            // After the view is disposed, ValidateNonDisposedState throws ObjectDisposedException.
            Assert.Throws<ObjectDisposedException>(() => parent.Check());
        }
    }
}
