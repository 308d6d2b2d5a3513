/*
 * Names the sync modes that WorldBuilderManager.Synchronise passes unchanged to every registered
 * builder.
 */
namespace Gardavik.Elements.ExternalSystems.WorldBuilder
{
    public enum SyncType
    {
        Init,
        ToWorldBuilder,
        FromWorldBuilder,
        UpdateSpaces,
        ParametersOnly,
        FULL_SYNC
    }
}
