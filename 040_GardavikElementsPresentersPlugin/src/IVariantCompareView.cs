/*
 * Picks two variants to compare from separately supplied lists. Each side has its own selection
 * property and change event, and CompareSwitched signals that the comparison was switched.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IVariantCompareView : IView
    {
        event EventHandler<VariantEventArgs> CompareVariantSelectionChanged;
        event EventHandler<VariantEventArgs> CompareToVariantSelectionChanged;
        Variant SelectedCompareVariant { get; set; }
        Variant SelectedCompareToVariant { get; set; }
        void SetCompareVariants(IEnumerable<Variant> variants);
        void SetCompareToVariants(IEnumerable<Variant> variants);
        event EventHandler<EventArgs> CompareSwitched;
    }
}
