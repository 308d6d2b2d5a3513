namespace Gardavik.Elements.Views.Forms
{
    using System.Windows.Forms;

    /// <summary>
    /// This interface defines that a form can be added.
    /// </summary>
    public interface IFormSizeContext
    {
        #region Methods

        /// <summary>The add form.</summary>
        /// <param name="form">The form.</param>
        /// <typeparam name="TForm">The type of the form.</typeparam>
        /// <returns>The <typeparamref name="TForm"/>.</returns>
        TForm AddForm<TForm>(TForm form)
            where TForm : Form;
        #endregion
    }
}
