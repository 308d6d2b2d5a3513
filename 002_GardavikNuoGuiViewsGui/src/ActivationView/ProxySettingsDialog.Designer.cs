namespace Gardavik.NuoGui.Views.Gui.ActivationView
{
    partial class ProxySettingsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            groupBox1 = new System.Windows.Forms.GroupBox();
            tblProxySettings = new System.Windows.Forms.TableLayoutPanel();
            ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            tbProxyAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbProxyUsername = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbProxyPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbProxyPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            cbUseProxy = new System.Windows.Forms.CheckBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            btCancel = new Infragistics.Win.Misc.UltraButton();
            btOK = new Infragistics.Win.Misc.UltraButton();
            tableLayoutPanel.SuspendLayout();
            groupBox1.SuspendLayout();
            tblProxySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tbProxyAddress).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbProxyUsername).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbProxyPassword).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbProxyPort).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel.Controls.Add(groupBox1, 0, 0);
            tableLayoutPanel.Controls.Add(tableLayoutPanel1, 0, 1);
            tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel.Location = new System.Drawing.Point(9, 9);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel.Size = new System.Drawing.Size(482, 162);
            tableLayoutPanel.TabIndex = 0;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox1.Controls.Add(tblProxySettings);
            groupBox1.Controls.Add(cbUseProxy);
            groupBox1.Location = new System.Drawing.Point(2, 2);
            groupBox1.Margin = new System.Windows.Forms.Padding(2);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new System.Windows.Forms.Padding(2);
            groupBox1.Size = new System.Drawing.Size(478, 122);
            groupBox1.TabIndex = 25;
            groupBox1.TabStop = false;
            groupBox1.Text = "Proxy server";
            // 
            // tblProxySettings
            // 
            tblProxySettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tblProxySettings.AutoSize = true;
            tblProxySettings.ColumnCount = 4;
            tblProxySettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblProxySettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblProxySettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblProxySettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            tblProxySettings.Controls.Add(ultraLabel3, 0, 0);
            tblProxySettings.Controls.Add(ultraLabel1, 0, 1);
            tblProxySettings.Controls.Add(ultraLabel2, 0, 2);
            tblProxySettings.Controls.Add(ultraLabel4, 2, 0);
            tblProxySettings.Controls.Add(tbProxyAddress, 1, 0);
            tblProxySettings.Controls.Add(tbProxyUsername, 1, 1);
            tblProxySettings.Controls.Add(tbProxyPassword, 1, 2);
            tblProxySettings.Controls.Add(tbProxyPort, 3, 0);
            tblProxySettings.Location = new System.Drawing.Point(11, 39);
            tblProxySettings.Name = "tblProxySettings";
            tblProxySettings.RowCount = 3;
            tblProxySettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tblProxySettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tblProxySettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tblProxySettings.Size = new System.Drawing.Size(462, 78);
            tblProxySettings.TabIndex = 13;
            // 
            // ultraLabel3
            // 
            ultraLabel3.AutoSize = true;
            ultraLabel3.Location = new System.Drawing.Point(3, 6);
            ultraLabel3.Margin = new System.Windows.Forms.Padding(3, 6, 9, 3);
            ultraLabel3.Name = "ultraLabel3";
            ultraLabel3.Size = new System.Drawing.Size(37, 14);
            ultraLabel3.TabIndex = 10;
            ultraLabel3.Text = "Adres:";
            // 
            // ultraLabel1
            // 
            ultraLabel1.AutoSize = true;
            ultraLabel1.Location = new System.Drawing.Point(3, 31);
            ultraLabel1.Margin = new System.Windows.Forms.Padding(3, 6, 9, 3);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(91, 14);
            ultraLabel1.TabIndex = 8;
            ultraLabel1.Text = "Gebruikersnaam:";
            // 
            // ultraLabel2
            // 
            ultraLabel2.AutoSize = true;
            ultraLabel2.Location = new System.Drawing.Point(3, 56);
            ultraLabel2.Margin = new System.Windows.Forms.Padding(3, 6, 9, 3);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new System.Drawing.Size(70, 14);
            ultraLabel2.TabIndex = 9;
            ultraLabel2.Text = "Wachtwoord:";
            // 
            // ultraLabel4
            // 
            ultraLabel4.AutoSize = true;
            ultraLabel4.Location = new System.Drawing.Point(355, 6);
            ultraLabel4.Margin = new System.Windows.Forms.Padding(3, 6, 9, 3);
            ultraLabel4.Name = "ultraLabel4";
            ultraLabel4.Size = new System.Drawing.Size(34, 14);
            ultraLabel4.TabIndex = 11;
            ultraLabel4.Text = "Poort:";
            // 
            // tbProxyAddress
            // 
            tbProxyAddress.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbProxyAddress.Location = new System.Drawing.Point(106, 3);
            tbProxyAddress.Name = "tbProxyAddress";
            tbProxyAddress.Size = new System.Drawing.Size(243, 21);
            tbProxyAddress.TabIndex = 12;
            // 
            // tbProxyUsername
            // 
            tbProxyUsername.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tblProxySettings.SetColumnSpan(tbProxyUsername, 3);
            tbProxyUsername.Location = new System.Drawing.Point(106, 28);
            tbProxyUsername.Name = "tbProxyUsername";
            tbProxyUsername.Size = new System.Drawing.Size(353, 21);
            tbProxyUsername.TabIndex = 13;
            // 
            // tbProxyPassword
            // 
            tbProxyPassword.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tblProxySettings.SetColumnSpan(tbProxyPassword, 3);
            tbProxyPassword.Location = new System.Drawing.Point(106, 53);
            tbProxyPassword.Name = "tbProxyPassword";
            tbProxyPassword.PasswordChar = '*';
            tbProxyPassword.Size = new System.Drawing.Size(353, 21);
            tbProxyPassword.TabIndex = 14;
            // 
            // tbProxyPort
            // 
            tbProxyPort.Location = new System.Drawing.Point(401, 3);
            tbProxyPort.Name = "tbProxyPort";
            tbProxyPort.Size = new System.Drawing.Size(58, 21);
            tbProxyPort.TabIndex = 15;
            // 
            // cbUseProxy
            // 
            cbUseProxy.AutoSize = true;
            cbUseProxy.Location = new System.Drawing.Point(11, 17);
            cbUseProxy.Margin = new System.Windows.Forms.Padding(2);
            cbUseProxy.Name = "cbUseProxy";
            cbUseProxy.Size = new System.Drawing.Size(123, 17);
            cbUseProxy.TabIndex = 11;
            cbUseProxy.Text = "Gebruik proxy server";
            cbUseProxy.UseVisualStyleBackColor = true;
            cbUseProxy.CheckedChanged += CbUseProxyOnCheckedChanged;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.Controls.Add(btCancel, 1, 0);
            tableLayoutPanel1.Controls.Add(btOK, 0, 0);
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 129);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(476, 30);
            tableLayoutPanel1.TabIndex = 26;
            // 
            // btCancel
            // 
            btCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            btCancel.AutoSize = true;
            btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btCancel.Location = new System.Drawing.Point(373, 3);
            btCancel.MinimumSize = new System.Drawing.Size(100, 0);
            btCancel.Name = "btCancel";
            btCancel.Size = new System.Drawing.Size(100, 24);
            btCancel.TabIndex = 0;
            btCancel.Text = "Annuleren";
            btCancel.Click += BtCancelOnClick;
            // 
            // btOK
            // 
            btOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            btOK.AutoSize = true;
            btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btOK.Location = new System.Drawing.Point(267, 3);
            btOK.MinimumSize = new System.Drawing.Size(100, 0);
            btOK.Name = "btOK";
            btOK.Size = new System.Drawing.Size(100, 24);
            btOK.TabIndex = 1;
            btOK.Text = "OK";
            // 
            // ProxySettingsDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(500, 180);
            Controls.Add(tableLayoutPanel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ProxySettingsDialog";
            Padding = new System.Windows.Forms.Padding(9);
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Proxy instellingen";
            TopMost = true;
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tblProxySettings.ResumeLayout(false);
            tblProxySettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)tbProxyAddress).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbProxyUsername).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbProxyPassword).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbProxyPort).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbProxyAddress;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbProxyUsername;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbProxyPassword;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbProxyPort;
        private System.Windows.Forms.CheckBox cbUseProxy;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tblProxySettings;
        private Infragistics.Win.Misc.UltraButton btCancel;
        private Infragistics.Win.Misc.UltraButton btOK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
