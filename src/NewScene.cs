/*
 * Dialog that adds a scene to dump.Proj. The constructor lists one entry per CRC and the existing
 * scenes, and OK passes the name, CRC index and base scene (-1 for none) to addScene, then makes
 * the last scene current.
 */
using System;
using System.Windows.Forms;

namespace color_it_gui
{
    public partial class NewScene : Form
    {
        private DumpField dump;

        public NewScene(DumpField dump)
        {
            InitializeComponent();
            this.dump = dump;
            for (int i = 0; i < dump.Proj.CrcList.Count; i++) cboCrc.Items.Add("CRC "+i);
            cboCrc.SelectedIndex = 0;
            cboScene.setScenes(dump.Proj.SceneList);
            // -1 selects (None).
            cboScene.selectScene(-1);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int crcNo = cboCrc.SelectedIndex;
            int basedOnSceneNo = cboScene.selectedScene();

            dump.Proj.addScene(txtName.Text, crcNo, basedOnSceneNo);
            dump.SceneNo = dump.Proj.SceneList.Count - 1;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
