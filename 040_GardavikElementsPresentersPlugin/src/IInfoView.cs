/*
 * Declares an info panel set with a name, coupling level, module name and optional calculation
 * time.
 */
using System;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IInfoView : IView
    {
        void SetName(string name);
        void SetCouplingLevel(string couplingLevel);
        void SetModuleName(string moduleName);
        void SetCalculationDateTime(DateTime? calculationDateTime);
    }
}
