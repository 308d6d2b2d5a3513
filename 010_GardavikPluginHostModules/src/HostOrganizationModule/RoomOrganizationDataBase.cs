/*
 * Serializable abstract room organization data: the room's usage function and room type, plus
 * number of persons, equipment power and lighting power. NumberOfPersons is a double, so it can
 * hold fractional values.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Plugin.HostModules.HostOrganizationModule
{
    [Serializable]
    [SuppressMessage(@"Microsoft.Naming", @"CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = @"DataBase",
        Justification = @"This class is the abstract base class for specific data, so DataBase is not a compound word.")]
    public abstract class RoomOrganizationDataBase
    {
        public abstract UsageFunction UsageFunction { get; }

        public abstract RoomType RoomType { get; }

        public abstract double NumberOfPersons { get; }

        public abstract double PowerEquipment { get; }

        public abstract double PowerLighting { get; }
    }
}
