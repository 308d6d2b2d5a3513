/*
 * Shows a window with one button whose click drives the win_word wrapper: it builds, types into,
 * saves and closes a new document, then opens a second file, replaces a placeholder everywhere and
 * saves it under another name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using OFFICE;

namespace WordAPI_Sharp
{
	public class frmMain : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnStart;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnStart = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnStart
			// 
			this.btnStart.Location = new System.Drawing.Point(62, 98);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(144, 69);
			this.btnStart.TabIndex = 0;
			this.btnStart.Text = "Click Me!";
			this.btnStart.UseVisualStyleBackColor = true;
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 264);
			this.Controls.Add(this.btnStart);
			this.Name = "frmMain";
			this.Text = "Main Window";
			this.ResumeLayout(false);

		}

		public frmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		private void btnStart_Click(object sender, System.EventArgs e)
		{
			// Each early return stops the sequence at the first failing step, and the reason stays
			// in LastErrorMSG.
			win_word clsWordApp = new win_word();

			if ( clsWordApp.OpenNew() == false )
				return;

			if ( clsWordApp.AddText("Testing Word Interface") == false )
				return;

			if ( clsWordApp.SaveFile("word_file.doc") == false )
				return;

			if ( clsWordApp.CloseFile() == false )
				return;

			clsWordApp.OpenDocument("my_document.doc");

			clsWordApp.ReplaceAll("[REPLACE_THIS]", "THIS IS THE NEW TEXT");

			clsWordApp.SaveFile("my_new_document.doc");

			clsWordApp.CloseFile();
		}
	}
}
