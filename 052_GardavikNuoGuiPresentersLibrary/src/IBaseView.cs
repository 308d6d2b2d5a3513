using System.Windows.Forms;


namespace Gardavik.NuoGui.Presenters.Library
{
    /// <summary>
    /// This interface can be used by all Views that need to define the properties <see cref="ViewBindingSource"/> and <see cref="ViewInputMode"/>.
    /// </summary>
    public interface IBaseView
    {
        /// <summary>
        /// Both properties are settable, so a view's mode may change after creation.
        /// </summary>
        BindingSource ViewBindingSource { get; set; }
      
        ComponentInputModeType ViewInputMode { get; set; }
    }
}
