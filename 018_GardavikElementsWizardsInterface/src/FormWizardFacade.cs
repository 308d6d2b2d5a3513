/*
 * Shows a wrapped wizard as a modal dialog and passes its DialogResult back to the caller.
 */
using System.Windows.Forms;

namespace Gardavik.Elements.Wizards.Interface
{
    public class FormWizardFacade
    {
        IWizardInterface _wizard;

        public FormWizardFacade(IWizardInterface wizard)
        {
            _wizard = wizard;
        }

        /// <summary>
        /// Throws NullReferenceException if no wizard was supplied or set.
        /// </summary>
        public DialogResult ShowDialog()
        {
            return _wizard.ShowDialog();
        }

        public IWizardInterface WizardInterface
        {
            get { return _wizard; }
            // Replacing the wizard here changes which one the next ShowDialog call opens.
            set { _wizard = value; }
        }
    }
}
