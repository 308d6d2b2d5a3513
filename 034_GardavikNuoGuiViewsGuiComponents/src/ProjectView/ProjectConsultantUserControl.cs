/*
 * Edits a project's consultant data on a form with four collapsible groups: general company
 * details, visitor address, postal address and contact person. SetBindingSource receives the
 * ProjectData and chains five BindingSources. The project feeds Consultant, and Consultant feeds
 * VisitAddress, PostalAddress and ContactPerson. OnLoad binds each control to one of those
 * sources, so edits flow back to the data as the controls report changes. Logo and signature
 * images come from a file dialog or a single dropped file, and the toolbar's Import and Export
 * buttons hand a chosen file path to the presenter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.ExternalSystems.Crm;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ProjectView;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Views.GuiComponents.ProjectView
{
    /// <summary>
    /// Toont op de projectdetailspagina de consultantgegevens van de klant.
    /// </summary>
    public partial class ProjectConsultantUserControl : UserControlBase, IProjectConsultantView
    {
        /// <summary>
        /// Logger used to report import/export failures and unreadable image files to the user.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ProjectDetailsUserControl));

        /// <summary>
        /// Root of the binding chain; SetBindingSource assigns the ProjectData here, and the four
        /// sources below derive from it.
        /// </summary>
        private readonly BindingSource _projectDataBindingSource = new BindingSource();
        /// <summary>
        /// Follows the project's Consultant property and is the parent of the three address/contact
        /// sources.
        /// </summary>
        private readonly BindingSource _consultantBindingSource = new BindingSource();
        /// <summary>
        /// Follows Consultant.VisitAddress and feeds the visitor address group.
        /// </summary>
        private readonly BindingSource _visitBindingSource = new BindingSource();
        /// <summary>
        /// Follows Consultant.PostalAddress and feeds the postal address group.
        /// </summary>
        private readonly BindingSource _postalBindingSource = new BindingSource();
        /// <summary>
        /// Follows Consultant.ContactPerson and feeds the contact group.
        /// </summary>
        private readonly BindingSource _contactBindingSource = new BindingSource();

        /// <summary>
        /// Constructeur van het usercontrol
        /// </summary>
        public ProjectConsultantUserControl()
        {
            // Must run first: it creates the buttons and the tooltip manager that AddTooltip uses
            // below.
            InitializeComponent();

            // The add buttons share one tooltip text and the delete buttons share another.
            AddTooltip(btnAddLogo, ProjectConsultantUserControlResources.AddImageTooltip);
            AddTooltip(btnDeleteLogo, ProjectConsultantUserControlResources.DeleteImageTooltip);
            AddTooltip(btnAddSignature, ProjectConsultantUserControlResources.AddImageTooltip);
            AddTooltip(btnDeleteSignature, ProjectConsultantUserControlResources.DeleteImageTooltip);

            // Makes sure a container exists before the binding sources are registered in it.
            if (components == null)
            {
                components = new Container();
            }

            // Registering the binding sources in components lets Dispose release them together
            // with the designer components.
            components.Add(_projectDataBindingSource);
            components.Add(_consultantBindingSource);
            components.Add(_visitBindingSource);
            components.Add(_postalBindingSource);
            components.Add(_contactBindingSource);

            // In the designer no service container is available, so the presenter is created only
            // at run time.
            if (!OperationInfoBase.IsInDesignMode)
            {
                // The presenter receives this view and the project manager; Import and Export
                // later cast Presenter back to this type.
                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                Presenter = new ProjectConsultantViewPresenter(this, projectManager);
            }

            // Text is taken from the resources, not from the designer.
            Text = ProjectConsultantUserControlResources.Consultant;
        }

        #region "Overridden methods"

        /// <summary>
        /// De OnLoad methode override
        /// </summary>
        /// <param name="e">eventargs object</param>
        protected override void OnLoad(EventArgs e)
        {
            // Bindings are created here, after construction, and they attach to the BindingSource
            // objects rather than to the data. SetBindingSource can therefore set or replace the
            // data without rebinding the controls.
            base.OnLoad(e);

            // The four groups bind to separate sources and do not depend on one another, so their
            // order does not matter.
            InitializeGeneralGroup();
            InitializeVisitorGroup();
            InitializePostalGroup();
            InitializeContactGroup();
        }

        #endregion

        #region "Click/Drag/Drop events"

        /// <summary>
        /// Klikt op import afbeelding button klikken
        /// </summary>
        /// <param name="sender">button waar op werd geklikt</param>
        /// <param name="e">eventhandler object</param>
        private void BtnGeneralImportImageClick(object sender, EventArgs e)
        {
            // This handler is shared by both add buttons, and sender decides which picture box
            // receives the image. If the dialog is cancelled, no image is set.
            if (sender == btnAddLogo)
            {
                // A cancelled dialog returns null and leaves the current logo unchanged.
                var file = GetImageFilePath();
                if (file != null)
                {
                    SetImage(picGeneralLogo, file);
                }
            }
            else if (sender == btnAddSignature)
            {
                // The signature follows the same path as the logo but targets picSignature.
                var file = GetImageFilePath();
                if (file != null)
                {
                    SetImage(picSignature, file);
                }
            }
        }

        /// <summary>
        /// Klikt op verwijderen afbeelding button klikken
        /// </summary>
        /// <param name="sender">button waar op werd geklikt</param>
        /// <param name="e">eventhandler object</param>
        private void BtnGeneralRemoveImageClick(object sender, EventArgs e)
        {
            // Both delete buttons share this handler; sender selects which picture box is cleared.
            // Clearing the control's Image affects the data only through the Image binding made in
            // OnLoad.
            if (sender == btnDeleteLogo)
            {
                picGeneralLogo.Image = null;
            }
            else if (sender == btnDeleteSignature)
            {
                picSignature.Image = null;
            }
        }

        /// <summary>
        /// Drag enter event Als aan de picturebox bij het slepen word gekeken
        /// </summary>
        /// <param name="sender">het object waarop de drag enter gebeurd</param>
        /// <param name="e">mousedrageventargs object</param>
        private void ImageDragEnter(object sender, DragEventArgs e)
        {
            // Only a drag that carries exactly one file is accepted. Two files, or a drag that
            // carries no file list, get DragDropEffects.None.
            var isValid = false;

            // Weten of het een bestand is.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Get the string array
                var receiveString = (string[])e.Data.GetData(DataFormats.FileDrop, false);

                // If there is one item
                if (receiveString.GetLength(0) == 1)
                {
                    // Only the file count is checked here; whether the file is a readable image is
                    // decided later in SetImage.
                    isValid = true;
                }
            }

            // Copy shows the drop cursor; None refuses the drop, so ImageDragDrop does not fire
            // for rejected drags.
            e.Effect = isValid ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// Drag drop event
        /// </summary>
        /// <param name="sender">de picturebox</param>
        /// <param name="e">mousedragevent args object</param>
        private void ImageDragDrop(object sender, DragEventArgs e)
        {
            // Both picture boxes use this handler, so sender identifies the target picture box.
            var receiveString = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            // Repeats the one-file check so a drop of several files sets nothing.
            if (receiveString.GetLength(0) == 1)
            {
                // The dropped path goes through the same SetImage as the dialog path, including
                // its error report for unreadable files.
                SetImage(sender as UltraPictureBox, receiveString[0]);
            }
        }

        #endregion

        #region "Toolbars related events"

        /// <summary>
        /// Importeer/Exporteer button toolbarclicks verwerken
        /// </summary>
        /// <param name="sender">de toolbarsmanager</param>
        /// <param name="e">ToolClickEventArgs</param>
        private void UltraToolbarsManagerToolClick(object sender, ToolClickEventArgs e)
        {
            // Exceptions raised by the presenter while importing or exporting end here. The three
            // listed types are shown to the user with the file name where one is available; any
            // other type is not caught.
            try
            {
                // The keys match the ButtonTool keys created in InitializeComponent; any other key
                // is ignored.
                switch (e.Tool.Key)
                {
                    case "Import":
                        ImportConsultant();
                        break;
                    case "Export":
                        ExportConsultant();
                        break;
                }
            }
            catch (DiagnosticException diagnosticException)
            {
                // DiagnosticException carries its own message, so it is reported without extra
                // arguments.
                Logger.NotifyUser(diagnosticException);
            }
            catch (CrmFileFormatException crmFileFormatException)
            {
                // Wrong-format errors report the offending file name through
                // ErrorKey.FileWrongFormat.
                Logger.NotifyUserFormat(ErrorKey.FileWrongFormat, crmFileFormatException, crmFileFormatException.FileName);
            }
            catch (CrmFileAccessException crmFileAccessException)
            {
                // File-access errors report the file name through ErrorKey.FileAccess.
                Logger.NotifyUserFormat(ErrorKey.FileAccess, crmFileAccessException, crmFileAccessException.FileName);
            }
        }

        #endregion

        #region "IProjectConsultantView interface"

        /// <summary>
        /// Beschikbaar stellen van de klantgegevens binding voor het tabblad consultant
        /// </summary>
        /// <param name="projectData">het entity object</param>
        public void SetBindingSource(ProjectData projectData)
        {
            // de bindingssources toekennen
            _projectDataBindingSource.DataSource = projectData;

            // Navigates from the project to its Consultant property; every group reads from this
            // source or from a child of it.
            _consultantBindingSource.DataSource = _projectDataBindingSource;
            // The DataMember names must match property names on the data objects exactly, or the
            // binding fails.
            _consultantBindingSource.DataMember = "Consultant";

            // The visitor, postal and contact sources use the consultant source as their parent,
            // so they follow whichever consultant is current.
            _visitBindingSource.DataSource = _consultantBindingSource;
            _visitBindingSource.DataMember = "VisitAddress";

            // Same pattern as the visitor source, but for the postal address.
            _postalBindingSource.DataSource = _consultantBindingSource;
            _postalBindingSource.DataMember = "PostalAddress";

            // The contact group, including the signature image, reads from ContactPerson.
            _contactBindingSource.DataSource = _consultantBindingSource;
            _contactBindingSource.DataMember = "ContactPerson";
        }

        #endregion

        #region "Private methods"

        /// <summary>
        /// Initializeerd de algemene gegevens groupbox
        /// </summary>
        private void InitializeGeneralGroup()
        {
            // Algemeen
            txtGeneralCompany.DataBindings.Add(new Binding("Text", _consultantBindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged));
            // Every binding formats values and writes back on each property change, so the data
            // updates while the user types rather than on leaving the field.
            txtGeneralPhone.DataBindings.Add(new Binding("Text", _consultantBindingSource, "Telephone", true, DataSourceUpdateMode.OnPropertyChanged));
            txtGeneralFax.DataBindings.Add(new Binding("Text", _consultantBindingSource, "Fax", true, DataSourceUpdateMode.OnPropertyChanged));
            txtChamberOfCommerceNumber.DataBindings.Add(new Binding("Text", _consultantBindingSource, "ChamberOfCommerceNumber", true, DataSourceUpdateMode.OnPropertyChanged));
            // UrlEditorUserControl exposes its value as Url, not Text, so Email and WebSite bind
            // to Url.
            txtGeneralEmail.DataBindings.Add(new Binding("Url", _consultantBindingSource, "Email", true, DataSourceUpdateMode.OnPropertyChanged));
            txtGeneralWebsite.DataBindings.Add(new Binding("Url", _consultantBindingSource, "WebSite", true, DataSourceUpdateMode.OnPropertyChanged));
            // The logo binds the picture box's Image to CompanyLogo, so SetImage and the delete
            // button change the data through this binding.
            picGeneralLogo.DataBindings.Add(new Binding("Image", _consultantBindingSource, "CompanyLogo", true, DataSourceUpdateMode.OnPropertyChanged));
        }

        /// <summary>
        /// Initializeerd de visitadres groupbox
        /// </summary>
        private void InitializeVisitorGroup()
        {
            // Visit
            txtVisitorStreet.DataBindings.Add(new Binding("Text", _visitBindingSource, "Street", true, DataSourceUpdateMode.OnPropertyChanged));
            // Visitor and postal fields bind to the same property names on two different address
            // objects.
            txtVisitorPostalCode.DataBindings.Add(new Binding("Text", _visitBindingSource, "PostalCode", true, DataSourceUpdateMode.OnPropertyChanged));
            txtVisitorCity.DataBindings.Add(new Binding("Text", _visitBindingSource, "City", true, DataSourceUpdateMode.OnPropertyChanged));
            txtVisitorCountry.DataBindings.Add(new Binding("Text", _visitBindingSource, "Country", true, DataSourceUpdateMode.OnPropertyChanged));
            txtVisitorNr.DataBindings.Add(new Binding("Text", _visitBindingSource, "Number", true, DataSourceUpdateMode.OnPropertyChanged));
            txtVisitorNrAddition.DataBindings.Add(new Binding("Text", _visitBindingSource, "Postfix", true, DataSourceUpdateMode.OnPropertyChanged));
            txtVisitorProvince.DataBindings.Add(new Binding("Text", _visitBindingSource, "ProvinceCountyState", true, DataSourceUpdateMode.OnPropertyChanged));
        }

        /// <summary>
        /// Initializeerd de postadres groupbox
        /// </summary>
        private void InitializePostalGroup()
        {
            // Postal
            txtPostalStreet.DataBindings.Add(new Binding("Text", _postalBindingSource, "Street", true, DataSourceUpdateMode.OnPropertyChanged));
            // Mirrors InitializeVisitorGroup field for field, using the postal source.
            txtPostalPostalCode.DataBindings.Add(new Binding("Text", _postalBindingSource, "PostalCode", true, DataSourceUpdateMode.OnPropertyChanged));
            txtPostalCity.DataBindings.Add(new Binding("Text", _postalBindingSource, "City", true, DataSourceUpdateMode.OnPropertyChanged));
            txtPostalCountry.DataBindings.Add(new Binding("Text", _postalBindingSource, "Country", true, DataSourceUpdateMode.OnPropertyChanged));
            txtPostalNr.DataBindings.Add(new Binding("Text", _postalBindingSource, "Number", true, DataSourceUpdateMode.OnPropertyChanged));
            txtPostalNrAddition.DataBindings.Add(new Binding("Text", _postalBindingSource, "Postfix", true, DataSourceUpdateMode.OnPropertyChanged));
            txtPostalProvince.DataBindings.Add(new Binding("Text", _postalBindingSource, "ProvinceCountyState", true, DataSourceUpdateMode.OnPropertyChanged));
        }

        /// <summary>
        /// Initializeerd de contactpersoon groupbox
        /// </summary>
        private void InitializeContactGroup()
        {
            // Contact
            txtContactName.DataBindings.Add(new Binding("Text", _contactBindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged));
            // Contact fields bind to the ContactPerson object via _contactBindingSource.
            txtContactDepartment.DataBindings.Add(new Binding("Text", _contactBindingSource, "Department", true, DataSourceUpdateMode.OnPropertyChanged));
            txtContactPhone.DataBindings.Add(new Binding("Text", _contactBindingSource, "Telephone", true, DataSourceUpdateMode.OnPropertyChanged));
            txtContactMobile.DataBindings.Add(new Binding("Text", _contactBindingSource, "CellPhone", true, DataSourceUpdateMode.OnPropertyChanged));
            txtContactFax.DataBindings.Add(new Binding("Text", _contactBindingSource, "Fax", true, DataSourceUpdateMode.OnPropertyChanged));
            // Uses Url for the same reason as the general e-mail field.
            txtContactEmail.DataBindings.Add(new Binding("Url", _contactBindingSource, "Email", true, DataSourceUpdateMode.OnPropertyChanged));
            txtRegistrationNumber.DataBindings.Add(new Binding("Text", _contactBindingSource, "RegistrationNumber", true, DataSourceUpdateMode.OnPropertyChanged));
            txtExamNumber.DataBindings.Add(new Binding("Text", _contactBindingSource, "ExamNumber", true, DataSourceUpdateMode.OnPropertyChanged));
            // The signature image is bound the same way as the logo, through the contact source.
            picSignature.DataBindings.Add(new Binding("Image", _contactBindingSource, "Signature", true, DataSourceUpdateMode.OnPropertyChanged));
        }

        /// <summary>
        /// Haalt het meegegeven bestandspad op
        /// </summary>
        /// <returns>bestandspad</returns>
        private string GetImageFilePath()
        {
            // The filter and title come from resources; the dialog is used only to pick a path and
            // nothing is read here.
            var openFileDialog = new OpenFileDialog
            {
                Filter = ProjectConsultantUserControlResources.ImagesFilter,
                Title = ProjectConsultantUserControlResources.ImportPicture
            };

            // Returns null on Cancel or any other non-OK result; callers skip SetImage in that
            // case.
            return openFileDialog.ShowDialog() == DialogResult.OK ? openFileDialog.FileName : null;
        }

        /// <summary>
        /// Plaatst de afbeelding op de opgegeven picturebox in het usercontrol
        /// </summary>
        /// <param name="pictureBox">referentie naar de picturebox waar de image in geplaatst moet worden</param>
        /// <param name="file">filepath naar de image</param>
        private void SetImage(UltraPictureBox pictureBox, string file)
        {
            // The code treats a null result as "not an image"; that case is reported instead of
            // clearing the picture.
            var image = ImageHelper.FromFile(file);
            if (image != null)
            {
                // The image reaches the data object through the picture box's Image binding.
                pictureBox.Image = image;
            }
            else
            {
                // Reports the invalid file with the current consultant and the file path as
                // context, and leaves the existing image unchanged.
                Logger.NotifyUserFormat(_consultantBindingSource.Current, ErrorKey.DataInvalidFile, file);
            }
        }

        /// <summary>
        /// Opent het import consultant dialoog
        /// </summary>
        private void ImportConsultant()
        {
            // Example filter built by the format string: "<ConsultantXml>|*.xad|<AllFiles>
            // (*.*)|*.*". This gives two choices, .xad files or all files.
            var openFileDialog = new OpenFileDialog
            {
                Filter = string.Format("{0}|*.{1}|{2} (*.*)|*.*", ProjectConsultantUserControlResources.ConsultantXml, "xad", ProjectConsultantUserControlResources.AllFiles),
                Title = ProjectConsultantUserControlResources.ImportConsultant,
                DefaultExt = "xad"
            };

            // On OK, the presenter performs the import; its exceptions surface in
            // UltraToolbarsManagerToolClick.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                ((ProjectConsultantViewPresenter)Presenter).ImportConsultant(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Opent het export consultant dialoog
        /// </summary>
        private void ExportConsultant()
        {
            // Uses the same filter as import. DefaultExt lets a name typed without an extension
            // get .xad appended.
            var saveFileDialog = new SaveFileDialog
            {
                Filter = string.Format("{0}|*.{1}|{2} (*.*)|*.*", ProjectConsultantUserControlResources.ConsultantXml, "xad", ProjectConsultantUserControlResources.AllFiles),
                Title = ProjectConsultantUserControlResources.ExportConsultant,
                DefaultExt = "xad"
            };

            // On OK, the chosen path is handed to the presenter for writing.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Any export failure is handled by the toolbar click handler, not here.
                var fileName = saveFileDialog.FileName;
                ((ProjectConsultantViewPresenter)Presenter).ExportConsultant(fileName);
            }
        }

        /// <summary>
        /// Voegt een tooltip toe aan een control
        /// </summary>
        /// <param name="control">de control</param>
        /// <param name="toolTipText">de tekst</param>
        private void AddTooltip(Control control, string toolTipText)
        {
            // GetUltraToolTip returns the tooltip settings the manager keeps for this control.
            // This is why the manager must already exist from InitializeComponent.
            var toolTipInfo = ultraToolTipManager.GetUltraToolTip(control);
            toolTipInfo.ToolTipText = toolTipText;
            // The settings give an info icon and an empty title, so only the text is shown.
            toolTipInfo.ToolTipImage = ToolTipImage.Info;
            toolTipInfo.ToolTipTitle = string.Empty;
            // DefaultableBoolean.Default leaves enabling to the manager's default.
            toolTipInfo.Enabled = DefaultableBoolean.Default;
        }

        /// <summary>
        /// Behandeld het invoeren van enkel cijfers, punten en backspace
        /// </summary>
        /// <param name="sender">de control waar op gedrukt wordt</param>
        /// <param name="e">de keypressevent</param>
        private void DigitsAndPointsKeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true drops the key. For example, '5', '.' and backspace (char 8)
            // get through, while 'a' or '-' is discarded. This handler is attached to the Chamber
            // of Commerce, registration and exam number fields.
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar.Equals('.') || e.KeyChar == 8);
        }

        #endregion

        /// <summary>
        /// Disposes the designer components together with the five binding sources added to the
        /// same container in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class call runs after components are disposed.
            base.Dispose(disposing);
        }
    }
}
