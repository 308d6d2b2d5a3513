using System.Xml.Serialization;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// The message file of the building simulation engine: a list of messages, each with its
    /// number, the kind of object it is about, and the parameters for its text.
    /// </summary>
    [XmlRoot("MessagesBuildingSimulation")]
    public class MessagesBuildingSimulation
    {
        [XmlElement("message")]
        public MessagesBuildingSimulationMessage[] Items { get; set; }
    }

    public class MessagesBuildingSimulationMessage
    {
        [XmlElement("parameter")]
        public MessagesBuildingSimulationMessageParameter[] Parameters { get; set; }

        [XmlAttribute]
        public int Number { get; set; }

        [XmlAttribute]
        public MessagesBuildingSimulationMessageType type { get; set; }

        [XmlAttribute]
        public int Id { get; set; }

        [XmlAttribute]
        public int RoomId { get; set; }

        [XmlIgnore]
        public bool RoomIdSpecified { get; set; }
    }

    public class MessagesBuildingSimulationMessageParameter
    {
        [XmlAttribute]
        public int order { get; set; }

        [XmlAttribute]
        public MessagesBuildingSimulationMessageParameterType type { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
}
