using System;
using Gardavik.Elements.Diagnostics;

namespace Gardavik.NuoGui.Views.GuiComponents.ProjectView
{
    partial class ProjectPrincipalUserControl
    {
        #region Fields

        #region Private

        private readonly System.Windows.Forms.BindingSource _projectDataBindingSource = new System.Windows.Forms.BindingSource();
        private readonly System.Windows.Forms.BindingSource _principalBindingSource = new System.Windows.Forms.BindingSource();
        private readonly System.Windows.Forms.BindingSource _visitBindingSource = new System.Windows.Forms.BindingSource();
        private readonly System.Windows.Forms.BindingSource _postalBindingSource = new System.Windows.Forms.BindingSource();
        private readonly System.Windows.Forms.BindingSource _contactBindingSource = new System.Windows.Forms.BindingSource();

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraFlowLayoutManager ultraFlowLayoutManager1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbGeneral;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.Windows.Forms.TableLayoutPanel tblGeneral;
        private Infragistics.Win.Misc.UltraLabel lblGeneralCompany;
        private Infragistics.Win.Misc.UltraLabel lblGeneralPhone;
        private Infragistics.Win.Misc.UltraLabel lblGeneralFax;
        private Infragistics.Win.Misc.UltraLabel lblGeneralEmail;
        private Infragistics.Win.Misc.UltraLabel lblGeneralWebsite;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGeneralCompany;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGeneralPhone;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGeneralFax;
        private Infragistics.Win.Misc.UltraLabel lblGeneralLogo;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbVisitorAddress;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox picGeneralLogo;
        private System.Windows.Forms.TableLayoutPanel tblVisitorAddress;
        private Infragistics.Win.Misc.UltraLabel lblVisitorStreet;
        private Infragistics.Win.Misc.UltraLabel lblVisitorPostalCodeCity;
        private Infragistics.Win.Misc.UltraLabel lblVisitorCountry;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVisitorStreet;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVisitorPostalCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVisitorCountry;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVisitorNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVisitorNrAddition;
        private Infragistics.Win.Misc.UltraLabel lblVisitorNr;
        private Infragistics.Win.Misc.UltraLabel lblVisitorNrAddition;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVisitorCity;
        private Infragistics.Win.Misc.UltraLabel lblVisitorProvince;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVisitorProvince;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbContact;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        private System.Windows.Forms.TableLayoutPanel tblContact;
        private Infragistics.Win.Misc.UltraLabel lblContactName;
        private Infragistics.Win.Misc.UltraLabel lblContactDepartment;
        private Infragistics.Win.Misc.UltraLabel lblContactMobile;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtContactName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtContactDepartment;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtContactMobile;
        private Infragistics.Win.Misc.UltraLabel lblContactPhone;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtContactPhone;
        private Infragistics.Win.Misc.UltraLabel lblContactFax;
        private Infragistics.Win.Misc.UltraLabel lblContactEmail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtContactFax;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbPostalAddress;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private System.Windows.Forms.TableLayoutPanel tblPostalAddress;
        private Infragistics.Win.Misc.UltraLabel lblPostalStreet;
        private Infragistics.Win.Misc.UltraLabel lblPostalPostalCodeCity;
        private Infragistics.Win.Misc.UltraLabel lblPostalCountry;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPostalStreet;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPostalPostalCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPostalCountry;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPostalNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPostalNrAddition;
        private Infragistics.Win.Misc.UltraLabel lblPostalNr;
        private Infragistics.Win.Misc.UltraLabel lblPostalNrAddition;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPostalCity;
        private Infragistics.Win.Misc.UltraLabel lblPostalProvince;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPostalProvince;
        private Infragistics.Win.Misc.UltraButton btnGeneralImportImage;
        private Library.Editors.UrlEditorUserControl txtGeneralEmail;
        private Library.Editors.UrlEditorUserControl txtGeneralWebsite;
        private Library.Editors.UrlEditorUserControl txtContactEmail;
        private Infragistics.Win.Misc.UltraButton btnGeneralRemoveImage;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private Infragistics.Win.Misc.UltraPanel ViewComponentBase_Fill_Panel;        
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraLabel lblGeneralRemarks;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGeneralRemarks;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ImageList imageList;

        #endregion

        #endregion

        #region Constructors

        public ProjectPrincipalUserControl()
        {
            this.InitializeComponent();

            if (this.components == null)
                this.components = new System.ComponentModel.Container();

            this.components.Add(_projectDataBindingSource);
            this.components.Add(_principalBindingSource);
            this.components.Add(_visitBindingSource);
            this.components.Add(_postalBindingSource);
            this.components.Add(_contactBindingSource);

            if (Elements.Common.OperationInfoBase.IsInDesignMode == false)
            {
                var projectManager = Elements.Common.ServiceLocator.Container.Resolve<DomainModel.Interfaces.IProjectManager>();
                Presenter = new Presenters.GuiComponents.ProjectView.ProjectPrincipalViewPresenter(this, projectManager);
            }
    
            Text = ProjectPrincipalUserControlResources.Principal;
        }        
        
        #endregion

        #region Event Handling

        #region Overrides of ProjectDetailsComponentBase

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitializeGeneralGroup();
            InitializeVisitorGroup();
            InitializePostalGroup();
            InitializeContactGroup();
        }

        #endregion

        private void BtnGeneralImportImageClick(object sender, EventArgs e)
        {
            ImportImage();
        }

        private void BtnGeneralRemoveImageClick(object sender, EventArgs e)
        {
            RemoveImage();
        }

        private void PicGeneralLogoDragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            var result = false;
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                var files = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false);
                if (files.GetLength(0) == 1)
                    result = true;
            }

            e.Effect = result
                ? System.Windows.Forms.DragDropEffects.Copy
                : System.Windows.Forms.DragDropEffects.None;
        }

        private void PicGeneralLogoDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            var files = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false);

            if (files.GetLength(0) == 1)
                SetCompanyLogo(files[0]);
        }

        private void UltraToolbarsManagerToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            var presenter = (Presenters.GuiComponents.ProjectView.ProjectPrincipalViewPresenter)Presenter;

            try
            {
                switch (e.Tool.Key)
                {
                    case @"Import":
                        ImportPrincipal(presenter);
                        break;

                    case @"Export":
                        ExportPrincipal(presenter);
                        break;                        
                }
            }
            catch (Elements.Diagnostics.DiagnosticException exception)
            {
                Logger.NotifyUser(exception);
            }
            catch (Elements.ExternalSystems.Crm.CrmFileFormatException exception)
            {
                Logger.NotifyUserFormat(Elements.Diagnostics.ErrorKey.FileFormatInvalid, exception, exception.FileName);
            }
            catch (Elements.ExternalSystems.Crm.CrmFileAccessException exception)
            {
                Logger.NotifyUserFormat(Elements.Diagnostics.ErrorKey.FileAccessFailure, exception, exception.FileName);
            }
        }

        /// <summary>
        /// Enable ctrl+A for memo edit fields
        /// </summary>
        private void TxtGeneralRemarksKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Modifiers.HasFlag(System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.A))
            {
                txtGeneralRemarks.SelectAll();
                e.Handled = true;
            }
        }

        #endregion

        #region Methods

        public void SetBindingSource(DomainModel.ProjectManagementModel.ProjectData projectData)
        {
            _projectDataBindingSource.DataSource = projectData;

            _principalBindingSource.DataSource = _projectDataBindingSource;
            _principalBindingSource.DataMember = "Principal";

            _visitBindingSource.DataSource = _principalBindingSource;
            _visitBindingSource.DataMember = "VisitAddress";

            _postalBindingSource.DataSource = _principalBindingSource;
            _postalBindingSource.DataMember = "PostalAddress";

            _contactBindingSource.DataSource = _principalBindingSource ;
            _contactBindingSource.DataMember = "ContactPerson";
        }

        #region Private

        private void InitializeGeneralGroup()
        {
            txtGeneralCompany.DataBindings.Add("Text", _principalBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtGeneralPhone.DataBindings.Add("Text", _principalBindingSource, "Telephone", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtGeneralFax.DataBindings.Add("Text", _principalBindingSource, "Fax", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtGeneralEmail.DataBindings.Add("Url", _principalBindingSource, "Email", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtGeneralWebsite.DataBindings.Add("Url", _principalBindingSource, "WebSite", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            picGeneralLogo.DataBindings.Add("Image", _principalBindingSource, "CompanyLogo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtGeneralRemarks.DataBindings.Add("Text", _principalBindingSource, "Remarks", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
        }

        private void InitializeVisitorGroup()
        {
            txtVisitorStreet.DataBindings.Add("Text", _visitBindingSource, "Street", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtVisitorPostalCode.DataBindings.Add("Text", _visitBindingSource, "PostalCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtVisitorCity.DataBindings.Add("Text", _visitBindingSource, "City", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtVisitorCountry.DataBindings.Add("Text", _visitBindingSource, "Country", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtVisitorNr.DataBindings.Add("Text", _visitBindingSource, "Number", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtVisitorNrAddition.DataBindings.Add("Text", _visitBindingSource, "Postfix", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtVisitorProvince.DataBindings.Add("Text", _visitBindingSource, "ProvinceCountyState", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
        }

        private void InitializePostalGroup()
        {
            txtPostalStreet.DataBindings.Add("Text", _postalBindingSource, "Street", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtPostalPostalCode.DataBindings.Add("Text", _postalBindingSource, "PostalCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtPostalCity.DataBindings.Add("Text", _postalBindingSource, "City", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtPostalCountry.DataBindings.Add("Text", _postalBindingSource, "Country", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtPostalNr.DataBindings.Add("Text", _postalBindingSource, "Number", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtPostalNrAddition.DataBindings.Add("Text", _postalBindingSource, "Postfix", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtPostalProvince.DataBindings.Add("Text", _postalBindingSource, "ProvinceCountyState", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
        }

        private void InitializeContactGroup()
        {
            txtContactName.DataBindings.Add("Text", _contactBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtContactDepartment.DataBindings.Add("Text", _contactBindingSource, "Department", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtContactPhone.DataBindings.Add("Text", _contactBindingSource, "Telephone", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtContactMobile.DataBindings.Add("Text", _contactBindingSource, "CellPhone", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtContactFax.DataBindings.Add("Text", _contactBindingSource, "Fax", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            txtContactEmail.DataBindings.Add("Url", _contactBindingSource, "Email", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
        }

        private void ImportImage()
        {
            var dialog = new System.Windows.Forms.OpenFileDialog { Filter = ProjectPrincipalUserControlResources.ImagesFilter, Title = ProjectPrincipalUserControlResources.ImportPicture };

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                SetCompanyLogo(dialog.FileName);
        }

        private void RemoveImage()
        {
            picGeneralLogo.Image = null;
        }

        private void SetCompanyLogo(string file)
        {
            var image = Library.ImageHelper.FromFile(file);
            if (image != null)
                picGeneralLogo.Image = image;
            else
                Logger.NotifyUserFormat(_principalBindingSource.Current, Elements.Diagnostics.ErrorKey.FileNotImageOrCorrupt, file);
        }

        private static void ExportPrincipal(Presenters.GuiComponents.ProjectView.ProjectPrincipalViewPresenter presenter)
        {
            var filter = string.Format("{0}|*.{1}|{2} (*.*)|*.*", ProjectPrincipalUserControlResources.PrincipalXml, "xop", ProjectPrincipalUserControlResources.AllFiles);
            var dialog = new System.Windows.Forms.SaveFileDialog { Filter = filter, Title = ProjectPrincipalUserControlResources.ExportPrinciple, DefaultExt = "xop" };

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var fileName = dialog.FileName;
                presenter.ExportPrincipal(fileName);
            }
        }

        private static void ImportPrincipal(Presenters.GuiComponents.ProjectView.ProjectPrincipalViewPresenter presenter)
        {
            var filter = string.Format("{0}|*.{1}|{2} (*.*)|*.*", ProjectPrincipalUserControlResources.PrincipalXml, "xop", ProjectPrincipalUserControlResources.AllFiles);
            var dialog = new System.Windows.Forms.OpenFileDialog { Filter = filter, Title = ProjectPrincipalUserControlResources.ImportPrinciple, DefaultExt = "xop" };

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var fileName = dialog.FileName;
                presenter.ImportPrincipal(fileName);
            }
        }

        #endregion

        #endregion

        #region Implementation of IDisposable

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectPrincipalUserControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            this.ViewComponentBase_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.egbGeneral = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.lblGeneralLogo = new Infragistics.Win.Misc.UltraLabel();
            this.lblGeneralCompany = new Infragistics.Win.Misc.UltraLabel();
            this.lblGeneralPhone = new Infragistics.Win.Misc.UltraLabel();
            this.lblGeneralFax = new Infragistics.Win.Misc.UltraLabel();
            this.lblGeneralEmail = new Infragistics.Win.Misc.UltraLabel();
            this.lblGeneralWebsite = new Infragistics.Win.Misc.UltraLabel();
            this.txtGeneralCompany = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtGeneralPhone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtGeneralFax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.picGeneralLogo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.btnGeneralImportImage = new Infragistics.Win.Misc.UltraButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.txtGeneralEmail = new Library.Editors.UrlEditorUserControl();
            this.txtGeneralWebsite = new Library.Editors.UrlEditorUserControl();
            this.btnGeneralRemoveImage = new Infragistics.Win.Misc.UltraButton();
            this.lblGeneralRemarks = new Infragistics.Win.Misc.UltraLabel();
            this.txtGeneralRemarks = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.egbVisitorAddress = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblVisitorAddress = new System.Windows.Forms.TableLayoutPanel();
            this.lblVisitorStreet = new Infragistics.Win.Misc.UltraLabel();
            this.lblVisitorPostalCodeCity = new Infragistics.Win.Misc.UltraLabel();
            this.lblVisitorCountry = new Infragistics.Win.Misc.UltraLabel();
            this.txtVisitorStreet = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtVisitorPostalCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtVisitorCountry = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtVisitorNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtVisitorNrAddition = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblVisitorNr = new Infragistics.Win.Misc.UltraLabel();
            this.lblVisitorNrAddition = new Infragistics.Win.Misc.UltraLabel();
            this.txtVisitorCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblVisitorProvince = new Infragistics.Win.Misc.UltraLabel();
            this.txtVisitorProvince = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.egbPostalAddress = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblPostalAddress = new System.Windows.Forms.TableLayoutPanel();
            this.lblPostalStreet = new Infragistics.Win.Misc.UltraLabel();
            this.lblPostalPostalCodeCity = new Infragistics.Win.Misc.UltraLabel();
            this.lblPostalCountry = new Infragistics.Win.Misc.UltraLabel();
            this.txtPostalStreet = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPostalPostalCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPostalCountry = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPostalNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPostalNrAddition = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPostalNr = new Infragistics.Win.Misc.UltraLabel();
            this.lblPostalNrAddition = new Infragistics.Win.Misc.UltraLabel();
            this.txtPostalCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPostalProvince = new Infragistics.Win.Misc.UltraLabel();
            this.txtPostalProvince = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.egbContact = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblContact = new System.Windows.Forms.TableLayoutPanel();
            this.lblContactName = new Infragistics.Win.Misc.UltraLabel();
            this.lblContactDepartment = new Infragistics.Win.Misc.UltraLabel();
            this.lblContactMobile = new Infragistics.Win.Misc.UltraLabel();
            this.txtContactName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtContactDepartment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtContactMobile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblContactPhone = new Infragistics.Win.Misc.UltraLabel();
            this.txtContactPhone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblContactFax = new Infragistics.Win.Misc.UltraLabel();
            this.lblContactEmail = new Infragistics.Win.Misc.UltraLabel();
            this.txtContactFax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtContactEmail = new Library.Editors.UrlEditorUserControl();
            this.ultraFlowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this._ViewComponentBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ViewComponentBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ViewComponentBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ViewComponentBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ViewComponentBase_Fill_Panel.ClientArea.SuspendLayout();
            this.ViewComponentBase_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbGeneral)).BeginInit();
            this.egbGeneral.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.tblGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneralCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneralPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneralFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneralRemarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbVisitorAddress)).BeginInit();
            this.egbVisitorAddress.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            this.tblVisitorAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisitorStreet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisitorPostalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisitorCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisitorNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisitorNrAddition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisitorCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisitorProvince)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbPostalAddress)).BeginInit();
            this.egbPostalAddress.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            this.tblPostalAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalStreet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalPostalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalNrAddition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalProvince)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbContact)).BeginInit();
            this.egbContact.SuspendLayout();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            this.tblContact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactMobile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ViewComponentBase_Fill_Panel
            // 
            this.ViewComponentBase_Fill_Panel.AutoScroll = true;
            // 
            // ViewComponentBase_Fill_Panel.ClientArea
            // 
            this.ViewComponentBase_Fill_Panel.ClientArea.Controls.Add(this.egbGeneral);
            this.ViewComponentBase_Fill_Panel.ClientArea.Controls.Add(this.egbVisitorAddress);
            this.ViewComponentBase_Fill_Panel.ClientArea.Controls.Add(this.egbPostalAddress);
            this.ViewComponentBase_Fill_Panel.ClientArea.Controls.Add(this.egbContact);
            this.helpProvider1.SetShowHelp(this.ViewComponentBase_Fill_Panel.ClientArea, ((bool)(resources.GetObject("ViewComponentBase_Fill_Panel.ClientArea.ShowHelp"))));
            this.ViewComponentBase_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.ViewComponentBase_Fill_Panel, "ViewComponentBase_Fill_Panel");
            this.ViewComponentBase_Fill_Panel.Name = "ViewComponentBase_Fill_Panel";
            this.helpProvider1.SetShowHelp(this.ViewComponentBase_Fill_Panel, ((bool)(resources.GetObject("ViewComponentBase_Fill_Panel.ShowHelp"))));
            // 
            // egbGeneral
            // 
            // 
            // egbGeneral.Panel
            // 
            this.egbGeneral.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.egbGeneral.ExpandedSize = new System.Drawing.Size(579, 315);
            this.egbGeneral.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbGeneral, "egbGeneral");
            this.egbGeneral.Name = "egbGeneral";
            this.egbGeneral.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbGeneral, ((bool)(resources.GetObject("egbGeneral.ShowHelp"))));
            this.egbGeneral.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tblGeneral);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel1, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"))));
            // 
            // tblGeneral
            // 
            resources.ApplyResources(this.tblGeneral, "tblGeneral");
            this.tblGeneral.BackColor = System.Drawing.Color.Transparent;
            this.tblGeneral.Controls.Add(this.lblGeneralLogo, 0, 5);
            this.tblGeneral.Controls.Add(this.lblGeneralCompany, 0, 0);
            this.tblGeneral.Controls.Add(this.lblGeneralPhone, 0, 1);
            this.tblGeneral.Controls.Add(this.lblGeneralFax, 0, 2);
            this.tblGeneral.Controls.Add(this.lblGeneralEmail, 0, 3);
            this.tblGeneral.Controls.Add(this.lblGeneralWebsite, 0, 4);
            this.tblGeneral.Controls.Add(this.txtGeneralCompany, 1, 0);
            this.tblGeneral.Controls.Add(this.txtGeneralPhone, 1, 1);
            this.tblGeneral.Controls.Add(this.txtGeneralFax, 1, 2);
            this.tblGeneral.Controls.Add(this.picGeneralLogo, 1, 5);
            this.tblGeneral.Controls.Add(this.btnGeneralImportImage, 2, 5);
            this.tblGeneral.Controls.Add(this.txtGeneralEmail, 1, 3);
            this.tblGeneral.Controls.Add(this.txtGeneralWebsite, 1, 4);
            this.tblGeneral.Controls.Add(this.btnGeneralRemoveImage, 2, 6);
            this.tblGeneral.Controls.Add(this.lblGeneralRemarks, 0, 7);
            this.tblGeneral.Controls.Add(this.txtGeneralRemarks, 1, 7);
            this.tblGeneral.Name = "tblGeneral";
            this.helpProvider1.SetShowHelp(this.tblGeneral, ((bool)(resources.GetObject("tblGeneral.ShowHelp"))));
            // 
            // lblGeneralLogo
            // 
            resources.ApplyResources(this.lblGeneralLogo, "lblGeneralLogo");
            this.lblGeneralLogo.Name = "lblGeneralLogo";
            this.helpProvider1.SetShowHelp(this.lblGeneralLogo, ((bool)(resources.GetObject("lblGeneralLogo.ShowHelp"))));
            // 
            // lblGeneralCompany
            // 
            resources.ApplyResources(this.lblGeneralCompany, "lblGeneralCompany");
            this.lblGeneralCompany.Name = "lblGeneralCompany";
            this.helpProvider1.SetShowHelp(this.lblGeneralCompany, ((bool)(resources.GetObject("lblGeneralCompany.ShowHelp"))));
            // 
            // lblGeneralPhone
            // 
            resources.ApplyResources(this.lblGeneralPhone, "lblGeneralPhone");
            this.lblGeneralPhone.Name = "lblGeneralPhone";
            this.helpProvider1.SetShowHelp(this.lblGeneralPhone, ((bool)(resources.GetObject("lblGeneralPhone.ShowHelp"))));
            // 
            // lblGeneralFax
            // 
            resources.ApplyResources(this.lblGeneralFax, "lblGeneralFax");
            this.lblGeneralFax.Name = "lblGeneralFax";
            this.helpProvider1.SetShowHelp(this.lblGeneralFax, ((bool)(resources.GetObject("lblGeneralFax.ShowHelp"))));
            // 
            // lblGeneralEmail
            // 
            resources.ApplyResources(this.lblGeneralEmail, "lblGeneralEmail");
            this.lblGeneralEmail.Name = "lblGeneralEmail";
            this.helpProvider1.SetShowHelp(this.lblGeneralEmail, ((bool)(resources.GetObject("lblGeneralEmail.ShowHelp"))));
            // 
            // lblGeneralWebsite
            // 
            resources.ApplyResources(this.lblGeneralWebsite, "lblGeneralWebsite");
            this.lblGeneralWebsite.Name = "lblGeneralWebsite";
            this.helpProvider1.SetShowHelp(this.lblGeneralWebsite, ((bool)(resources.GetObject("lblGeneralWebsite.ShowHelp"))));
            // 
            // txtGeneralCompany
            // 
            this.tblGeneral.SetColumnSpan(this.txtGeneralCompany, 2);
            this.helpProvider1.SetHelpKeyword(this.txtGeneralCompany, resources.GetString("txtGeneralCompany.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtGeneralCompany, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtGeneralCompany.HelpNavigator"))));
            resources.ApplyResources(this.txtGeneralCompany, "txtGeneralCompany");
            this.txtGeneralCompany.Name = "txtGeneralCompany";
            this.helpProvider1.SetShowHelp(this.txtGeneralCompany, ((bool)(resources.GetObject("txtGeneralCompany.ShowHelp"))));
            // 
            // txtGeneralPhone
            // 
            this.tblGeneral.SetColumnSpan(this.txtGeneralPhone, 2);
            this.helpProvider1.SetHelpKeyword(this.txtGeneralPhone, resources.GetString("txtGeneralPhone.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtGeneralPhone, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtGeneralPhone.HelpNavigator"))));
            resources.ApplyResources(this.txtGeneralPhone, "txtGeneralPhone");
            this.txtGeneralPhone.Name = "txtGeneralPhone";
            this.helpProvider1.SetShowHelp(this.txtGeneralPhone, ((bool)(resources.GetObject("txtGeneralPhone.ShowHelp"))));
            // 
            // txtGeneralFax
            // 
            this.tblGeneral.SetColumnSpan(this.txtGeneralFax, 2);
            this.helpProvider1.SetHelpKeyword(this.txtGeneralFax, resources.GetString("txtGeneralFax.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtGeneralFax, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtGeneralFax.HelpNavigator"))));
            resources.ApplyResources(this.txtGeneralFax, "txtGeneralFax");
            this.txtGeneralFax.Name = "txtGeneralFax";
            this.helpProvider1.SetShowHelp(this.txtGeneralFax, ((bool)(resources.GetObject("txtGeneralFax.ShowHelp"))));
            // 
            // picGeneralLogo
            // 
            this.picGeneralLogo.AllowDrop = true;
            this.picGeneralLogo.BorderShadowColor = System.Drawing.Color.Empty;
            this.picGeneralLogo.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.picGeneralLogo.Image = ((object)(resources.GetObject("picGeneralLogo.Image")));
            resources.ApplyResources(this.picGeneralLogo, "picGeneralLogo");
            this.picGeneralLogo.Name = "picGeneralLogo";
            this.tblGeneral.SetRowSpan(this.picGeneralLogo, 2);
            this.helpProvider1.SetShowHelp(this.picGeneralLogo, ((bool)(resources.GetObject("picGeneralLogo.ShowHelp"))));
            this.picGeneralLogo.DragDrop += new System.Windows.Forms.DragEventHandler(this.PicGeneralLogoDragDrop);
            this.picGeneralLogo.DragEnter += new System.Windows.Forms.DragEventHandler(this.PicGeneralLogoDragEnter);
            // 
            // btnGeneralImportImage
            // 
            appearance1.Image = "New.ico";
            this.btnGeneralImportImage.Appearance = appearance1;
            resources.ApplyResources(this.btnGeneralImportImage, "btnGeneralImportImage");
            this.helpProvider1.SetHelpKeyword(this.btnGeneralImportImage, resources.GetString("btnGeneralImportImage.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnGeneralImportImage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnGeneralImportImage.HelpNavigator"))));
            this.btnGeneralImportImage.ImageList = this.imageList;
            this.btnGeneralImportImage.Name = "btnGeneralImportImage";
            this.helpProvider1.SetShowHelp(this.btnGeneralImportImage, ((bool)(resources.GetObject("btnGeneralImportImage.ShowHelp"))));
            this.btnGeneralImportImage.Click += new System.EventHandler(this.BtnGeneralImportImageClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Delete.ico");
            this.imageList.Images.SetKeyName(1, "New.ico");
            // 
            // txtGeneralEmail
            // 
            this.tblGeneral.SetColumnSpan(this.txtGeneralEmail, 2);
            this.helpProvider1.SetHelpKeyword(this.txtGeneralEmail, resources.GetString("txtGeneralEmail.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtGeneralEmail, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtGeneralEmail.HelpNavigator"))));
            this.txtGeneralEmail.IsEmailUrl = true;
            resources.ApplyResources(this.txtGeneralEmail, "txtGeneralEmail");
            this.txtGeneralEmail.Name = "txtGeneralEmail";
            this.helpProvider1.SetShowHelp(this.txtGeneralEmail, ((bool)(resources.GetObject("txtGeneralEmail.ShowHelp"))));
            // 
            // txtGeneralWebsite
            // 
            this.tblGeneral.SetColumnSpan(this.txtGeneralWebsite, 2);
            this.helpProvider1.SetHelpKeyword(this.txtGeneralWebsite, resources.GetString("txtGeneralWebsite.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtGeneralWebsite, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtGeneralWebsite.HelpNavigator"))));
            resources.ApplyResources(this.txtGeneralWebsite, "txtGeneralWebsite");
            this.txtGeneralWebsite.Name = "txtGeneralWebsite";
            this.helpProvider1.SetShowHelp(this.txtGeneralWebsite, ((bool)(resources.GetObject("txtGeneralWebsite.ShowHelp"))));
            // 
            // btnGeneralRemoveImage
            // 
            appearance3.Image = "Delete.ico";
            this.btnGeneralRemoveImage.Appearance = appearance3;
            this.helpProvider1.SetHelpKeyword(this.btnGeneralRemoveImage, resources.GetString("btnGeneralRemoveImage.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnGeneralRemoveImage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnGeneralRemoveImage.HelpNavigator"))));
            this.btnGeneralRemoveImage.ImageList = this.imageList;
            resources.ApplyResources(this.btnGeneralRemoveImage, "btnGeneralRemoveImage");
            this.btnGeneralRemoveImage.Name = "btnGeneralRemoveImage";
            this.helpProvider1.SetShowHelp(this.btnGeneralRemoveImage, ((bool)(resources.GetObject("btnGeneralRemoveImage.ShowHelp"))));
            this.btnGeneralRemoveImage.Click += new System.EventHandler(this.BtnGeneralRemoveImageClick);
            // 
            // lblGeneralRemarks
            // 
            resources.ApplyResources(this.lblGeneralRemarks, "lblGeneralRemarks");
            this.lblGeneralRemarks.Name = "lblGeneralRemarks";
            this.helpProvider1.SetShowHelp(this.lblGeneralRemarks, ((bool)(resources.GetObject("lblGeneralRemarks.ShowHelp"))));
            // 
            // txtGeneralRemarks
            // 
            this.tblGeneral.SetColumnSpan(this.txtGeneralRemarks, 2);
            this.helpProvider1.SetHelpKeyword(this.txtGeneralRemarks, resources.GetString("txtGeneralRemarks.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtGeneralRemarks, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtGeneralRemarks.HelpNavigator"))));
            resources.ApplyResources(this.txtGeneralRemarks, "txtGeneralRemarks");
            this.txtGeneralRemarks.Name = "txtGeneralRemarks";
            this.txtGeneralRemarks.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.helpProvider1.SetShowHelp(this.txtGeneralRemarks, ((bool)(resources.GetObject("txtGeneralRemarks.ShowHelp"))));
            this.txtGeneralRemarks.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtGeneralRemarksKeyUp);
            // 
            // egbVisitorAddress
            // 
            // 
            // egbVisitorAddress.Panel
            // 
            this.egbVisitorAddress.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.egbVisitorAddress.ExpandedSize = new System.Drawing.Size(579, 162);
            this.egbVisitorAddress.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbVisitorAddress, "egbVisitorAddress");
            this.egbVisitorAddress.Name = "egbVisitorAddress";
            this.egbVisitorAddress.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbVisitorAddress, ((bool)(resources.GetObject("egbVisitorAddress.ShowHelp"))));
            this.egbVisitorAddress.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tblVisitorAddress);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel2, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"))));
            // 
            // tblVisitorAddress
            // 
            resources.ApplyResources(this.tblVisitorAddress, "tblVisitorAddress");
            this.tblVisitorAddress.BackColor = System.Drawing.Color.Transparent;
            this.tblVisitorAddress.Controls.Add(this.lblVisitorStreet, 0, 0);
            this.tblVisitorAddress.Controls.Add(this.lblVisitorPostalCodeCity, 0, 1);
            this.tblVisitorAddress.Controls.Add(this.lblVisitorCountry, 0, 3);
            this.tblVisitorAddress.Controls.Add(this.txtVisitorStreet, 1, 0);
            this.tblVisitorAddress.Controls.Add(this.txtVisitorPostalCode, 1, 1);
            this.tblVisitorAddress.Controls.Add(this.txtVisitorCountry, 1, 3);
            this.tblVisitorAddress.Controls.Add(this.txtVisitorNr, 4, 0);
            this.tblVisitorAddress.Controls.Add(this.txtVisitorNrAddition, 6, 0);
            this.tblVisitorAddress.Controls.Add(this.lblVisitorNr, 3, 0);
            this.tblVisitorAddress.Controls.Add(this.lblVisitorNrAddition, 5, 0);
            this.tblVisitorAddress.Controls.Add(this.txtVisitorCity, 2, 1);
            this.tblVisitorAddress.Controls.Add(this.lblVisitorProvince, 0, 2);
            this.tblVisitorAddress.Controls.Add(this.txtVisitorProvince, 1, 2);
            this.tblVisitorAddress.Name = "tblVisitorAddress";
            this.helpProvider1.SetShowHelp(this.tblVisitorAddress, ((bool)(resources.GetObject("tblVisitorAddress.ShowHelp"))));
            // 
            // lblVisitorStreet
            // 
            resources.ApplyResources(this.lblVisitorStreet, "lblVisitorStreet");
            this.lblVisitorStreet.Name = "lblVisitorStreet";
            this.helpProvider1.SetShowHelp(this.lblVisitorStreet, ((bool)(resources.GetObject("lblVisitorStreet.ShowHelp"))));
            // 
            // lblVisitorPostalCodeCity
            // 
            resources.ApplyResources(this.lblVisitorPostalCodeCity, "lblVisitorPostalCodeCity");
            this.lblVisitorPostalCodeCity.Name = "lblVisitorPostalCodeCity";
            this.helpProvider1.SetShowHelp(this.lblVisitorPostalCodeCity, ((bool)(resources.GetObject("lblVisitorPostalCodeCity.ShowHelp"))));
            // 
            // lblVisitorCountry
            // 
            resources.ApplyResources(this.lblVisitorCountry, "lblVisitorCountry");
            this.lblVisitorCountry.Name = "lblVisitorCountry";
            this.helpProvider1.SetShowHelp(this.lblVisitorCountry, ((bool)(resources.GetObject("lblVisitorCountry.ShowHelp"))));
            // 
            // txtVisitorStreet
            // 
            this.tblVisitorAddress.SetColumnSpan(this.txtVisitorStreet, 2);
            this.helpProvider1.SetHelpKeyword(this.txtVisitorStreet, resources.GetString("txtVisitorStreet.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtVisitorStreet, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtVisitorStreet.HelpNavigator"))));
            resources.ApplyResources(this.txtVisitorStreet, "txtVisitorStreet");
            this.txtVisitorStreet.Name = "txtVisitorStreet";
            this.helpProvider1.SetShowHelp(this.txtVisitorStreet, ((bool)(resources.GetObject("txtVisitorStreet.ShowHelp"))));
            // 
            // txtVisitorPostalCode
            // 
            this.helpProvider1.SetHelpKeyword(this.txtVisitorPostalCode, resources.GetString("txtVisitorPostalCode.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtVisitorPostalCode, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtVisitorPostalCode.HelpNavigator"))));
            resources.ApplyResources(this.txtVisitorPostalCode, "txtVisitorPostalCode");
            this.txtVisitorPostalCode.Name = "txtVisitorPostalCode";
            this.helpProvider1.SetShowHelp(this.txtVisitorPostalCode, ((bool)(resources.GetObject("txtVisitorPostalCode.ShowHelp"))));
            // 
            // txtVisitorCountry
            // 
            this.tblVisitorAddress.SetColumnSpan(this.txtVisitorCountry, 2);
            this.helpProvider1.SetHelpKeyword(this.txtVisitorCountry, resources.GetString("txtVisitorCountry.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtVisitorCountry, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtVisitorCountry.HelpNavigator"))));
            resources.ApplyResources(this.txtVisitorCountry, "txtVisitorCountry");
            this.txtVisitorCountry.Name = "txtVisitorCountry";
            this.helpProvider1.SetShowHelp(this.txtVisitorCountry, ((bool)(resources.GetObject("txtVisitorCountry.ShowHelp"))));
            // 
            // txtVisitorNr
            // 
            this.helpProvider1.SetHelpKeyword(this.txtVisitorNr, resources.GetString("txtVisitorNr.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtVisitorNr, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtVisitorNr.HelpNavigator"))));
            resources.ApplyResources(this.txtVisitorNr, "txtVisitorNr");
            this.txtVisitorNr.Name = "txtVisitorNr";
            this.helpProvider1.SetShowHelp(this.txtVisitorNr, ((bool)(resources.GetObject("txtVisitorNr.ShowHelp"))));
            // 
            // txtVisitorNrAddition
            // 
            this.helpProvider1.SetHelpKeyword(this.txtVisitorNrAddition, resources.GetString("txtVisitorNrAddition.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtVisitorNrAddition, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtVisitorNrAddition.HelpNavigator"))));
            resources.ApplyResources(this.txtVisitorNrAddition, "txtVisitorNrAddition");
            this.txtVisitorNrAddition.Name = "txtVisitorNrAddition";
            this.helpProvider1.SetShowHelp(this.txtVisitorNrAddition, ((bool)(resources.GetObject("txtVisitorNrAddition.ShowHelp"))));
            // 
            // lblVisitorNr
            // 
            resources.ApplyResources(this.lblVisitorNr, "lblVisitorNr");
            this.lblVisitorNr.Name = "lblVisitorNr";
            this.helpProvider1.SetShowHelp(this.lblVisitorNr, ((bool)(resources.GetObject("lblVisitorNr.ShowHelp"))));
            // 
            // lblVisitorNrAddition
            // 
            resources.ApplyResources(this.lblVisitorNrAddition, "lblVisitorNrAddition");
            this.lblVisitorNrAddition.Name = "lblVisitorNrAddition";
            this.helpProvider1.SetShowHelp(this.lblVisitorNrAddition, ((bool)(resources.GetObject("lblVisitorNrAddition.ShowHelp"))));
            // 
            // txtVisitorCity
            // 
            this.tblVisitorAddress.SetColumnSpan(this.txtVisitorCity, 5);
            this.helpProvider1.SetHelpKeyword(this.txtVisitorCity, resources.GetString("txtVisitorCity.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtVisitorCity, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtVisitorCity.HelpNavigator"))));
            resources.ApplyResources(this.txtVisitorCity, "txtVisitorCity");
            this.txtVisitorCity.Name = "txtVisitorCity";
            this.helpProvider1.SetShowHelp(this.txtVisitorCity, ((bool)(resources.GetObject("txtVisitorCity.ShowHelp"))));
            // 
            // lblVisitorProvince
            // 
            resources.ApplyResources(this.lblVisitorProvince, "lblVisitorProvince");
            this.lblVisitorProvince.Name = "lblVisitorProvince";
            this.helpProvider1.SetShowHelp(this.lblVisitorProvince, ((bool)(resources.GetObject("lblVisitorProvince.ShowHelp"))));
            // 
            // txtVisitorProvince
            // 
            this.tblVisitorAddress.SetColumnSpan(this.txtVisitorProvince, 2);
            this.helpProvider1.SetHelpKeyword(this.txtVisitorProvince, resources.GetString("txtVisitorProvince.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtVisitorProvince, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtVisitorProvince.HelpNavigator"))));
            resources.ApplyResources(this.txtVisitorProvince, "txtVisitorProvince");
            this.txtVisitorProvince.Name = "txtVisitorProvince";
            this.helpProvider1.SetShowHelp(this.txtVisitorProvince, ((bool)(resources.GetObject("txtVisitorProvince.ShowHelp"))));
            // 
            // egbPostalAddress
            // 
            // 
            // egbPostalAddress.Panel
            // 
            this.egbPostalAddress.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this.egbPostalAddress.ExpandedSize = new System.Drawing.Size(579, 162);
            this.egbPostalAddress.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbPostalAddress, "egbPostalAddress");
            this.egbPostalAddress.Name = "egbPostalAddress";
            this.egbPostalAddress.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbPostalAddress, ((bool)(resources.GetObject("egbPostalAddress.ShowHelp"))));
            this.egbPostalAddress.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.tblPostalAddress);
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel3, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel3.ShowHelp"))));
            // 
            // tblPostalAddress
            // 
            resources.ApplyResources(this.tblPostalAddress, "tblPostalAddress");
            this.tblPostalAddress.BackColor = System.Drawing.Color.Transparent;
            this.tblPostalAddress.Controls.Add(this.lblPostalStreet, 0, 0);
            this.tblPostalAddress.Controls.Add(this.lblPostalPostalCodeCity, 0, 1);
            this.tblPostalAddress.Controls.Add(this.lblPostalCountry, 0, 3);
            this.tblPostalAddress.Controls.Add(this.txtPostalStreet, 1, 0);
            this.tblPostalAddress.Controls.Add(this.txtPostalPostalCode, 1, 1);
            this.tblPostalAddress.Controls.Add(this.txtPostalCountry, 1, 3);
            this.tblPostalAddress.Controls.Add(this.txtPostalNr, 4, 0);
            this.tblPostalAddress.Controls.Add(this.txtPostalNrAddition, 6, 0);
            this.tblPostalAddress.Controls.Add(this.lblPostalNr, 3, 0);
            this.tblPostalAddress.Controls.Add(this.lblPostalNrAddition, 5, 0);
            this.tblPostalAddress.Controls.Add(this.txtPostalCity, 2, 1);
            this.tblPostalAddress.Controls.Add(this.lblPostalProvince, 0, 2);
            this.tblPostalAddress.Controls.Add(this.txtPostalProvince, 1, 2);
            this.tblPostalAddress.Name = "tblPostalAddress";
            this.helpProvider1.SetShowHelp(this.tblPostalAddress, ((bool)(resources.GetObject("tblPostalAddress.ShowHelp"))));
            // 
            // lblPostalStreet
            // 
            resources.ApplyResources(this.lblPostalStreet, "lblPostalStreet");
            this.lblPostalStreet.Name = "lblPostalStreet";
            this.helpProvider1.SetShowHelp(this.lblPostalStreet, ((bool)(resources.GetObject("lblPostalStreet.ShowHelp"))));
            // 
            // lblPostalPostalCodeCity
            // 
            resources.ApplyResources(this.lblPostalPostalCodeCity, "lblPostalPostalCodeCity");
            this.lblPostalPostalCodeCity.Name = "lblPostalPostalCodeCity";
            this.helpProvider1.SetShowHelp(this.lblPostalPostalCodeCity, ((bool)(resources.GetObject("lblPostalPostalCodeCity.ShowHelp"))));
            // 
            // lblPostalCountry
            // 
            resources.ApplyResources(this.lblPostalCountry, "lblPostalCountry");
            this.lblPostalCountry.Name = "lblPostalCountry";
            this.helpProvider1.SetShowHelp(this.lblPostalCountry, ((bool)(resources.GetObject("lblPostalCountry.ShowHelp"))));
            // 
            // txtPostalStreet
            // 
            this.tblPostalAddress.SetColumnSpan(this.txtPostalStreet, 2);
            this.helpProvider1.SetHelpKeyword(this.txtPostalStreet, resources.GetString("txtPostalStreet.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtPostalStreet, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtPostalStreet.HelpNavigator"))));
            resources.ApplyResources(this.txtPostalStreet, "txtPostalStreet");
            this.txtPostalStreet.Name = "txtPostalStreet";
            this.helpProvider1.SetShowHelp(this.txtPostalStreet, ((bool)(resources.GetObject("txtPostalStreet.ShowHelp"))));
            // 
            // txtPostalPostalCode
            // 
            this.helpProvider1.SetHelpKeyword(this.txtPostalPostalCode, resources.GetString("txtPostalPostalCode.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtPostalPostalCode, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtPostalPostalCode.HelpNavigator"))));
            resources.ApplyResources(this.txtPostalPostalCode, "txtPostalPostalCode");
            this.txtPostalPostalCode.Name = "txtPostalPostalCode";
            this.helpProvider1.SetShowHelp(this.txtPostalPostalCode, ((bool)(resources.GetObject("txtPostalPostalCode.ShowHelp"))));
            // 
            // txtPostalCountry
            // 
            this.tblPostalAddress.SetColumnSpan(this.txtPostalCountry, 2);
            this.helpProvider1.SetHelpKeyword(this.txtPostalCountry, resources.GetString("txtPostalCountry.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtPostalCountry, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtPostalCountry.HelpNavigator"))));
            resources.ApplyResources(this.txtPostalCountry, "txtPostalCountry");
            this.txtPostalCountry.Name = "txtPostalCountry";
            this.helpProvider1.SetShowHelp(this.txtPostalCountry, ((bool)(resources.GetObject("txtPostalCountry.ShowHelp"))));
            // 
            // txtPostalNr
            // 
            this.helpProvider1.SetHelpKeyword(this.txtPostalNr, resources.GetString("txtPostalNr.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtPostalNr, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtPostalNr.HelpNavigator"))));
            resources.ApplyResources(this.txtPostalNr, "txtPostalNr");
            this.txtPostalNr.Name = "txtPostalNr";
            this.helpProvider1.SetShowHelp(this.txtPostalNr, ((bool)(resources.GetObject("txtPostalNr.ShowHelp"))));
            // 
            // txtPostalNrAddition
            // 
            this.helpProvider1.SetHelpKeyword(this.txtPostalNrAddition, resources.GetString("txtPostalNrAddition.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtPostalNrAddition, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtPostalNrAddition.HelpNavigator"))));
            resources.ApplyResources(this.txtPostalNrAddition, "txtPostalNrAddition");
            this.txtPostalNrAddition.Name = "txtPostalNrAddition";
            this.helpProvider1.SetShowHelp(this.txtPostalNrAddition, ((bool)(resources.GetObject("txtPostalNrAddition.ShowHelp"))));
            // 
            // lblPostalNr
            // 
            resources.ApplyResources(this.lblPostalNr, "lblPostalNr");
            this.lblPostalNr.Name = "lblPostalNr";
            this.helpProvider1.SetShowHelp(this.lblPostalNr, ((bool)(resources.GetObject("lblPostalNr.ShowHelp"))));
            // 
            // lblPostalNrAddition
            // 
            resources.ApplyResources(this.lblPostalNrAddition, "lblPostalNrAddition");
            this.lblPostalNrAddition.Name = "lblPostalNrAddition";
            this.helpProvider1.SetShowHelp(this.lblPostalNrAddition, ((bool)(resources.GetObject("lblPostalNrAddition.ShowHelp"))));
            // 
            // txtPostalCity
            // 
            this.tblPostalAddress.SetColumnSpan(this.txtPostalCity, 5);
            this.helpProvider1.SetHelpKeyword(this.txtPostalCity, resources.GetString("txtPostalCity.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtPostalCity, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtPostalCity.HelpNavigator"))));
            resources.ApplyResources(this.txtPostalCity, "txtPostalCity");
            this.txtPostalCity.Name = "txtPostalCity";
            this.helpProvider1.SetShowHelp(this.txtPostalCity, ((bool)(resources.GetObject("txtPostalCity.ShowHelp"))));
            // 
            // lblPostalProvince
            // 
            resources.ApplyResources(this.lblPostalProvince, "lblPostalProvince");
            this.lblPostalProvince.Name = "lblPostalProvince";
            this.helpProvider1.SetShowHelp(this.lblPostalProvince, ((bool)(resources.GetObject("lblPostalProvince.ShowHelp"))));
            // 
            // txtPostalProvince
            // 
            this.tblPostalAddress.SetColumnSpan(this.txtPostalProvince, 2);
            this.helpProvider1.SetHelpKeyword(this.txtPostalProvince, resources.GetString("txtPostalProvince.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtPostalProvince, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtPostalProvince.HelpNavigator"))));
            resources.ApplyResources(this.txtPostalProvince, "txtPostalProvince");
            this.txtPostalProvince.Name = "txtPostalProvince";
            this.helpProvider1.SetShowHelp(this.txtPostalProvince, ((bool)(resources.GetObject("txtPostalProvince.ShowHelp"))));
            // 
            // egbContact
            // 
            // 
            // egbContact.Panel
            // 
            this.egbContact.Controls.Add(this.ultraExpandableGroupBoxPanel4);
            this.egbContact.ExpandedSize = new System.Drawing.Size(579, 216);
            this.egbContact.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbContact, "egbContact");
            this.egbContact.Name = "egbContact";
            this.egbContact.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbContact, ((bool)(resources.GetObject("egbContact.ShowHelp"))));
            this.egbContact.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this.tblContact);
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel4, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel4.ShowHelp"))));
            // 
            // tblContact
            // 
            resources.ApplyResources(this.tblContact, "tblContact");
            this.tblContact.BackColor = System.Drawing.Color.Transparent;
            this.tblContact.Controls.Add(this.lblContactName, 0, 0);
            this.tblContact.Controls.Add(this.lblContactDepartment, 0, 1);
            this.tblContact.Controls.Add(this.lblContactMobile, 0, 3);
            this.tblContact.Controls.Add(this.txtContactName, 1, 0);
            this.tblContact.Controls.Add(this.txtContactDepartment, 1, 1);
            this.tblContact.Controls.Add(this.txtContactMobile, 1, 3);
            this.tblContact.Controls.Add(this.lblContactPhone, 0, 2);
            this.tblContact.Controls.Add(this.txtContactPhone, 1, 2);
            this.tblContact.Controls.Add(this.lblContactFax, 0, 4);
            this.tblContact.Controls.Add(this.lblContactEmail, 0, 5);
            this.tblContact.Controls.Add(this.txtContactFax, 1, 4);
            this.tblContact.Controls.Add(this.txtContactEmail, 1, 5);
            this.tblContact.Name = "tblContact";
            this.helpProvider1.SetShowHelp(this.tblContact, ((bool)(resources.GetObject("tblContact.ShowHelp"))));
            // 
            // lblContactName
            // 
            resources.ApplyResources(this.lblContactName, "lblContactName");
            this.lblContactName.Name = "lblContactName";
            this.helpProvider1.SetShowHelp(this.lblContactName, ((bool)(resources.GetObject("lblContactName.ShowHelp"))));
            // 
            // lblContactDepartment
            // 
            resources.ApplyResources(this.lblContactDepartment, "lblContactDepartment");
            this.lblContactDepartment.Name = "lblContactDepartment";
            this.helpProvider1.SetShowHelp(this.lblContactDepartment, ((bool)(resources.GetObject("lblContactDepartment.ShowHelp"))));
            // 
            // lblContactMobile
            // 
            resources.ApplyResources(this.lblContactMobile, "lblContactMobile");
            this.lblContactMobile.Name = "lblContactMobile";
            this.helpProvider1.SetShowHelp(this.lblContactMobile, ((bool)(resources.GetObject("lblContactMobile.ShowHelp"))));
            // 
            // txtContactName
            // 
            this.helpProvider1.SetHelpKeyword(this.txtContactName, resources.GetString("txtContactName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtContactName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtContactName.HelpNavigator"))));
            resources.ApplyResources(this.txtContactName, "txtContactName");
            this.txtContactName.Name = "txtContactName";
            this.helpProvider1.SetShowHelp(this.txtContactName, ((bool)(resources.GetObject("txtContactName.ShowHelp"))));
            // 
            // txtContactDepartment
            // 
            this.helpProvider1.SetHelpKeyword(this.txtContactDepartment, resources.GetString("txtContactDepartment.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtContactDepartment, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtContactDepartment.HelpNavigator"))));
            resources.ApplyResources(this.txtContactDepartment, "txtContactDepartment");
            this.txtContactDepartment.Name = "txtContactDepartment";
            this.helpProvider1.SetShowHelp(this.txtContactDepartment, ((bool)(resources.GetObject("txtContactDepartment.ShowHelp"))));
            // 
            // txtContactMobile
            // 
            this.helpProvider1.SetHelpKeyword(this.txtContactMobile, resources.GetString("txtContactMobile.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtContactMobile, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtContactMobile.HelpNavigator"))));
            resources.ApplyResources(this.txtContactMobile, "txtContactMobile");
            this.txtContactMobile.Name = "txtContactMobile";
            this.helpProvider1.SetShowHelp(this.txtContactMobile, ((bool)(resources.GetObject("txtContactMobile.ShowHelp"))));
            // 
            // lblContactPhone
            // 
            resources.ApplyResources(this.lblContactPhone, "lblContactPhone");
            this.lblContactPhone.Name = "lblContactPhone";
            this.helpProvider1.SetShowHelp(this.lblContactPhone, ((bool)(resources.GetObject("lblContactPhone.ShowHelp"))));
            // 
            // txtContactPhone
            // 
            this.helpProvider1.SetHelpKeyword(this.txtContactPhone, resources.GetString("txtContactPhone.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtContactPhone, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtContactPhone.HelpNavigator"))));
            resources.ApplyResources(this.txtContactPhone, "txtContactPhone");
            this.txtContactPhone.Name = "txtContactPhone";
            this.helpProvider1.SetShowHelp(this.txtContactPhone, ((bool)(resources.GetObject("txtContactPhone.ShowHelp"))));
            // 
            // lblContactFax
            // 
            resources.ApplyResources(this.lblContactFax, "lblContactFax");
            this.lblContactFax.Name = "lblContactFax";
            this.helpProvider1.SetShowHelp(this.lblContactFax, ((bool)(resources.GetObject("lblContactFax.ShowHelp"))));
            // 
            // lblContactEmail
            // 
            resources.ApplyResources(this.lblContactEmail, "lblContactEmail");
            this.lblContactEmail.Name = "lblContactEmail";
            this.helpProvider1.SetShowHelp(this.lblContactEmail, ((bool)(resources.GetObject("lblContactEmail.ShowHelp"))));
            // 
            // txtContactFax
            // 
            this.helpProvider1.SetHelpKeyword(this.txtContactFax, resources.GetString("txtContactFax.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtContactFax, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtContactFax.HelpNavigator"))));
            resources.ApplyResources(this.txtContactFax, "txtContactFax");
            this.txtContactFax.Name = "txtContactFax";
            this.helpProvider1.SetShowHelp(this.txtContactFax, ((bool)(resources.GetObject("txtContactFax.ShowHelp"))));
            // 
            // txtContactEmail
            // 
            this.helpProvider1.SetHelpKeyword(this.txtContactEmail, resources.GetString("txtContactEmail.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtContactEmail, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtContactEmail.HelpNavigator"))));
            this.txtContactEmail.IsEmailUrl = true;
            resources.ApplyResources(this.txtContactEmail, "txtContactEmail");
            this.txtContactEmail.Name = "txtContactEmail";
            this.helpProvider1.SetShowHelp(this.txtContactEmail, ((bool)(resources.GetObject("txtContactEmail.ShowHelp"))));
            // 
            // ultraFlowLayoutManager1
            // 
            this.ultraFlowLayoutManager1.ContainerControl = this.ViewComponentBase_Fill_Panel.ClientArea;
            this.ultraFlowLayoutManager1.HorizontalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            this.ultraFlowLayoutManager1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.ultraFlowLayoutManager1.VerticalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            this.ultraFlowLayoutManager1.WrapItems = false;
            // 
            // _ViewComponentBase_Toolbars_Dock_Area_Left
            // 
            this._ViewComponentBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ViewComponentBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ViewComponentBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ViewComponentBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ViewComponentBase_Toolbars_Dock_Area_Left, "_ViewComponentBase_Toolbars_Dock_Area_Left");
            this._ViewComponentBase_Toolbars_Dock_Area_Left.Name = "_ViewComponentBase_Toolbars_Dock_Area_Left";
            this.helpProvider1.SetShowHelp(this._ViewComponentBase_Toolbars_Dock_Area_Left, ((bool)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Left.ShowHelp"))));
            this._ViewComponentBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ViewComponentBase_Toolbars_Dock_Area_Right
            // 
            this._ViewComponentBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ViewComponentBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ViewComponentBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ViewComponentBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ViewComponentBase_Toolbars_Dock_Area_Right, "_ViewComponentBase_Toolbars_Dock_Area_Right");
            this._ViewComponentBase_Toolbars_Dock_Area_Right.Name = "_ViewComponentBase_Toolbars_Dock_Area_Right";
            this.helpProvider1.SetShowHelp(this._ViewComponentBase_Toolbars_Dock_Area_Right, ((bool)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Right.ShowHelp"))));
            this._ViewComponentBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ViewComponentBase_Toolbars_Dock_Area_Top
            // 
            this._ViewComponentBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ViewComponentBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ViewComponentBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ViewComponentBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ViewComponentBase_Toolbars_Dock_Area_Top, "_ViewComponentBase_Toolbars_Dock_Area_Top");
            this._ViewComponentBase_Toolbars_Dock_Area_Top.Name = "_ViewComponentBase_Toolbars_Dock_Area_Top";
            this.helpProvider1.SetShowHelp(this._ViewComponentBase_Toolbars_Dock_Area_Top, ((bool)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Top.ShowHelp"))));
            this._ViewComponentBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ViewComponentBase_Toolbars_Dock_Area_Bottom
            // 
            this._ViewComponentBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ViewComponentBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ViewComponentBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ViewComponentBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ViewComponentBase_Toolbars_Dock_Area_Bottom, "_ViewComponentBase_Toolbars_Dock_Area_Bottom");
            this._ViewComponentBase_Toolbars_Dock_Area_Bottom.Name = "_ViewComponentBase_Toolbars_Dock_Area_Bottom";
            this.helpProvider1.SetShowHelp(this._ViewComponentBase_Toolbars_Dock_Area_Bottom, ((bool)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Bottom.ShowHelp"))));
            this._ViewComponentBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool3.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManagerToolClick);
            // 
            // ProjectPrincipalUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ViewComponentBase_Fill_Panel);
            this.Controls.Add(this._ViewComponentBase_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ViewComponentBase_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ViewComponentBase_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ViewComponentBase_Toolbars_Dock_Area_Top);
            this.Name = "ProjectPrincipalUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ViewComponentBase_Fill_Panel.ClientArea.ResumeLayout(false);
            this.ViewComponentBase_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbGeneral)).EndInit();
            this.egbGeneral.ResumeLayout(false);
            this.egbGeneral.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            this.tblGeneral.ResumeLayout(false);
            this.tblGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneralCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneralPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneralFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneralRemarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbVisitorAddress)).EndInit();
            this.egbVisitorAddress.ResumeLayout(false);
            this.egbVisitorAddress.PerformLayout();
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.PerformLayout();
            this.tblVisitorAddress.ResumeLayout(false);
            this.tblVisitorAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisitorStreet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisitorPostalCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisitorCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisitorNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisitorNrAddition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisitorCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVisitorProvince)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbPostalAddress)).EndInit();
            this.egbPostalAddress.ResumeLayout(false);
            this.egbPostalAddress.PerformLayout();
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.PerformLayout();
            this.tblPostalAddress.ResumeLayout(false);
            this.tblPostalAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalStreet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalPostalCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalNrAddition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalProvince)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbContact)).EndInit();
            this.egbContact.ResumeLayout(false);
            this.egbContact.PerformLayout();
            this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel4.PerformLayout();
            this.tblContact.ResumeLayout(false);
            this.tblContact.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactMobile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
