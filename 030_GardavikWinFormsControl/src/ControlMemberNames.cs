namespace Gardavik.WinForms.Control {
    /// <summary>
    /// Defines member names that are required at some points in control code generation.
    /// </summary>
    internal static class ControlMemberNames {
        /// <summary>
        /// field name for holding Disposables
        /// </summary>
        public const string _components = "_components";

        /// <summary>
        /// field name for holding DataItem object
        /// </summary>
        public const string _dataItemField = "_dataItem";

        /// <summary>
        /// local control name for holding BindingSource objects
        /// </summary>
        public const string bindingSource = "bindingSource";

        /// <summary>
        /// method name for initializing components
        /// </summary>
        public const string InitializeComponent = "InitializeComponent";

        /// <summary>
        /// method name for Dispose operation
        /// </summary>
        public const string Dispose = "Dispose";

        /// <summary>
        /// property name for Data Item that will be passed as a View Model to a control generated type.
        /// </summary>
        public const string DataItemProperty = "DataItem";

        /// <summary>
        /// definition name for an event handler that holds the current item changed event handler type declaration.
        /// </summary>
        public const string CurrentItemChangedEventHandler = "CurrentItemChangedEventHandler";
    }
}
