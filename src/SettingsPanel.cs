/*
 * Shows and edits two project settings. The cartridge name box is read-only and changes only
 * through a RomNameInput dialog. The checkbox for prefixing generated script with 'ColorIt.'
 * writes straight to the Project on each toggle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace color_it_gui
{
	public class SettingsPanel : System.Windows.Forms.UserControl
	{

		private Project Proj;

		#region Component Designer generated code
		private System.Windows.Forms.CheckBox chkColorItPrefix;
		private System.Windows.Forms.TextBox txtCartName;
		private System.Windows.Forms.Button btnEditCartName;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.chkColorItPrefix = new System.Windows.Forms.CheckBox();
			this.txtCartName = new System.Windows.Forms.TextBox();
			this.btnEditCartName = new System.Windows.Forms.Button();
			System.Windows.Forms.GroupBox groupBox1 = new System.Windows.Forms.GroupBox();
			System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
			groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(this.chkColorItPrefix);
			groupBox1.Controls.Add(this.txtCartName);
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(this.btnEditCartName);
			groupBox1.Location = new System.Drawing.Point(4, 4);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(335, 73);
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			groupBox1.Text = "General";
			// 
			// chkColorItPrefix
			// 
			this.chkColorItPrefix.AutoSize = true;
			this.chkColorItPrefix.Location = new System.Drawing.Point(10, 43);
			this.chkColorItPrefix.Name = "chkColorItPrefix";
			this.chkColorItPrefix.Size = new System.Drawing.Size(204, 17);
			this.chkColorItPrefix.TabIndex = 3;
			this.chkColorItPrefix.Text = "Add \'ColorIt.\' prefix to generated script";
			this.chkColorItPrefix.UseVisualStyleBackColor = true;
			this.chkColorItPrefix.CheckedChanged += new System.EventHandler(this.chkColorItPrefix_CheckedChanged);
			// 
			// txtCartName
			// 
			this.txtCartName.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCartName.Location = new System.Drawing.Point(68, 17);
			this.txtCartName.Name = "txtCartName";
			this.txtCartName.ReadOnly = true;
			this.txtCartName.Size = new System.Drawing.Size(180, 20);
			this.txtCartName.TabIndex = 2;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(7, 20);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(55, 13);
			label1.TabIndex = 1;
			label1.Text = "Cart name";
			// 
			// btnEditCartName
			// 
			this.btnEditCartName.Location = new System.Drawing.Point(254, 15);
			this.btnEditCartName.Name = "btnEditCartName";
			this.btnEditCartName.Size = new System.Drawing.Size(75, 23);
			this.btnEditCartName.TabIndex = 0;
			this.btnEditCartName.Text = "Edit...";
			this.btnEditCartName.UseVisualStyleBackColor = true;
			this.btnEditCartName.Click += new System.EventHandler(this.btnEditCartName_Click);
			// 
			// SettingsPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(groupBox1);
			this.Name = "SettingsPanel";
			this.Size = new System.Drawing.Size(483, 407);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		public SettingsPanel(Project pj)
		{
			InitializeComponent();
			this.Proj = pj;
			this.txtCartName.Text = Proj.RomName;
			// Setting Checked here may raise CheckedChanged, which only writes the same value
			// back.
			this.chkColorItPrefix.Checked = Proj.AddColorItPrefix;
		}

		private void btnEditCartName_Click(object sender, System.EventArgs e)
		{
			// Only an OK result marks the project modified; the name box is reloaded from Proj
			// afterwards either way.
			using (RomNameInput rni = new RomNameInput(Proj)) {
				if (rni.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
					Proj.Modified = true;
				}
			}
			this.txtCartName.Text = Proj.RomName;
		}

		private void chkColorItPrefix_CheckedChanged(object sender, System.EventArgs e)
		{
			Proj.AddColorItPrefix = this.chkColorItPrefix.Checked;
		}
	}
}
