namespace Gardavik.NuoGui.Presenters.Library
{
    /// <summary>
    /// PresenterBase treats CentralLibraryEdit specially. All modules and exposed types count as
    /// used, and none is highlighted.
    /// </summary>
    public enum ComponentInputModeType
    {
        TemplateLibraryEdit,  // Edit template in a library; the template is not used in a model yet, all values can be edited
        ComponentEdit,        // Component used in a model, all model values can be edited, size in bacnet cannot be edited, size comes from template
        RoomEdit,             // the RoomReference is not used in a model, so none of the concentration values can be edited
        PopupTemplateLibraryEdit,  // Edit template in a library for Popup components; the template is not used in a model yet, all values can be edited
        CentralLibraryEdit, //edit template in the central library
        Edit,
        View,
        ReadOnly,
        UserOverrides,
        Legacy,
        CopyFromVariant,
        SingleComponentMode,
        BuildingDesignerTemplate,
        ExternalSystemsGui,
        DesignMode,
        Table,
        Template = TemplateLibraryEdit,
        Wizard = ProjectWizard,
        ModeB = BuildingDesignerTemplate,
        ProjectRegular = Edit,
        ProjectWizard = ComponentEdit,
        ProjectContextual = RoomEdit,
        ProjectSimulation = Edit,
        None = Edit,
        Normal = Edit,
        BuildingSimulation = BuildingDesignerTemplate,
        New = TemplateLibraryEdit,
        Administration = CentralLibraryEdit,
        Central = CentralLibraryEdit,
        CentralLibrary = CentralLibraryEdit,
        InCentralLibrary = CentralLibraryEdit,
        Library = CentralLibraryEdit,
        AspectSingleArea = CentralLibraryEdit,
        MasterData = CentralLibraryEdit,
        ElementsInputModule = CentralLibraryEdit,
        Generic = CentralLibraryEdit,
        Real = ModeB,
        ProjectEditor = ModeB,
        Aspect = ModeB,
        FixedValue = ModeB,
        OnlyVisualizationInput = ModeB,
        ComponentEditor = ComponentEdit,
        Author = TemplateLibraryEdit,
        MainTemplateItem = SingleComponentMode,
        TemplateLibraryItem = CentralLibraryEdit,
        NewProject = ProjectWizard,
        ReadMode = ReadOnly
    }
}
