/*
 * Dialog that edits the project's ROM name, prefilled with the stored name or, if that is empty,
 * the suggested one. Browse fills the box from a ROM file's header, while typing marks the name as
 * manual. On closing with OK the name must be non-empty, a manual name needs confirmation, and the
 * trimmed text is then stored in Proj.RomName.
 */
using System;
using System.Windows.Forms;

namespace color_it_gui
{
    /// <summary>
    /// Form used to input rom name.
    /// </summary>
    public partial class RomNameInput : Form
    {
        private Project Proj;
        private bool modified = false;

        public RomNameInput(Project pj)
        {
            InitializeComponent();
            Proj = pj;
            if (Proj.RomName.Length == 0) txtCartName.Text = Proj.SuggestedRomName;
            else txtCartName.Text = Proj.RomName;
            // Setting Text above raised TextChanged, which sets modified, so the flag is reset
            // here and the initial name does not count as manual.
            modified = false;
        }

        private void RomName_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                //Verify that the cart name is not empty.
                if (txtCartName.Text.Length == 0)
                {
                    MessageBox.Show("The cart name cannot be empty!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Cancelling the close keeps the dialog open so the name can be corrected.
                    e.Cancel = true;
                    return;
                }

                //Verify that the cart name is not modified and not picked from rom file
                if (modified && MessageBox.Show("Entering a cart name manually is not recommended." +
                     " You should extract it from the original ROM file. Are you really sure that this name is ok?",
                     "Manual name entry not recommended", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
                     MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    // No is the default button, and only Yes lets a manual name through.
                    e.Cancel = true;
                    return;
                }

                Proj.RomName = txtCartName.Text.Trim();
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            //Choose a ROM file
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Game Boy Rom images|*.gb;*.sgb;*.bin";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                System.IO.FileStream fs = System.IO.File.OpenRead(ofd.FileName);
                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);

                byte[] ascii = new byte[15];

                // Skips to offset 0x134, where the Game Boy cartridge header title starts, then
                // reads 15 bytes.
                br.Read(new byte[0x134], 0, 0x134);
                br.Read(ascii, 0, ascii.Length);
                br.Close();

                char[] ch = new char[15];
                for (int i = 0; i < ascii.Length; i++)
                {
                    // Letters, digits, space, hyphen, dot and zero bytes are kept, and anything
                    // else becomes '_'.
                    if (ascii[i] >= 'A' && ascii[i] <= 'Z' || ascii[i] >= 'a' && ascii[i] <= 'z' ||
                        ascii[i] == ' ' || ascii[i] == '-' || ascii[i] == '.' || ascii[i] >= '0' && ascii[i] <= '9' || ascii[i] == 0)
                        ch[i] = (char)ascii[i];
                    else
                        ch[i] = '_';
                }
                    
                txtCartName.Text = new string(ch);
                // Cleared after the Text assignment fired TextChanged, so a name taken from a ROM
                // is not treated as manual.
                modified = false;
            }
        }

        private void txtCartName_TextChanged(object sender, EventArgs e)
        {
            modified = true;
        }
    }
}
