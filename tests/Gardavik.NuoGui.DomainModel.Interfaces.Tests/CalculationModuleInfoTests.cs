/*
 * Checks CalculationModuleInfo's change notification and its equality, which goes by module id
 * alone.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Xunit;

namespace Gardavik.NuoGui.DomainModel.Interfaces.Tests
{
    public class CalculationModuleInfoTests
    {
        [Fact]
        public void ActivationRaisesPropertyChangedOnlyOnARealChange()
        {
            var info = new CalculationModuleInfo(Guid.NewGuid(), "EPG", true, false, false, false, "EPG", CalculationModuleType.EpgCalculation);
            var changes = new List<string>();
            info.PropertyChanged += (s, e) => changes.Add(e.PropertyName);

            // IsActivated starts false here, so only the first set raises PropertyChanged;
            // IsHighlighted is already false and raises nothing.
            info.IsActivated = true;
            info.IsActivated = true;
            info.IsHighlighted = false;

            Assert.Equal(new[] { nameof(CalculationModuleInfo.IsActivated) }, changes);
            // The EpgCalculation type makes the module native, while CalculationModuleType.None
            // below does not.
            Assert.True(info.IsNativeModule);
        }

        [Fact]
        public void InfosWithTheSameIdAreEqual()
        {
            var id = Guid.NewGuid();
            var a = new CalculationModuleInfo(id, "A", true, true, true, false, "A", CalculationModuleType.None);
            var b = new CalculationModuleInfo(id, "B", false, false, false, true, "B", CalculationModuleType.None);

            // Names, codes and flags all differ, yet the shared id makes the two equal with equal
            // hash codes.
            Assert.True(a == b);
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            Assert.False(a.IsNativeModule);
            Assert.False(a == new CalculationModuleInfo(Guid.NewGuid(), "A", true, true, true, false, "A", CalculationModuleType.None));
        }
    }
}
