namespace Gardavik.NuoGui.Views.Library
{
    /// <summary>
    /// Order-dependent values; reordering changes their underlying numbers.
    /// </summary>
    public enum LevelType
    {
        Simple,
        Medium,
        Extended,
        Level1 = Simple,
    };

    public enum SelectionModeType
    {
        OnOff,
        StandbyInOperationOff,
        Percent
    }

    public enum TextAlign
    {
        Left,
        Center,
        Right,
    }

    /// <summary>
    /// Explicit numbers break the implicit sequence: the first members are 0 to 5, and later values
    /// jump to 8, 13, 14, 15, 17 and 19; keep these fixed.
    /// </summary>
    public enum GeometryResultsType
    {
        None,

        //Organisation:
        InputTemplatesOrganisation, //InputTemplates

        //Ventilation:
        InputTemplatesVentilation, //InputTemplates

        //Emission:
        InputTemplatesEmission, //InputTemplates

        // Architectural:
        InputTemplatesArchitectural, //InputTemplates
        InputTemplatesRoomRequirements, //InputTemplates

        //Central
        InputCentralInstallationAhu = 8, //Central installation ahu

        InputTemplatesEmissionDhw = 19, //DHW

        // Results

        // Results -> Data: Overview where user selects buildings / rooms
        BuildingSelect = 13,
        RoomSelect = 14,

        // Results building -> Overview: (don't permit to select specific box)
        FloorPlans = 15,
        //Results room -> Overview: Select box
        KpiDashboard = 17,

        // Results -> geometry views of the calculation results
        ResidentialResults = 20,
        EnergyPerformanceResults,
        VentilationPerformanceResults,
        EnvironmentalResults,
        EnvironmentalResults2,
        CoolingResults,
        OverheatingResults,
        HeatingLoadOverview,
    }
}
