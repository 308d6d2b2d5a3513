using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using Gardavik.NuoGui.Views.Library.Editors;

namespace Gardavik.NuoGui.Views.GuiComponents.ProjectView
{
    partial class ProjectConsultantUserControl
    {
        private System.ComponentModel.IContainer components;
        private UltraFlowLayoutManager ultraFlowLayoutManager1;
        private UltraExpandableGroupBox egbGeneral;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private TableLayoutPanel tblGeneral;
        private UltraLabel lblGeneralLogo;
        private UltraLabel lblGeneralCompany;
        private UltraLabel lblGeneralPhone;
        private UltraLabel lblGeneralFax;
        private UltraLabel lblGeneralEmail;
        private UltraLabel lblGeneralWebsite;
        private UltraTextEditor txtGeneralCompany;
        private UltraTextEditor txtGeneralPhone;
        private UltraTextEditor txtGeneralFax;
        private UltraPictureBox picGeneralLogo;
        private UltraExpandableGroupBox egbPostalAddress;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private TableLayoutPanel tblPostalAddress;
        private UltraLabel lblPostalStreet;
        private UltraLabel lblPostalPostalCodeCity;
        private UltraLabel lblPostalCountry;
        private UltraTextEditor txtPostalStreet;
        private UltraTextEditor txtPostalPostalCode;
        private UltraTextEditor txtPostalCountry;
        private UltraTextEditor txtPostalNr;
        private UltraTextEditor txtPostalNrAddition;
        private UltraLabel lblPostalNr;
        private UltraLabel lblPostalNrAddition;
        private UltraTextEditor txtPostalCity;
        private UltraLabel lblPostalProvince;
        private UltraTextEditor txtPostalProvince;
        private UltraExpandableGroupBox egbContact;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        private TableLayoutPanel tblContact;
        private UltraLabel lblContactName;
        private UltraLabel lblContactDepartment;
        private UltraLabel lblContactMobile;
        private UltraTextEditor txtContactName;
        private UltraTextEditor txtContactDepartment;
        private UltraTextEditor txtContactMobile;
        private UltraLabel lblContactPhone;
        private UltraTextEditor txtContactPhone;
        private UltraLabel lblContactFax;
        private UltraLabel lblContactEmail;
        private UltraTextEditor txtContactFax;
        private UltraExpandableGroupBox egbVisitorAddress;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private TableLayoutPanel tblVisitorAddress;
        private UltraLabel lblVisitorStreet;
        private UltraLabel lblVisitorPostalCodeCity;
        private UltraLabel lblVisitorCountry;
        private UltraTextEditor txtVisitorStreet;
        private UltraTextEditor txtVisitorPostalCode;
        private UltraTextEditor txtVisitorCountry;
        private UltraTextEditor txtVisitorNr;
        private UltraTextEditor txtVisitorNrAddition;
        private UltraLabel lblVisitorNr;
        private UltraLabel lblVisitorNrAddition;
        private UltraTextEditor txtVisitorCity;
        private UltraLabel lblVisitorProvince;
        private UltraTextEditor txtVisitorProvince;
        private UrlEditorUserControl txtGeneralWebsite;
        private UrlEditorUserControl txtContactEmail;
        private UrlEditorUserControl txtGeneralEmail;
        private UltraPanel ViewComponentBase_Fill_Panel;
        private UltraToolbarsManager ultraToolbarsManager;
        private UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Bottom;
        private HelpProvider helpProvider1;
        private ImageList imageList;
        private UltraButton btnAddLogo;
        private UltraToolTipManager ultraToolTipManager;
        private UltraButton btnDeleteLogo;
        private UltraLabel lblChamberOfCommerceNumber;
        private UltraTextEditor txtChamberOfCommerceNumber;
        private UltraLabel lblSignature;
        private UltraLabel lblRegistrationNumber;
        private UltraLabel lblExamNumber;
        private UltraTextEditor txtRegistrationNumber;
        private UltraTextEditor txtExamNumber;
        private UltraPictureBox picSignature;
        private UltraButton btnAddSignature;
        private UltraButton btnDeleteSignature;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectConsultantUserControl));
            var appearance1 = new Infragistics.Win.Appearance();
            var appearance2 = new Infragistics.Win.Appearance();
            var appearance3 = new Infragistics.Win.Appearance();
            var appearance4 = new Infragistics.Win.Appearance();
            var ultraToolbar1 = new UltraToolbar("Importeer / Exporteer");
            var buttonTool1 = new ButtonTool("Import");
            var buttonTool2 = new ButtonTool("Export");
            var buttonTool3 = new ButtonTool("Import");
            var buttonTool4 = new ButtonTool("Export");
            ViewComponentBase_Fill_Panel = new UltraPanel();
            egbGeneral = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel1 = new UltraExpandableGroupBoxPanel();
            tblGeneral = new TableLayoutPanel();
            lblGeneralLogo = new UltraLabel();
            lblGeneralCompany = new UltraLabel();
            lblGeneralPhone = new UltraLabel();
            lblGeneralFax = new UltraLabel();
            lblGeneralEmail = new UltraLabel();
            lblGeneralWebsite = new UltraLabel();
            txtGeneralCompany = new UltraTextEditor();
            txtGeneralPhone = new UltraTextEditor();
            txtGeneralFax = new UltraTextEditor();
            picGeneralLogo = new UltraPictureBox();
            txtGeneralWebsite = new UrlEditorUserControl();
            txtGeneralEmail = new UrlEditorUserControl();
            btnDeleteLogo = new UltraButton();
            imageList = new ImageList(components);
            btnAddLogo = new UltraButton();
            lblChamberOfCommerceNumber = new UltraLabel();
            txtChamberOfCommerceNumber = new UltraTextEditor();
            egbVisitorAddress = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel2 = new UltraExpandableGroupBoxPanel();
            tblVisitorAddress = new TableLayoutPanel();
            lblVisitorStreet = new UltraLabel();
            lblVisitorPostalCodeCity = new UltraLabel();
            lblVisitorCountry = new UltraLabel();
            txtVisitorStreet = new UltraTextEditor();
            txtVisitorPostalCode = new UltraTextEditor();
            txtVisitorCountry = new UltraTextEditor();
            txtVisitorNr = new UltraTextEditor();
            txtVisitorNrAddition = new UltraTextEditor();
            lblVisitorNr = new UltraLabel();
            lblVisitorNrAddition = new UltraLabel();
            txtVisitorCity = new UltraTextEditor();
            lblVisitorProvince = new UltraLabel();
            txtVisitorProvince = new UltraTextEditor();
            egbPostalAddress = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel3 = new UltraExpandableGroupBoxPanel();
            tblPostalAddress = new TableLayoutPanel();
            lblPostalStreet = new UltraLabel();
            lblPostalPostalCodeCity = new UltraLabel();
            lblPostalCountry = new UltraLabel();
            txtPostalStreet = new UltraTextEditor();
            txtPostalPostalCode = new UltraTextEditor();
            txtPostalCountry = new UltraTextEditor();
            txtPostalNr = new UltraTextEditor();
            txtPostalNrAddition = new UltraTextEditor();
            lblPostalNr = new UltraLabel();
            lblPostalNrAddition = new UltraLabel();
            txtPostalCity = new UltraTextEditor();
            lblPostalProvince = new UltraLabel();
            txtPostalProvince = new UltraTextEditor();
            egbContact = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel4 = new UltraExpandableGroupBoxPanel();
            tblContact = new TableLayoutPanel();
            btnAddSignature = new UltraButton();
            lblSignature = new UltraLabel();
            lblContactName = new UltraLabel();
            lblContactDepartment = new UltraLabel();
            lblContactMobile = new UltraLabel();
            txtContactName = new UltraTextEditor();
            txtContactDepartment = new UltraTextEditor();
            txtContactMobile = new UltraTextEditor();
            lblContactPhone = new UltraLabel();
            txtContactPhone = new UltraTextEditor();
            lblContactFax = new UltraLabel();
            lblContactEmail = new UltraLabel();
            txtContactFax = new UltraTextEditor();
            txtContactEmail = new UrlEditorUserControl();
            lblRegistrationNumber = new UltraLabel();
            lblExamNumber = new UltraLabel();
            txtRegistrationNumber = new UltraTextEditor();
            txtExamNumber = new UltraTextEditor();
            picSignature = new UltraPictureBox();
            btnDeleteSignature = new UltraButton();
            ultraFlowLayoutManager1 = new UltraFlowLayoutManager(components);
            _ViewComponentBase_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            ultraToolbarsManager = new UltraToolbarsManager(components);
            _ViewComponentBase_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            _ViewComponentBase_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            _ViewComponentBase_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            helpProvider1 = new HelpProvider();
            ultraToolTipManager = new UltraToolTipManager(components);
            ViewComponentBase_Fill_Panel.ClientArea.SuspendLayout();
            ViewComponentBase_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)egbGeneral).BeginInit();
            egbGeneral.SuspendLayout();
            ultraExpandableGroupBoxPanel1.SuspendLayout();
            tblGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtGeneralCompany).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtGeneralPhone).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtGeneralFax).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtChamberOfCommerceNumber).BeginInit();
            ((System.ComponentModel.ISupportInitialize)egbVisitorAddress).BeginInit();
            egbVisitorAddress.SuspendLayout();
            ultraExpandableGroupBoxPanel2.SuspendLayout();
            tblVisitorAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtVisitorStreet).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtVisitorPostalCode).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtVisitorCountry).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtVisitorNr).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtVisitorNrAddition).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtVisitorCity).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtVisitorProvince).BeginInit();
            ((System.ComponentModel.ISupportInitialize)egbPostalAddress).BeginInit();
            egbPostalAddress.SuspendLayout();
            ultraExpandableGroupBoxPanel3.SuspendLayout();
            tblPostalAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtPostalStreet).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPostalPostalCode).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPostalCountry).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPostalNr).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPostalNrAddition).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPostalCity).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPostalProvince).BeginInit();
            ((System.ComponentModel.ISupportInitialize)egbContact).BeginInit();
            egbContact.SuspendLayout();
            ultraExpandableGroupBoxPanel4.SuspendLayout();
            tblContact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtContactName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtContactDepartment).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtContactMobile).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtContactPhone).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtContactFax).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtRegistrationNumber).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtExamNumber).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraFlowLayoutManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraToolbarsManager).BeginInit();
            SuspendLayout();
            // 
            // ViewComponentBase_Fill_Panel
            // 
            ViewComponentBase_Fill_Panel.AutoScroll = true;
            ViewComponentBase_Fill_Panel.ClientArea.Controls.Add(egbGeneral);
            ViewComponentBase_Fill_Panel.ClientArea.Controls.Add(egbVisitorAddress);
            ViewComponentBase_Fill_Panel.ClientArea.Controls.Add(egbPostalAddress);
            ViewComponentBase_Fill_Panel.ClientArea.Controls.Add(egbContact);
            helpProvider1.SetShowHelp(ViewComponentBase_Fill_Panel.ClientArea, (bool)resources.GetObject("ViewComponentBase_Fill_Panel.ClientArea.ShowHelp"));
            ViewComponentBase_Fill_Panel.Cursor = Cursors.Default;
            resources.ApplyResources(ViewComponentBase_Fill_Panel, "ViewComponentBase_Fill_Panel");
            ViewComponentBase_Fill_Panel.Name = "ViewComponentBase_Fill_Panel";
            helpProvider1.SetShowHelp(ViewComponentBase_Fill_Panel, (bool)resources.GetObject("ViewComponentBase_Fill_Panel.ShowHelp"));
            // 
            // egbGeneral
            // 
            egbGeneral.Controls.Add(ultraExpandableGroupBoxPanel1);
            egbGeneral.ExpandedSize = new System.Drawing.Size(579, 275);
            egbGeneral.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbGeneral, "egbGeneral");
            egbGeneral.Name = "egbGeneral";
            egbGeneral.ShowFocus = false;
            helpProvider1.SetShowHelp(egbGeneral, (bool)resources.GetObject("egbGeneral.ShowHelp"));
            egbGeneral.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            ultraExpandableGroupBoxPanel1.Controls.Add(tblGeneral);
            ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel1, (bool)resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"));
            // 
            // tblGeneral
            // 
            resources.ApplyResources(tblGeneral, "tblGeneral");
            tblGeneral.BackColor = System.Drawing.Color.Transparent;
            tblGeneral.Controls.Add(lblGeneralLogo, 0, 6);
            tblGeneral.Controls.Add(lblGeneralCompany, 0, 0);
            tblGeneral.Controls.Add(lblGeneralPhone, 0, 1);
            tblGeneral.Controls.Add(lblGeneralFax, 0, 2);
            tblGeneral.Controls.Add(lblGeneralEmail, 0, 4);
            tblGeneral.Controls.Add(lblGeneralWebsite, 0, 5);
            tblGeneral.Controls.Add(txtGeneralCompany, 1, 0);
            tblGeneral.Controls.Add(txtGeneralPhone, 1, 1);
            tblGeneral.Controls.Add(txtGeneralFax, 1, 2);
            tblGeneral.Controls.Add(picGeneralLogo, 1, 6);
            tblGeneral.Controls.Add(txtGeneralWebsite, 1, 5);
            tblGeneral.Controls.Add(txtGeneralEmail, 1, 4);
            tblGeneral.Controls.Add(btnDeleteLogo, 2, 7);
            tblGeneral.Controls.Add(btnAddLogo, 2, 6);
            tblGeneral.Controls.Add(lblChamberOfCommerceNumber, 0, 3);
            tblGeneral.Controls.Add(txtChamberOfCommerceNumber, 1, 3);
            tblGeneral.Name = "tblGeneral";
            helpProvider1.SetShowHelp(tblGeneral, (bool)resources.GetObject("tblGeneral.ShowHelp"));
            // 
            // lblGeneralLogo
            // 
            resources.ApplyResources(lblGeneralLogo, "lblGeneralLogo");
            lblGeneralLogo.Name = "lblGeneralLogo";
            helpProvider1.SetShowHelp(lblGeneralLogo, (bool)resources.GetObject("lblGeneralLogo.ShowHelp"));
            // 
            // lblGeneralCompany
            // 
            resources.ApplyResources(lblGeneralCompany, "lblGeneralCompany");
            lblGeneralCompany.Name = "lblGeneralCompany";
            helpProvider1.SetShowHelp(lblGeneralCompany, (bool)resources.GetObject("lblGeneralCompany.ShowHelp"));
            // 
            // lblGeneralPhone
            // 
            resources.ApplyResources(lblGeneralPhone, "lblGeneralPhone");
            lblGeneralPhone.Name = "lblGeneralPhone";
            helpProvider1.SetShowHelp(lblGeneralPhone, (bool)resources.GetObject("lblGeneralPhone.ShowHelp"));
            // 
            // lblGeneralFax
            // 
            resources.ApplyResources(lblGeneralFax, "lblGeneralFax");
            lblGeneralFax.Name = "lblGeneralFax";
            helpProvider1.SetShowHelp(lblGeneralFax, (bool)resources.GetObject("lblGeneralFax.ShowHelp"));
            // 
            // lblGeneralEmail
            // 
            resources.ApplyResources(lblGeneralEmail, "lblGeneralEmail");
            lblGeneralEmail.Name = "lblGeneralEmail";
            helpProvider1.SetShowHelp(lblGeneralEmail, (bool)resources.GetObject("lblGeneralEmail.ShowHelp"));
            // 
            // lblGeneralWebsite
            // 
            resources.ApplyResources(lblGeneralWebsite, "lblGeneralWebsite");
            lblGeneralWebsite.Name = "lblGeneralWebsite";
            helpProvider1.SetShowHelp(lblGeneralWebsite, (bool)resources.GetObject("lblGeneralWebsite.ShowHelp"));
            // 
            // txtGeneralCompany
            // 
            tblGeneral.SetColumnSpan(txtGeneralCompany, 2);
            helpProvider1.SetHelpKeyword(txtGeneralCompany, resources.GetString("txtGeneralCompany.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtGeneralCompany, (HelpNavigator)resources.GetObject("txtGeneralCompany.HelpNavigator"));
            resources.ApplyResources(txtGeneralCompany, "txtGeneralCompany");
            txtGeneralCompany.Name = "txtGeneralCompany";
            helpProvider1.SetShowHelp(txtGeneralCompany, (bool)resources.GetObject("txtGeneralCompany.ShowHelp"));
            // 
            // txtGeneralPhone
            // 
            tblGeneral.SetColumnSpan(txtGeneralPhone, 2);
            helpProvider1.SetHelpKeyword(txtGeneralPhone, resources.GetString("txtGeneralPhone.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtGeneralPhone, (HelpNavigator)resources.GetObject("txtGeneralPhone.HelpNavigator"));
            resources.ApplyResources(txtGeneralPhone, "txtGeneralPhone");
            txtGeneralPhone.Name = "txtGeneralPhone";
            helpProvider1.SetShowHelp(txtGeneralPhone, (bool)resources.GetObject("txtGeneralPhone.ShowHelp"));
            // 
            // txtGeneralFax
            // 
            tblGeneral.SetColumnSpan(txtGeneralFax, 2);
            helpProvider1.SetHelpKeyword(txtGeneralFax, resources.GetString("txtGeneralFax.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtGeneralFax, (HelpNavigator)resources.GetObject("txtGeneralFax.HelpNavigator"));
            resources.ApplyResources(txtGeneralFax, "txtGeneralFax");
            txtGeneralFax.Name = "txtGeneralFax";
            helpProvider1.SetShowHelp(txtGeneralFax, (bool)resources.GetObject("txtGeneralFax.ShowHelp"));
            // 
            // picGeneralLogo
            // 
            picGeneralLogo.AllowDrop = true;
            picGeneralLogo.BorderShadowColor = System.Drawing.Color.Empty;
            picGeneralLogo.BorderStyle = UIElementBorderStyle.Inset;
            picGeneralLogo.Image = resources.GetObject("picGeneralLogo.Image");
            resources.ApplyResources(picGeneralLogo, "picGeneralLogo");
            picGeneralLogo.Name = "picGeneralLogo";
            tblGeneral.SetRowSpan(picGeneralLogo, 2);
            helpProvider1.SetShowHelp(picGeneralLogo, (bool)resources.GetObject("picGeneralLogo.ShowHelp"));
            picGeneralLogo.DragDrop += ImageDragDrop;
            picGeneralLogo.DragEnter += ImageDragEnter;
            // 
            // txtGeneralWebsite
            // 
            tblGeneral.SetColumnSpan(txtGeneralWebsite, 2);
            helpProvider1.SetHelpKeyword(txtGeneralWebsite, resources.GetString("txtGeneralWebsite.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtGeneralWebsite, (HelpNavigator)resources.GetObject("txtGeneralWebsite.HelpNavigator"));
            resources.ApplyResources(txtGeneralWebsite, "txtGeneralWebsite");
            txtGeneralWebsite.Name = "txtGeneralWebsite";
            helpProvider1.SetShowHelp(txtGeneralWebsite, (bool)resources.GetObject("txtGeneralWebsite.ShowHelp"));
            // 
            // txtGeneralEmail
            // 
            tblGeneral.SetColumnSpan(txtGeneralEmail, 2);
            helpProvider1.SetHelpKeyword(txtGeneralEmail, resources.GetString("txtGeneralEmail.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtGeneralEmail, (HelpNavigator)resources.GetObject("txtGeneralEmail.HelpNavigator"));
            txtGeneralEmail.IsEmailUrl = true;
            resources.ApplyResources(txtGeneralEmail, "txtGeneralEmail");
            txtGeneralEmail.Name = "txtGeneralEmail";
            helpProvider1.SetShowHelp(txtGeneralEmail, (bool)resources.GetObject("txtGeneralEmail.ShowHelp"));
            // 
            // btnDeleteLogo
            // 
            appearance1.Image = "Delete.ico";
            btnDeleteLogo.Appearance = appearance1;
            helpProvider1.SetHelpKeyword(btnDeleteLogo, resources.GetString("btnDeleteLogo.HelpKeyword"));
            helpProvider1.SetHelpNavigator(btnDeleteLogo, (HelpNavigator)resources.GetObject("btnDeleteLogo.HelpNavigator"));
            btnDeleteLogo.ImageList = imageList;
            resources.ApplyResources(btnDeleteLogo, "btnDeleteLogo");
            btnDeleteLogo.Name = "btnDeleteLogo";
            helpProvider1.SetShowHelp(btnDeleteLogo, (bool)resources.GetObject("btnDeleteLogo.ShowHelp"));
            btnDeleteLogo.Click += BtnGeneralRemoveImageClick;
            // 
            // imageList
            // 
            imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
            imageList.TransparentColor = System.Drawing.Color.Transparent;
            imageList.Images.SetKeyName(0, "Delete.ico");
            imageList.Images.SetKeyName(1, "New.ico");
            // 
            // btnAddLogo
            // 
            appearance2.Image = "New.ico";
            btnAddLogo.Appearance = appearance2;
            resources.ApplyResources(btnAddLogo, "btnAddLogo");
            helpProvider1.SetHelpKeyword(btnAddLogo, resources.GetString("btnAddLogo.HelpKeyword"));
            helpProvider1.SetHelpNavigator(btnAddLogo, (HelpNavigator)resources.GetObject("btnAddLogo.HelpNavigator"));
            btnAddLogo.ImageList = imageList;
            btnAddLogo.Name = "btnAddLogo";
            helpProvider1.SetShowHelp(btnAddLogo, (bool)resources.GetObject("btnAddLogo.ShowHelp"));
            btnAddLogo.Click += BtnGeneralImportImageClick;
            // 
            // lblChamberOfCommerceNumber
            // 
            resources.ApplyResources(lblChamberOfCommerceNumber, "lblChamberOfCommerceNumber");
            lblChamberOfCommerceNumber.Name = "lblChamberOfCommerceNumber";
            helpProvider1.SetShowHelp(lblChamberOfCommerceNumber, (bool)resources.GetObject("lblChamberOfCommerceNumber.ShowHelp"));
            // 
            // txtChamberOfCommerceNumber
            // 
            helpProvider1.SetHelpKeyword(txtChamberOfCommerceNumber, resources.GetString("txtChamberOfCommerceNumber.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtChamberOfCommerceNumber, (HelpNavigator)resources.GetObject("txtChamberOfCommerceNumber.HelpNavigator"));
            resources.ApplyResources(txtChamberOfCommerceNumber, "txtChamberOfCommerceNumber");
            txtChamberOfCommerceNumber.MaxLength = 255;
            txtChamberOfCommerceNumber.Name = "txtChamberOfCommerceNumber";
            helpProvider1.SetShowHelp(txtChamberOfCommerceNumber, (bool)resources.GetObject("txtChamberOfCommerceNumber.ShowHelp"));
            txtChamberOfCommerceNumber.KeyPress += DigitsAndPointsKeyPress;
            // 
            // egbVisitorAddress
            // 
            egbVisitorAddress.Controls.Add(ultraExpandableGroupBoxPanel2);
            egbVisitorAddress.ExpandedSize = new System.Drawing.Size(579, 135);
            egbVisitorAddress.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbVisitorAddress, "egbVisitorAddress");
            egbVisitorAddress.Name = "egbVisitorAddress";
            egbVisitorAddress.ShowFocus = false;
            helpProvider1.SetShowHelp(egbVisitorAddress, (bool)resources.GetObject("egbVisitorAddress.ShowHelp"));
            egbVisitorAddress.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            ultraExpandableGroupBoxPanel2.Controls.Add(tblVisitorAddress);
            ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel2, (bool)resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"));
            // 
            // tblVisitorAddress
            // 
            resources.ApplyResources(tblVisitorAddress, "tblVisitorAddress");
            tblVisitorAddress.BackColor = System.Drawing.Color.Transparent;
            tblVisitorAddress.Controls.Add(lblVisitorStreet, 0, 0);
            tblVisitorAddress.Controls.Add(lblVisitorPostalCodeCity, 0, 1);
            tblVisitorAddress.Controls.Add(lblVisitorCountry, 0, 3);
            tblVisitorAddress.Controls.Add(txtVisitorStreet, 1, 0);
            tblVisitorAddress.Controls.Add(txtVisitorPostalCode, 1, 1);
            tblVisitorAddress.Controls.Add(txtVisitorCountry, 1, 3);
            tblVisitorAddress.Controls.Add(txtVisitorNr, 4, 0);
            tblVisitorAddress.Controls.Add(txtVisitorNrAddition, 6, 0);
            tblVisitorAddress.Controls.Add(lblVisitorNr, 3, 0);
            tblVisitorAddress.Controls.Add(lblVisitorNrAddition, 5, 0);
            tblVisitorAddress.Controls.Add(txtVisitorCity, 2, 1);
            tblVisitorAddress.Controls.Add(lblVisitorProvince, 0, 2);
            tblVisitorAddress.Controls.Add(txtVisitorProvince, 1, 2);
            tblVisitorAddress.Name = "tblVisitorAddress";
            helpProvider1.SetShowHelp(tblVisitorAddress, (bool)resources.GetObject("tblVisitorAddress.ShowHelp"));
            // 
            // lblVisitorStreet
            // 
            resources.ApplyResources(lblVisitorStreet, "lblVisitorStreet");
            lblVisitorStreet.Name = "lblVisitorStreet";
            helpProvider1.SetShowHelp(lblVisitorStreet, (bool)resources.GetObject("lblVisitorStreet.ShowHelp"));
            // 
            // lblVisitorPostalCodeCity
            // 
            resources.ApplyResources(lblVisitorPostalCodeCity, "lblVisitorPostalCodeCity");
            lblVisitorPostalCodeCity.Name = "lblVisitorPostalCodeCity";
            helpProvider1.SetShowHelp(lblVisitorPostalCodeCity, (bool)resources.GetObject("lblVisitorPostalCodeCity.ShowHelp"));
            // 
            // lblVisitorCountry
            // 
            resources.ApplyResources(lblVisitorCountry, "lblVisitorCountry");
            lblVisitorCountry.Name = "lblVisitorCountry";
            helpProvider1.SetShowHelp(lblVisitorCountry, (bool)resources.GetObject("lblVisitorCountry.ShowHelp"));
            // 
            // txtVisitorStreet
            // 
            tblVisitorAddress.SetColumnSpan(txtVisitorStreet, 2);
            helpProvider1.SetHelpKeyword(txtVisitorStreet, resources.GetString("txtVisitorStreet.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtVisitorStreet, (HelpNavigator)resources.GetObject("txtVisitorStreet.HelpNavigator"));
            resources.ApplyResources(txtVisitorStreet, "txtVisitorStreet");
            txtVisitorStreet.Name = "txtVisitorStreet";
            helpProvider1.SetShowHelp(txtVisitorStreet, (bool)resources.GetObject("txtVisitorStreet.ShowHelp"));
            // 
            // txtVisitorPostalCode
            // 
            helpProvider1.SetHelpKeyword(txtVisitorPostalCode, resources.GetString("txtVisitorPostalCode.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtVisitorPostalCode, (HelpNavigator)resources.GetObject("txtVisitorPostalCode.HelpNavigator"));
            resources.ApplyResources(txtVisitorPostalCode, "txtVisitorPostalCode");
            txtVisitorPostalCode.Name = "txtVisitorPostalCode";
            helpProvider1.SetShowHelp(txtVisitorPostalCode, (bool)resources.GetObject("txtVisitorPostalCode.ShowHelp"));
            // 
            // txtVisitorCountry
            // 
            tblVisitorAddress.SetColumnSpan(txtVisitorCountry, 2);
            helpProvider1.SetHelpKeyword(txtVisitorCountry, resources.GetString("txtVisitorCountry.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtVisitorCountry, (HelpNavigator)resources.GetObject("txtVisitorCountry.HelpNavigator"));
            resources.ApplyResources(txtVisitorCountry, "txtVisitorCountry");
            txtVisitorCountry.Name = "txtVisitorCountry";
            helpProvider1.SetShowHelp(txtVisitorCountry, (bool)resources.GetObject("txtVisitorCountry.ShowHelp"));
            // 
            // txtVisitorNr
            // 
            helpProvider1.SetHelpKeyword(txtVisitorNr, resources.GetString("txtVisitorNr.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtVisitorNr, (HelpNavigator)resources.GetObject("txtVisitorNr.HelpNavigator"));
            resources.ApplyResources(txtVisitorNr, "txtVisitorNr");
            txtVisitorNr.Name = "txtVisitorNr";
            helpProvider1.SetShowHelp(txtVisitorNr, (bool)resources.GetObject("txtVisitorNr.ShowHelp"));
            // 
            // txtVisitorNrAddition
            // 
            helpProvider1.SetHelpKeyword(txtVisitorNrAddition, resources.GetString("txtVisitorNrAddition.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtVisitorNrAddition, (HelpNavigator)resources.GetObject("txtVisitorNrAddition.HelpNavigator"));
            resources.ApplyResources(txtVisitorNrAddition, "txtVisitorNrAddition");
            txtVisitorNrAddition.Name = "txtVisitorNrAddition";
            helpProvider1.SetShowHelp(txtVisitorNrAddition, (bool)resources.GetObject("txtVisitorNrAddition.ShowHelp"));
            // 
            // lblVisitorNr
            // 
            resources.ApplyResources(lblVisitorNr, "lblVisitorNr");
            lblVisitorNr.Name = "lblVisitorNr";
            helpProvider1.SetShowHelp(lblVisitorNr, (bool)resources.GetObject("lblVisitorNr.ShowHelp"));
            // 
            // lblVisitorNrAddition
            // 
            resources.ApplyResources(lblVisitorNrAddition, "lblVisitorNrAddition");
            lblVisitorNrAddition.Name = "lblVisitorNrAddition";
            helpProvider1.SetShowHelp(lblVisitorNrAddition, (bool)resources.GetObject("lblVisitorNrAddition.ShowHelp"));
            // 
            // txtVisitorCity
            // 
            tblVisitorAddress.SetColumnSpan(txtVisitorCity, 5);
            helpProvider1.SetHelpKeyword(txtVisitorCity, resources.GetString("txtVisitorCity.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtVisitorCity, (HelpNavigator)resources.GetObject("txtVisitorCity.HelpNavigator"));
            resources.ApplyResources(txtVisitorCity, "txtVisitorCity");
            txtVisitorCity.Name = "txtVisitorCity";
            helpProvider1.SetShowHelp(txtVisitorCity, (bool)resources.GetObject("txtVisitorCity.ShowHelp"));
            // 
            // lblVisitorProvince
            // 
            resources.ApplyResources(lblVisitorProvince, "lblVisitorProvince");
            lblVisitorProvince.Name = "lblVisitorProvince";
            helpProvider1.SetShowHelp(lblVisitorProvince, (bool)resources.GetObject("lblVisitorProvince.ShowHelp"));
            // 
            // txtVisitorProvince
            // 
            tblVisitorAddress.SetColumnSpan(txtVisitorProvince, 2);
            helpProvider1.SetHelpKeyword(txtVisitorProvince, resources.GetString("txtVisitorProvince.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtVisitorProvince, (HelpNavigator)resources.GetObject("txtVisitorProvince.HelpNavigator"));
            resources.ApplyResources(txtVisitorProvince, "txtVisitorProvince");
            txtVisitorProvince.Name = "txtVisitorProvince";
            helpProvider1.SetShowHelp(txtVisitorProvince, (bool)resources.GetObject("txtVisitorProvince.ShowHelp"));
            // 
            // egbPostalAddress
            // 
            egbPostalAddress.Controls.Add(ultraExpandableGroupBoxPanel3);
            egbPostalAddress.ExpandedSize = new System.Drawing.Size(579, 135);
            egbPostalAddress.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbPostalAddress, "egbPostalAddress");
            egbPostalAddress.Name = "egbPostalAddress";
            egbPostalAddress.ShowFocus = false;
            helpProvider1.SetShowHelp(egbPostalAddress, (bool)resources.GetObject("egbPostalAddress.ShowHelp"));
            egbPostalAddress.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            ultraExpandableGroupBoxPanel3.Controls.Add(tblPostalAddress);
            ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel3, (bool)resources.GetObject("ultraExpandableGroupBoxPanel3.ShowHelp"));
            // 
            // tblPostalAddress
            // 
            resources.ApplyResources(tblPostalAddress, "tblPostalAddress");
            tblPostalAddress.BackColor = System.Drawing.Color.Transparent;
            tblPostalAddress.Controls.Add(lblPostalStreet, 0, 0);
            tblPostalAddress.Controls.Add(lblPostalPostalCodeCity, 0, 1);
            tblPostalAddress.Controls.Add(lblPostalCountry, 0, 3);
            tblPostalAddress.Controls.Add(txtPostalStreet, 1, 0);
            tblPostalAddress.Controls.Add(txtPostalPostalCode, 1, 1);
            tblPostalAddress.Controls.Add(txtPostalCountry, 1, 3);
            tblPostalAddress.Controls.Add(txtPostalNr, 4, 0);
            tblPostalAddress.Controls.Add(txtPostalNrAddition, 6, 0);
            tblPostalAddress.Controls.Add(lblPostalNr, 3, 0);
            tblPostalAddress.Controls.Add(lblPostalNrAddition, 5, 0);
            tblPostalAddress.Controls.Add(txtPostalCity, 2, 1);
            tblPostalAddress.Controls.Add(lblPostalProvince, 0, 2);
            tblPostalAddress.Controls.Add(txtPostalProvince, 1, 2);
            tblPostalAddress.Name = "tblPostalAddress";
            helpProvider1.SetShowHelp(tblPostalAddress, (bool)resources.GetObject("tblPostalAddress.ShowHelp"));
            // 
            // lblPostalStreet
            // 
            resources.ApplyResources(lblPostalStreet, "lblPostalStreet");
            lblPostalStreet.Name = "lblPostalStreet";
            helpProvider1.SetShowHelp(lblPostalStreet, (bool)resources.GetObject("lblPostalStreet.ShowHelp"));
            // 
            // lblPostalPostalCodeCity
            // 
            resources.ApplyResources(lblPostalPostalCodeCity, "lblPostalPostalCodeCity");
            lblPostalPostalCodeCity.Name = "lblPostalPostalCodeCity";
            helpProvider1.SetShowHelp(lblPostalPostalCodeCity, (bool)resources.GetObject("lblPostalPostalCodeCity.ShowHelp"));
            // 
            // lblPostalCountry
            // 
            resources.ApplyResources(lblPostalCountry, "lblPostalCountry");
            lblPostalCountry.Name = "lblPostalCountry";
            helpProvider1.SetShowHelp(lblPostalCountry, (bool)resources.GetObject("lblPostalCountry.ShowHelp"));
            // 
            // txtPostalStreet
            // 
            tblPostalAddress.SetColumnSpan(txtPostalStreet, 2);
            helpProvider1.SetHelpKeyword(txtPostalStreet, resources.GetString("txtPostalStreet.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtPostalStreet, (HelpNavigator)resources.GetObject("txtPostalStreet.HelpNavigator"));
            resources.ApplyResources(txtPostalStreet, "txtPostalStreet");
            txtPostalStreet.Name = "txtPostalStreet";
            helpProvider1.SetShowHelp(txtPostalStreet, (bool)resources.GetObject("txtPostalStreet.ShowHelp"));
            // 
            // txtPostalPostalCode
            // 
            helpProvider1.SetHelpKeyword(txtPostalPostalCode, resources.GetString("txtPostalPostalCode.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtPostalPostalCode, (HelpNavigator)resources.GetObject("txtPostalPostalCode.HelpNavigator"));
            resources.ApplyResources(txtPostalPostalCode, "txtPostalPostalCode");
            txtPostalPostalCode.Name = "txtPostalPostalCode";
            helpProvider1.SetShowHelp(txtPostalPostalCode, (bool)resources.GetObject("txtPostalPostalCode.ShowHelp"));
            // 
            // txtPostalCountry
            // 
            tblPostalAddress.SetColumnSpan(txtPostalCountry, 2);
            helpProvider1.SetHelpKeyword(txtPostalCountry, resources.GetString("txtPostalCountry.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtPostalCountry, (HelpNavigator)resources.GetObject("txtPostalCountry.HelpNavigator"));
            resources.ApplyResources(txtPostalCountry, "txtPostalCountry");
            txtPostalCountry.Name = "txtPostalCountry";
            helpProvider1.SetShowHelp(txtPostalCountry, (bool)resources.GetObject("txtPostalCountry.ShowHelp"));
            // 
            // txtPostalNr
            // 
            helpProvider1.SetHelpKeyword(txtPostalNr, resources.GetString("txtPostalNr.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtPostalNr, (HelpNavigator)resources.GetObject("txtPostalNr.HelpNavigator"));
            resources.ApplyResources(txtPostalNr, "txtPostalNr");
            txtPostalNr.Name = "txtPostalNr";
            helpProvider1.SetShowHelp(txtPostalNr, (bool)resources.GetObject("txtPostalNr.ShowHelp"));
            // 
            // txtPostalNrAddition
            // 
            helpProvider1.SetHelpKeyword(txtPostalNrAddition, resources.GetString("txtPostalNrAddition.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtPostalNrAddition, (HelpNavigator)resources.GetObject("txtPostalNrAddition.HelpNavigator"));
            resources.ApplyResources(txtPostalNrAddition, "txtPostalNrAddition");
            txtPostalNrAddition.Name = "txtPostalNrAddition";
            helpProvider1.SetShowHelp(txtPostalNrAddition, (bool)resources.GetObject("txtPostalNrAddition.ShowHelp"));
            // 
            // lblPostalNr
            // 
            resources.ApplyResources(lblPostalNr, "lblPostalNr");
            lblPostalNr.Name = "lblPostalNr";
            helpProvider1.SetShowHelp(lblPostalNr, (bool)resources.GetObject("lblPostalNr.ShowHelp"));
            // 
            // lblPostalNrAddition
            // 
            resources.ApplyResources(lblPostalNrAddition, "lblPostalNrAddition");
            lblPostalNrAddition.Name = "lblPostalNrAddition";
            helpProvider1.SetShowHelp(lblPostalNrAddition, (bool)resources.GetObject("lblPostalNrAddition.ShowHelp"));
            // 
            // txtPostalCity
            // 
            tblPostalAddress.SetColumnSpan(txtPostalCity, 5);
            helpProvider1.SetHelpKeyword(txtPostalCity, resources.GetString("txtPostalCity.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtPostalCity, (HelpNavigator)resources.GetObject("txtPostalCity.HelpNavigator"));
            resources.ApplyResources(txtPostalCity, "txtPostalCity");
            txtPostalCity.Name = "txtPostalCity";
            helpProvider1.SetShowHelp(txtPostalCity, (bool)resources.GetObject("txtPostalCity.ShowHelp"));
            // 
            // lblPostalProvince
            // 
            resources.ApplyResources(lblPostalProvince, "lblPostalProvince");
            lblPostalProvince.Name = "lblPostalProvince";
            helpProvider1.SetShowHelp(lblPostalProvince, (bool)resources.GetObject("lblPostalProvince.ShowHelp"));
            // 
            // txtPostalProvince
            // 
            tblPostalAddress.SetColumnSpan(txtPostalProvince, 2);
            helpProvider1.SetHelpKeyword(txtPostalProvince, resources.GetString("txtPostalProvince.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtPostalProvince, (HelpNavigator)resources.GetObject("txtPostalProvince.HelpNavigator"));
            resources.ApplyResources(txtPostalProvince, "txtPostalProvince");
            txtPostalProvince.Name = "txtPostalProvince";
            helpProvider1.SetShowHelp(txtPostalProvince, (bool)resources.GetObject("txtPostalProvince.ShowHelp"));
            // 
            // egbContact
            // 
            egbContact.Controls.Add(ultraExpandableGroupBoxPanel4);
            egbContact.ExpandedSize = new System.Drawing.Size(579, 371);
            egbContact.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbContact, "egbContact");
            egbContact.Name = "egbContact";
            egbContact.ShowFocus = false;
            helpProvider1.SetShowHelp(egbContact, (bool)resources.GetObject("egbContact.ShowHelp"));
            egbContact.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            ultraExpandableGroupBoxPanel4.Controls.Add(tblContact);
            ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel4, (bool)resources.GetObject("ultraExpandableGroupBoxPanel4.ShowHelp"));
            // 
            // tblContact
            // 
            resources.ApplyResources(tblContact, "tblContact");
            tblContact.BackColor = System.Drawing.Color.Transparent;
            tblContact.Controls.Add(btnAddSignature, 2, 8);
            tblContact.Controls.Add(lblSignature, 0, 8);
            tblContact.Controls.Add(lblContactName, 0, 0);
            tblContact.Controls.Add(lblContactDepartment, 0, 1);
            tblContact.Controls.Add(lblContactMobile, 0, 3);
            tblContact.Controls.Add(txtContactName, 1, 0);
            tblContact.Controls.Add(txtContactDepartment, 1, 1);
            tblContact.Controls.Add(txtContactMobile, 1, 3);
            tblContact.Controls.Add(lblContactPhone, 0, 2);
            tblContact.Controls.Add(txtContactPhone, 1, 2);
            tblContact.Controls.Add(lblContactFax, 0, 4);
            tblContact.Controls.Add(lblContactEmail, 0, 5);
            tblContact.Controls.Add(txtContactFax, 1, 4);
            tblContact.Controls.Add(txtContactEmail, 1, 5);
            tblContact.Controls.Add(lblRegistrationNumber, 0, 6);
            tblContact.Controls.Add(lblExamNumber, 0, 7);
            tblContact.Controls.Add(txtRegistrationNumber, 1, 6);
            tblContact.Controls.Add(txtExamNumber, 1, 7);
            tblContact.Controls.Add(picSignature, 1, 8);
            tblContact.Controls.Add(btnDeleteSignature, 2, 9);
            tblContact.Name = "tblContact";
            helpProvider1.SetShowHelp(tblContact, (bool)resources.GetObject("tblContact.ShowHelp"));
            // 
            // btnAddSignature
            // 
            appearance3.Image = "New.ico";
            btnAddSignature.Appearance = appearance3;
            resources.ApplyResources(btnAddSignature, "btnAddSignature");
            helpProvider1.SetHelpKeyword(btnAddSignature, resources.GetString("btnAddSignature.HelpKeyword"));
            helpProvider1.SetHelpNavigator(btnAddSignature, (HelpNavigator)resources.GetObject("btnAddSignature.HelpNavigator"));
            btnAddSignature.ImageList = imageList;
            btnAddSignature.Name = "btnAddSignature";
            helpProvider1.SetShowHelp(btnAddSignature, (bool)resources.GetObject("btnAddSignature.ShowHelp"));
            btnAddSignature.Click += BtnGeneralImportImageClick;
            // 
            // lblSignature
            // 
            resources.ApplyResources(lblSignature, "lblSignature");
            lblSignature.Name = "lblSignature";
            helpProvider1.SetShowHelp(lblSignature, (bool)resources.GetObject("lblSignature.ShowHelp"));
            // 
            // lblContactName
            // 
            resources.ApplyResources(lblContactName, "lblContactName");
            lblContactName.Name = "lblContactName";
            helpProvider1.SetShowHelp(lblContactName, (bool)resources.GetObject("lblContactName.ShowHelp"));
            // 
            // lblContactDepartment
            // 
            resources.ApplyResources(lblContactDepartment, "lblContactDepartment");
            lblContactDepartment.Name = "lblContactDepartment";
            helpProvider1.SetShowHelp(lblContactDepartment, (bool)resources.GetObject("lblContactDepartment.ShowHelp"));
            // 
            // lblContactMobile
            // 
            resources.ApplyResources(lblContactMobile, "lblContactMobile");
            lblContactMobile.Name = "lblContactMobile";
            helpProvider1.SetShowHelp(lblContactMobile, (bool)resources.GetObject("lblContactMobile.ShowHelp"));
            // 
            // txtContactName
            // 
            tblContact.SetColumnSpan(txtContactName, 2);
            helpProvider1.SetHelpKeyword(txtContactName, resources.GetString("txtContactName.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtContactName, (HelpNavigator)resources.GetObject("txtContactName.HelpNavigator"));
            resources.ApplyResources(txtContactName, "txtContactName");
            txtContactName.Name = "txtContactName";
            helpProvider1.SetShowHelp(txtContactName, (bool)resources.GetObject("txtContactName.ShowHelp"));
            // 
            // txtContactDepartment
            // 
            tblContact.SetColumnSpan(txtContactDepartment, 2);
            helpProvider1.SetHelpKeyword(txtContactDepartment, resources.GetString("txtContactDepartment.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtContactDepartment, (HelpNavigator)resources.GetObject("txtContactDepartment.HelpNavigator"));
            resources.ApplyResources(txtContactDepartment, "txtContactDepartment");
            txtContactDepartment.Name = "txtContactDepartment";
            helpProvider1.SetShowHelp(txtContactDepartment, (bool)resources.GetObject("txtContactDepartment.ShowHelp"));
            // 
            // txtContactMobile
            // 
            tblContact.SetColumnSpan(txtContactMobile, 2);
            helpProvider1.SetHelpKeyword(txtContactMobile, resources.GetString("txtContactMobile.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtContactMobile, (HelpNavigator)resources.GetObject("txtContactMobile.HelpNavigator"));
            resources.ApplyResources(txtContactMobile, "txtContactMobile");
            txtContactMobile.Name = "txtContactMobile";
            helpProvider1.SetShowHelp(txtContactMobile, (bool)resources.GetObject("txtContactMobile.ShowHelp"));
            // 
            // lblContactPhone
            // 
            resources.ApplyResources(lblContactPhone, "lblContactPhone");
            lblContactPhone.Name = "lblContactPhone";
            helpProvider1.SetShowHelp(lblContactPhone, (bool)resources.GetObject("lblContactPhone.ShowHelp"));
            // 
            // txtContactPhone
            // 
            tblContact.SetColumnSpan(txtContactPhone, 2);
            helpProvider1.SetHelpKeyword(txtContactPhone, resources.GetString("txtContactPhone.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtContactPhone, (HelpNavigator)resources.GetObject("txtContactPhone.HelpNavigator"));
            resources.ApplyResources(txtContactPhone, "txtContactPhone");
            txtContactPhone.Name = "txtContactPhone";
            helpProvider1.SetShowHelp(txtContactPhone, (bool)resources.GetObject("txtContactPhone.ShowHelp"));
            // 
            // lblContactFax
            // 
            resources.ApplyResources(lblContactFax, "lblContactFax");
            lblContactFax.Name = "lblContactFax";
            helpProvider1.SetShowHelp(lblContactFax, (bool)resources.GetObject("lblContactFax.ShowHelp"));
            // 
            // lblContactEmail
            // 
            resources.ApplyResources(lblContactEmail, "lblContactEmail");
            lblContactEmail.Name = "lblContactEmail";
            helpProvider1.SetShowHelp(lblContactEmail, (bool)resources.GetObject("lblContactEmail.ShowHelp"));
            // 
            // txtContactFax
            // 
            tblContact.SetColumnSpan(txtContactFax, 2);
            helpProvider1.SetHelpKeyword(txtContactFax, resources.GetString("txtContactFax.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtContactFax, (HelpNavigator)resources.GetObject("txtContactFax.HelpNavigator"));
            resources.ApplyResources(txtContactFax, "txtContactFax");
            txtContactFax.Name = "txtContactFax";
            helpProvider1.SetShowHelp(txtContactFax, (bool)resources.GetObject("txtContactFax.ShowHelp"));
            // 
            // txtContactEmail
            // 
            tblContact.SetColumnSpan(txtContactEmail, 2);
            helpProvider1.SetHelpKeyword(txtContactEmail, resources.GetString("txtContactEmail.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtContactEmail, (HelpNavigator)resources.GetObject("txtContactEmail.HelpNavigator"));
            txtContactEmail.IsEmailUrl = true;
            resources.ApplyResources(txtContactEmail, "txtContactEmail");
            txtContactEmail.Name = "txtContactEmail";
            helpProvider1.SetShowHelp(txtContactEmail, (bool)resources.GetObject("txtContactEmail.ShowHelp"));
            // 
            // lblRegistrationNumber
            // 
            resources.ApplyResources(lblRegistrationNumber, "lblRegistrationNumber");
            lblRegistrationNumber.Name = "lblRegistrationNumber";
            helpProvider1.SetShowHelp(lblRegistrationNumber, (bool)resources.GetObject("lblRegistrationNumber.ShowHelp"));
            // 
            // lblExamNumber
            // 
            resources.ApplyResources(lblExamNumber, "lblExamNumber");
            lblExamNumber.Name = "lblExamNumber";
            helpProvider1.SetShowHelp(lblExamNumber, (bool)resources.GetObject("lblExamNumber.ShowHelp"));
            // 
            // txtRegistrationNumber
            // 
            helpProvider1.SetHelpKeyword(txtRegistrationNumber, resources.GetString("txtRegistrationNumber.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtRegistrationNumber, (HelpNavigator)resources.GetObject("txtRegistrationNumber.HelpNavigator"));
            resources.ApplyResources(txtRegistrationNumber, "txtRegistrationNumber");
            txtRegistrationNumber.MaxLength = 255;
            txtRegistrationNumber.Name = "txtRegistrationNumber";
            helpProvider1.SetShowHelp(txtRegistrationNumber, (bool)resources.GetObject("txtRegistrationNumber.ShowHelp"));
            txtRegistrationNumber.KeyPress += DigitsAndPointsKeyPress;
            // 
            // txtExamNumber
            // 
            helpProvider1.SetHelpKeyword(txtExamNumber, resources.GetString("txtExamNumber.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtExamNumber, (HelpNavigator)resources.GetObject("txtExamNumber.HelpNavigator"));
            resources.ApplyResources(txtExamNumber, "txtExamNumber");
            txtExamNumber.MaxLength = 255;
            txtExamNumber.Name = "txtExamNumber";
            helpProvider1.SetShowHelp(txtExamNumber, (bool)resources.GetObject("txtExamNumber.ShowHelp"));
            txtExamNumber.KeyPress += DigitsAndPointsKeyPress;
            // 
            // picSignature
            // 
            picSignature.AllowDrop = true;
            picSignature.BorderShadowColor = System.Drawing.Color.Empty;
            picSignature.BorderStyle = UIElementBorderStyle.Inset;
            picSignature.Image = resources.GetObject("picSignature.Image");
            resources.ApplyResources(picSignature, "picSignature");
            picSignature.Name = "picSignature";
            tblContact.SetRowSpan(picSignature, 2);
            helpProvider1.SetShowHelp(picSignature, (bool)resources.GetObject("picSignature.ShowHelp"));
            picSignature.DragDrop += ImageDragDrop;
            picSignature.DragEnter += ImageDragEnter;
            // 
            // btnDeleteSignature
            // 
            appearance4.Image = "Delete.ico";
            btnDeleteSignature.Appearance = appearance4;
            helpProvider1.SetHelpKeyword(btnDeleteSignature, resources.GetString("btnDeleteSignature.HelpKeyword"));
            helpProvider1.SetHelpNavigator(btnDeleteSignature, (HelpNavigator)resources.GetObject("btnDeleteSignature.HelpNavigator"));
            btnDeleteSignature.ImageList = imageList;
            resources.ApplyResources(btnDeleteSignature, "btnDeleteSignature");
            btnDeleteSignature.Name = "btnDeleteSignature";
            helpProvider1.SetShowHelp(btnDeleteSignature, (bool)resources.GetObject("btnDeleteSignature.ShowHelp"));
            btnDeleteSignature.Click += BtnGeneralRemoveImageClick;
            // 
            // ultraFlowLayoutManager1
            // 
            ultraFlowLayoutManager1.ContainerControl = ViewComponentBase_Fill_Panel.ClientArea;
            ultraFlowLayoutManager1.HorizontalAlignment = DefaultableFlowLayoutAlignment.Near;
            ultraFlowLayoutManager1.Orientation = System.Windows.Forms.Orientation.Vertical;
            ultraFlowLayoutManager1.VerticalAlignment = DefaultableFlowLayoutAlignment.Near;
            ultraFlowLayoutManager1.WrapItems = false;
            // 
            // _ViewComponentBase_Toolbars_Dock_Area_Left
            // 
            _ViewComponentBase_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            _ViewComponentBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            _ViewComponentBase_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            _ViewComponentBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_ViewComponentBase_Toolbars_Dock_Area_Left, "_ViewComponentBase_Toolbars_Dock_Area_Left");
            _ViewComponentBase_Toolbars_Dock_Area_Left.Name = "_ViewComponentBase_Toolbars_Dock_Area_Left";
            helpProvider1.SetShowHelp(_ViewComponentBase_Toolbars_Dock_Area_Left, (bool)resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Left.ShowHelp"));
            _ViewComponentBase_Toolbars_Dock_Area_Left.ToolbarsManager = ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            ultraToolbarsManager.DesignerFlags = 1;
            ultraToolbarsManager.DockWithinContainer = this;
            ultraToolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[] { buttonTool1, buttonTool2 });
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            ultraToolbarsManager.Toolbars.AddRange(new UltraToolbar[] { ultraToolbar1 });
            resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool3.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            buttonTool3.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            ultraToolbarsManager.Tools.AddRange(new ToolBase[] { buttonTool3, buttonTool4 });
            ultraToolbarsManager.ToolClick += UltraToolbarsManagerToolClick;
            // 
            // _ViewComponentBase_Toolbars_Dock_Area_Right
            // 
            _ViewComponentBase_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            _ViewComponentBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            _ViewComponentBase_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            _ViewComponentBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_ViewComponentBase_Toolbars_Dock_Area_Right, "_ViewComponentBase_Toolbars_Dock_Area_Right");
            _ViewComponentBase_Toolbars_Dock_Area_Right.Name = "_ViewComponentBase_Toolbars_Dock_Area_Right";
            helpProvider1.SetShowHelp(_ViewComponentBase_Toolbars_Dock_Area_Right, (bool)resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Right.ShowHelp"));
            _ViewComponentBase_Toolbars_Dock_Area_Right.ToolbarsManager = ultraToolbarsManager;
            // 
            // _ViewComponentBase_Toolbars_Dock_Area_Top
            // 
            _ViewComponentBase_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            _ViewComponentBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            _ViewComponentBase_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            _ViewComponentBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_ViewComponentBase_Toolbars_Dock_Area_Top, "_ViewComponentBase_Toolbars_Dock_Area_Top");
            _ViewComponentBase_Toolbars_Dock_Area_Top.Name = "_ViewComponentBase_Toolbars_Dock_Area_Top";
            helpProvider1.SetShowHelp(_ViewComponentBase_Toolbars_Dock_Area_Top, (bool)resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Top.ShowHelp"));
            _ViewComponentBase_Toolbars_Dock_Area_Top.ToolbarsManager = ultraToolbarsManager;
            // 
            // _ViewComponentBase_Toolbars_Dock_Area_Bottom
            // 
            _ViewComponentBase_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            _ViewComponentBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            _ViewComponentBase_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            _ViewComponentBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_ViewComponentBase_Toolbars_Dock_Area_Bottom, "_ViewComponentBase_Toolbars_Dock_Area_Bottom");
            _ViewComponentBase_Toolbars_Dock_Area_Bottom.Name = "_ViewComponentBase_Toolbars_Dock_Area_Bottom";
            helpProvider1.SetShowHelp(_ViewComponentBase_Toolbars_Dock_Area_Bottom, (bool)resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Bottom.ShowHelp"));
            _ViewComponentBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = ultraToolbarsManager;
            // 
            // helpProvider1
            // 
            resources.ApplyResources(helpProvider1, "helpProvider1");
            // 
            // ultraToolTipManager
            // 
            ultraToolTipManager.ContainingControl = this;
            // 
            // ProjectConsultantUserControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(ViewComponentBase_Fill_Panel);
            Controls.Add(_ViewComponentBase_Toolbars_Dock_Area_Left);
            Controls.Add(_ViewComponentBase_Toolbars_Dock_Area_Right);
            Controls.Add(_ViewComponentBase_Toolbars_Dock_Area_Bottom);
            Controls.Add(_ViewComponentBase_Toolbars_Dock_Area_Top);
            Name = "ProjectConsultantUserControl";
            helpProvider1.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
            ViewComponentBase_Fill_Panel.ClientArea.ResumeLayout(false);
            ViewComponentBase_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)egbGeneral).EndInit();
            egbGeneral.ResumeLayout(false);
            egbGeneral.PerformLayout();
            ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ultraExpandableGroupBoxPanel1.PerformLayout();
            tblGeneral.ResumeLayout(false);
            tblGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtGeneralCompany).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtGeneralPhone).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtGeneralFax).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtChamberOfCommerceNumber).EndInit();
            ((System.ComponentModel.ISupportInitialize)egbVisitorAddress).EndInit();
            egbVisitorAddress.ResumeLayout(false);
            egbVisitorAddress.PerformLayout();
            ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ultraExpandableGroupBoxPanel2.PerformLayout();
            tblVisitorAddress.ResumeLayout(false);
            tblVisitorAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtVisitorStreet).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtVisitorPostalCode).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtVisitorCountry).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtVisitorNr).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtVisitorNrAddition).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtVisitorCity).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtVisitorProvince).EndInit();
            ((System.ComponentModel.ISupportInitialize)egbPostalAddress).EndInit();
            egbPostalAddress.ResumeLayout(false);
            egbPostalAddress.PerformLayout();
            ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            ultraExpandableGroupBoxPanel3.PerformLayout();
            tblPostalAddress.ResumeLayout(false);
            tblPostalAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtPostalStreet).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPostalPostalCode).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPostalCountry).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPostalNr).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPostalNrAddition).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPostalCity).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPostalProvince).EndInit();
            ((System.ComponentModel.ISupportInitialize)egbContact).EndInit();
            egbContact.ResumeLayout(false);
            egbContact.PerformLayout();
            ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            ultraExpandableGroupBoxPanel4.PerformLayout();
            tblContact.ResumeLayout(false);
            tblContact.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtContactName).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtContactDepartment).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtContactMobile).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtContactPhone).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtContactFax).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtRegistrationNumber).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtExamNumber).EndInit();
            ((System.ComponentModel.ISupportInitialize)ultraFlowLayoutManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)ultraToolbarsManager).EndInit();
            ResumeLayout(false);
        }
    }
}
