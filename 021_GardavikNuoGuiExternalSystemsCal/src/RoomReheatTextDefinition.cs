/*
 * Supplies the reheat text block for a room. It picks one of two text resources depending on
 * whether the room's reheat results mark it as an unheated space, and it exposes those results as
 * the data the text is filled from. GetText reaches GetData through IsUnheatedSpace, so both read
 * the result for the last room container in the context. The module passed to the constructor is
 * used to get or create the reheat result definition before dependencies are checked.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public class RoomReheatTextDefinition : FormattedTextDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("CA3DD12A-0BBC-4560-B968-C6DDFE4F6BC4");

        /// <summary>
        /// Each key comes from nameof, so renaming a ReheatRoomResults property renames its key
        /// too. Every entry maps to the not-applicable text except InternalMassAreaReheatAsText,
        /// which maps to string.Empty.
        /// </summary>
        public override  IDictionary<string, string> NullDisplayTexts { get; } = new Dictionary<string, string>()
        {
            [nameof(ReheatRoomResults.ReheatColdSurfaces)] = Resources.IsNotApplicable,
            [nameof(ReheatRoomResults.RoomNumberReheat)] = Resources.IsNotApplicable,
            [nameof(ReheatRoomResults.PercentageReheat)] = Resources.IsNotApplicable,
            [nameof(ReheatRoomResults.ReheatPercentage)] = Resources.IsNotApplicable,
            [nameof(ReheatRoomResults.AreaReheat)] = Resources.IsNotApplicable,
            [nameof(ReheatRoomResults.InternalMassAreaReheatAsText )] = string.Empty,
            [nameof(ReheatRoomResults.SpecificReheat)] = Resources.IsNotApplicable,
            [nameof(ReheatRoomResults.ReheatArea)] = Resources.IsNotApplicable,
            [nameof(ReheatRoomResults.ReheatReductionNightSetback)] = Resources.IsNotApplicable,
        };


        public RoomReheatTextDefinition([NotNull]HeatLossCalculationModule module)
        {
            if (module == null) throw new ArgumentNullException(nameof(module));
            module.GetOrCreateResultDefinition<ReheatRoomResultsDefinition>(); // ensures that ReheatRoomResultsDefinition is created before dependencies check
        }
        
        public override string Caption
        {
            get { return Resources.ReheatCaption; }
        }

        public override byte[] GetText(DataContainerContext dataContainerContext)
        {
            // When GetData yields no reheat result, IsUnheatedSpace returns false, so the ordinary
            // room text is returned.
            if (!IsUnheatedSpace(dataContainerContext))
                return Resources.RoomReheatText;
            return Resources.RoomReheatTextUnheatedSpace;
        }

        public override object GetData(DataContainerContext dataContainerContext)
        {
            return dataContainerContext
                .GetLastDataContainer<RoomBase>()
                .GetResultData<ReheatRoomResults>(dataContainerContext.CalculationProcess);
        }

        public override TextType TextType
        {
            get { return TextType.Txt; }
        }

        private bool IsUnheatedSpace(DataContainerContext dataContainerContext)
        {
            // The cast cannot fail on a null result, and the null check on the next line then
            // turns a missing result into false.
            var data = (ReheatRoomResults)GetData(dataContainerContext);
            return (data != null && data.IsUnheatedSpace);
        }
    }
}
