/*
 * Lets the user edit, as text, which tiles the CRC field includes, and applies that set to every
 * scene of the project. The box is filled from field.rangeToText(). The Update button, Enter in
 * the box, or leaving the panel after typing parses the text into one flag per tile, pushes each
 * flag into every scene, then reloads the text from the field.
 */
using System;
using System.Data;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

namespace color_it_gui
{
	public class CrcPanel : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Set by any keypress in the text box and cleared after an update; the Leave handler
		/// offers to save only while it is true.
		/// </summary>
		bool modified = false;
		CRCField field;

		#region Component Designer generated code
		private System.Windows.Forms.TextBox txtCrcTiles;
		private System.Windows.Forms.Button btnUpdate;
		private System.ComponentModel.Container components = null;

		protected override void Dispose(bool disposing)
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

		private void InitializeComponent()
		{
			System.Windows.Forms.Label label2;
			System.Windows.Forms.Label label1;
			System.Windows.Forms.Label label3;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrcPanel));
			this.txtCrcTiles = new System.Windows.Forms.TextBox();
			this.btnUpdate = new System.Windows.Forms.Button();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(0, 1);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(83, 13);
			label2.TabIndex = 6;
			label2.Text = "CRC information";
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(0, 34);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(73, 13);
			label1.TabIndex = 4;
			label1.Text = "Included Tiles";
			// 
			// label3
			// 
			label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			label3.Location = new System.Drawing.Point(3, 136);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(477, 63);
			label3.TabIndex = 7;
			label3.Text = resources.GetString("label3.Text");
			// 
			// txtCrcTiles
			// 
			this.txtCrcTiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCrcTiles.Location = new System.Drawing.Point(3, 51);
			this.txtCrcTiles.Multiline = true;
			this.txtCrcTiles.Name = "txtCrcTiles";
			this.txtCrcTiles.Size = new System.Drawing.Size(396, 82);
			this.txtCrcTiles.TabIndex = 5;
			this.txtCrcTiles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCrcTiles_KeyPress);
			// 
			// btnUpdate
			// 
			this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUpdate.Location = new System.Drawing.Point(405, 51);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(75, 23);
			this.btnUpdate.TabIndex = 8;
			this.btnUpdate.Text = "Update";
			this.btnUpdate.UseVisualStyleBackColor = true;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// CrcPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(label3);
			this.Controls.Add(label2);
			this.Controls.Add(this.txtCrcTiles);
			this.Controls.Add(label1);
			this.Name = "CrcPanel";
			this.Size = new System.Drawing.Size(483, 407);
			this.Leave += new System.EventHandler(this.CrcPanel_Leave);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public CrcPanel(CRCField field)
		{
			InitializeComponent();

			this.field = field;
			this.txtCrcTiles.Text = field.rangeToText();
		}

		private void btnUpdate_Click(object sender, EventArgs e) {
			bool[] tiles;
			try {
				tiles = Utils.rangeFromText(this.txtCrcTiles.Text);
			}catch(Exception ex){
				MessageBox.Show(ex.Message, "Error");
				return;
			}
			// All includes run as one full pass before any exclude. The first scene that refuses a
			// change ends the update, and the text and modified flag are left as they were.
			for (int i = 0; i < tiles.Length; i++) {
				foreach (SceneField sf in field.Proj.SceneList) {
					if (tiles[i] && !DumpPanel.includeOrExcludeTile(sf, i, true)) return;
				}
			}
			for (int i = 0; i < tiles.Length; i++) {
				foreach (SceneField sf in field.Proj.SceneList) {
					if (!tiles[i] && !DumpPanel.includeOrExcludeTile(sf, i, false)) return;
				}
			}
			this.txtCrcTiles.Text = field.rangeToText();
			this.modified = false;
		}

		private void txtCrcTiles_KeyPress(object sender, KeyPressEventArgs e) {
			this.modified = true;
			if (e.KeyChar == '\r') {
				btnUpdate_Click(sender, null);
				e.Handled = true;
				this.modified = false;
			}
		}

		private void btnRevert_Click(object sender, EventArgs e) {
			this.txtCrcTiles.Text = field.rangeToText();
		}

		private void CrcPanel_Leave(object sender, EventArgs e) {
			if (modified) {
				if (MessageBox.Show("Do you want to save your modifications?", "Question", MessageBoxButtons.YesNo) == DialogResult.Yes) {
					this.btnUpdate_Click(sender, null);
				}
			}
		}
	}
}
