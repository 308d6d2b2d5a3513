/*
 * Presenter for a group view. For a group definition id, it looks the definition up through the
 * injected filter and has CouplingSpecificationFactory build its coupling specification.
 */
using System;
using Gardavik.Elements.Operations;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin;

public class GroupViewPresenter : Presenter<IGroupView>
{
    private readonly IGroupDefinitionFilter _groupDefinitionFilter;

    public GroupViewPresenter(IGroupView view, IGroupDefinitionFilter groupDefinitionFilter)
        : base(view)
    {
        _groupDefinitionFilter = groupDefinitionFilter;
    }

    public override void InitView()
    {
    }

    public virtual CouplingSpecification GetCouplingSpecification(Guid groupDefinitionId)
    {
        return CouplingSpecificationFactory.CreateCouplingSpecification(_groupDefinitionFilter.FindGroupDefinition(groupDefinitionId));
    }
}
