using System;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.Ventilation.VentilationCheck.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationCheck
{
    /// <summary>
    /// Representation of the result of the ventilation check.
    /// </summary>
    public class RoomVentilationCheckResultDefinition : ResultDefinition<RoomVentilationCheck>
    {
        #region Properties
        /// <inheritdoc/>
        public override string Caption => PublicResources.RoomVentilationCheck;

        /// <inheritdoc/>
        public override Guid TypeId { get; } = new Guid("F22F03FE-2A0E-4D9F-8747-98E6071EF46B");

        /// <inheritdoc/>
        public override CouplingSpecification CouplingSpecification { get; } = 
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
        #endregion
    }
}
