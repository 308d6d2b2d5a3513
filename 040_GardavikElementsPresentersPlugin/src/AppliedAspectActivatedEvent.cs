/*
 * Declares an event type whose generic payload is an aspect definition.
 */
using Gardavik.Elements.Common;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
	public class AppliedAspectActivatedEvent : CompositeEvent<AspectDefinitionBase>
	{
	}
}
