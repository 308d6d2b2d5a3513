/*
 * Two import modes, Default and Merged, backed by int values 0 and 1.
 */
namespace Gardavik.Elements.ExternalSystems.IFC.Import
{
	public enum AgentImportType : int
	{
		Default = 0x00,
		Merged = 0x01
	}
}
