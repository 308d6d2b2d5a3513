// Stand-in for the Infragistics text editor of grid cells: carries the data filter that converts between the cell's value and its text.
namespace Infragistics.Win
{
    public class EditorWithText : EmbeddableEditorBase
    {
        public EditorWithText() : base(null)
        {
        }

        public IEditorDataFilter DataFilter { get; set; }

        /// <summary>The value through the data filter in the given direction; the value itself when no filter handles it.</summary>
        internal object Convert(ConversionDirection direction, object value, out bool handled)
        {
            handled = false;
            if (DataFilter == null)
            {
                return value;
            }
            var args = new EditorDataFilterConvertArgs(direction, value);
            object result = DataFilter.Convert(args);
            handled = args.Handled;
            return handled ? result : value;
        }
    }
}
