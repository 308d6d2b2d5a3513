namespace Gardavik.NuoGui.Views.Library
{
    /// <summary>
    /// Interface needed for chart and table for give option to create binding
    /// </summary>
    public interface ISetBinding
    {
        /// <summary>
        /// Sets the binding.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        /// <param name="dataMember">The data member.</param>
        void SetBinding(object dataSource, string dataMember);
    }
}
