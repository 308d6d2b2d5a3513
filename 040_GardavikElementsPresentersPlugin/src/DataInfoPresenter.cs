/*
 * Shows summary information for a data member. SetData takes the caption, plugin module and
 * coupling level from a member definition and passes them, with the current variant, to the base
 * class's RefreshView.
 */
using System;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;

namespace Gardavik.Elements.Presenters.Plugin;

public class DataInfoPresenter : InfoPresenter
{
    public virtual void SetData(MemberDefinition memberDefinition)
    {
        if (memberDefinition == null)
        {
            throw new ArgumentNullException(nameof(memberDefinition));
        }

        RefreshView(memberDefinition.Caption,
                    memberDefinition.PluginModule,
                    memberDefinition.DataDefinition.CouplingSpecification.CouplingLevel,
                    CurrentVariant);
    }

    public DataInfoPresenter(IInfoView view, IProjectManager projectManager)
        : base(view, projectManager)
    {
    }

    /// <summary>
    /// Left empty: the view is filled through SetData instead.
    /// </summary>
    public override void InitView()
    {
    }
}
