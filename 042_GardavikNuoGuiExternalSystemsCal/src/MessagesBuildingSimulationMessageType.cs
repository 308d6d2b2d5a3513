namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum MessagesBuildingSimulationMessageType
    {

        Standard,

        Room,

        BuildingPart,

        Ahu,

        Net,

        Generation,

        Construction,

        Simple = Standard,
    }
}
