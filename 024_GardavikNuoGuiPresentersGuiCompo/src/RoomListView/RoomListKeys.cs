namespace Gardavik.NuoGui.Presenters.GuiComponents.RoomListView
{
    /// <summary>
    /// Contains common keys that can be used to locate the room list tab.
    /// Common keys are shared over a set of controls and provide a more
    /// generic way of locating controls.
    /// </summary>
    public static class RoomListKeys
    {
        /* Column keys. */

        /// <summary>
        /// Key of the control that holds the ventilation column.
        /// </summary>
        public const string VentilationKey = "Ventilation";

        /// <summary>
        /// Key of the control that holds the organization column.
        /// </summary>
        public const string OrganizationKey = "Organisation";

        /// <summary>
        /// Key of the control that holds the room requirements column.
        /// </summary>
        public const string RoomRequirementsKey = "RoomRequirements";

        /// <summary>
        /// Key of the control that holds the architectural column.
        /// </summary>
        public const string ArchitecturalKey = "Architectural";

        /// <summary>
        /// Key of the control that holds the emission column.
        /// </summary>
        public const string EmissionKey = "Emission";

        /// <summary>
        /// Key of the control that holds the emission dhw column.
        /// </summary>
        public const string EmissionDhwKey = "EmissionDhw";

        /// <summary>
        /// Key of the control that holds the building column.
        /// </summary>
        public const string BuildingKey = "Building";

        /// <summary>
        /// Key of the control that holds the EPG space column.
        /// </summary>
        public const string EpgSpaceKey = "EpgSpace";

        /// <summary>
        /// Key of the control that holds the calculations column
        /// </summary>
        public const string UseInCalculationsKey = "UseInCalculations";

        /// <summary>
        /// Key of the control that holds the input state column
        /// </summary>
        public const string InputStateKey = "InputState";

        /* General templates. */

        /// <summary>
        /// Key of the room template combobox. 
        /// </summary>
        public const string TemplateTypeKey = "cmbTemplateType";

        /// <summary>
        /// Key of the control that holds the room templates component.
        /// </summary>
        public const string SetSelectionTemplateKey = "cmbSetSelectionTemplate";

        /// <summary>
        /// Key of the excel button.
        /// </summary>
        public const string ExcelKey = "btnExcel";

        /// <summary>
        /// Key for the control that holds the apply room templates button.
        /// </summary>
        public const string ApplySelectionTemplateKey = "btnApplySelectionTemplate";

        /// <summary>
        /// Key for the control that holds the auto number rooms button.
        /// </summary>
        public const string AutoNumberKey = "btnAutoNumber";

        /// <summary>
        /// Key for the control that holds the auto name rooms button.
        /// </summary>
        public const string AutoNameKey = "btnAutoName";

        /// <summary>
        /// Key for the control that holds the edit specific room button.
        /// </summary>
        public const string EditRoomKey = "EditRoom";

        /// <summary>
        /// Key for the control that holds the room number.
        /// </summary>
        public const string RoomNumberKey = "RoomNumber";

        /// <summary>
        /// Key for the control that holds the room name.
        /// </summary>
        public const string NameKey = "Name";
        
        /// <summary>
        /// Key for the control that holds the geometry page.
        /// </summary>
        public const string GeometryKey = "Geometry";

        /// <summary>
        /// Key for the control that holds the Aspects page.
        /// </summary>
        public const string AspectKey = "Aspect";

        /// <summary>
        /// Key for the control that holds the group within the Aspects page.
        /// </summary>
        public const string GroupKey = "Group";
    }
}
