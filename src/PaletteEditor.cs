/*
 * Shows a palette's name and its four colours as label backgrounds. Clicking a label changes its
 * colour through a ColorDialog. The name and colours are written back into the passed palette only
 * on OK, so Cancel leaves it unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace color_it_gui
{
    /// <summary>
    /// Form used to edit the name and the four colours of a palette.
    /// </summary>
    public partial class PaletteEditor : Form
    {
        private Palette palette;
        private Label[] lblColors;

        public PaletteEditor(Palette palette, Project proj, int sceneNo)
        {
            InitializeComponent();
            this.palette = palette;
            // The array order matches the Color indexes, so label i edits Color[i].
            lblColors = new Label[] { lblColor0, lblColor1, lblColor2, lblColor3 };
            txtName.Text = palette.Name;
            for (int i = 0; i < lblColors.Length; i++)
                lblColors[i].BackColor = Color.FromArgb(palette.Color[i]);
        }

        private void lblColor_Click(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;
            ColorDialog dlg = new ColorDialog();
            dlg.Color = lbl.BackColor;
            dlg.FullOpen = true;
            // Cancelling the colour dialog keeps the previous colour.
            if (dlg.ShowDialog() == DialogResult.OK)
                lbl.BackColor = dlg.Color;
        }

        /// <summary>
        /// Edits the given palette in place. btnOk's DialogResult then closes the form with OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            palette.Name = txtName.Text;
            for (int i = 0; i < lblColors.Length; i++)
                palette.Color[i] = lblColors[i].BackColor.ToArgb();
        }
    }
}
