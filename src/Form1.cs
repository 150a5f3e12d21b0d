/*
 * Holds one project at a time and shows it as a tree: a settings node, one node per CRC entry, one
 * node per scene with its images, and a final group for images with no scene. Selecting a node
 * shows a matching editor panel on the right. Menu actions that change the project rebuild the
 * tree afterwards with updateProject. New, Open and closing the window first go through askSave,
 * and saving a project with no file goes through the Save As dialog. The updatingTree flag stops
 * selection events raised during a rebuild from replacing the panel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace color_it_gui
{
    /// <summary>
    /// Main window: the project tree on the left, the panel of the selected node on the right.
    /// </summary>
    public partial class Form1 : Form
    {
        private const string ProjectFilter = "Color It projects (*.xml)|*.xml|All files (*.*)|*.*";

        /// <summary>
        /// Current project; only openProject replaces it.
        /// </summary>
        private Project Proj;
        /// <summary>
        /// Null for a new project; it is used only to build the title, and Save As updates it.
        /// </summary>
        private string fileName;
        /// <summary>
        /// The panel in the right half; showPanel owns it and disposes it when another takes its
        /// place.
        /// </summary>
        private Control currentPanel;
        /// <summary>
        /// True only while updateProject rebuilds the nodes.
        /// </summary>
        private bool updatingTree = false;

        public Form1(string fileName)
        {
            InitializeComponent();
            // A null path starts an empty project; otherwise the project is loaded from that file.
            openProject(fileName == null ? new Project() : new Project(fileName), fileName);
        }

        private void openProject(Project proj, string fname)
        {
            Proj = proj;
            fileName = fname;
            // The old panel is disposed before the rebuild because it holds objects of the
            // previous project.
            showPanel(null);
            updateProject();
            updateTitle();
        }

        private void updateTitle()
        {
            // The title depends on Proj.Unnamed, not on whether fileName is null.
            Text = "Color It - " + (Proj.Unnamed ? "(unnamed project)" : Path.GetFileName(fileName));
        }

        /// <summary>
        /// Rebuild the tree from the project, keeping the selected node and the panel shown.
        /// </summary>
        public void updateProject()
        {
            // The selection is remembered by its tag object, because clearing the nodes discards
            // every TreeNode. findNode later looks for the new node with the same object and gets
            // null if that object was removed.
            object selected = treeProject.SelectedNode == null ? null : treeProject.SelectedNode.Tag;
            updatingTree = true;
            treeProject.BeginUpdate();
            treeProject.Nodes.Clear();
            // treeProject_AfterSelect picks the panel from these tags: the Project, a CRCField, a
            // SceneField or null for a group, and a DumpField for an image.
            treeProject.Nodes.Add("Settings").Tag = Proj;
            for (int i = 0; i < Proj.CrcList.Count; i++)
                treeProject.Nodes.Add("CRC " + i).Tag = Proj.CrcList[i];
            foreach (SceneField scene in Proj.SceneList)
                addSceneNode(scene.Name, scene, scene.getAssociatedDumps());
            // This group has a null Tag, so selecting it shows no panel and Remove scene ignores
            // it.
            addSceneNode("Images with no scene", null, Proj.DumpList.FindAll(d => d.Scene == null));
            treeProject.ExpandAll();
            treeProject.SelectedNode = findNode(treeProject.Nodes, selected);
            treeProject.EndUpdate();
            updatingTree = false;
        }

        private void addSceneNode(string text, SceneField scene, List<DumpField> dumps)
        {
            TreeNode node = treeProject.Nodes.Add(text);
            node.Tag = scene;
            foreach (DumpField dump in dumps)
                node.Nodes.Add(dump.FileName).Tag = dump;
        }

        /// <summary>
        /// Depth-first search. A null tag never matches, so a group with a null Tag is not selected
        /// again after a rebuild.
        /// </summary>
        private TreeNode findNode(TreeNodeCollection nodes, object tag)
        {
            foreach (TreeNode node in nodes)
            {
                if (tag != null && node.Tag == tag) return node;
                TreeNode found = findNode(node.Nodes, tag);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// Every call disposes the previous panel, so a panel must not be shown again after it has
        /// been replaced.
        /// </summary>
        private void showPanel(Control panel)
        {
            if (currentPanel != null)
            {
                splitContainer1.Panel2.Controls.Remove(currentPanel);
                currentPanel.Dispose();
            }
            currentPanel = panel;
            if (panel == null) return;
            panel.Dock = DockStyle.Fill;
            splitContainer1.Panel2.Controls.Add(panel);
        }

        private void treeProject_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // During a rebuild, restoring the selection keeps the current panel instead of
            // creating a new one.
            if (updatingTree) return;
            object tag = e.Node.Tag;
            // A SceneField or a null tag falls through to the last branch, which clears the panel.
            // DumpPanel receives the form itself.
            if (tag is Project) showPanel(new SettingsPanel(Proj));
            else if (tag is CRCField) showPanel(new CrcPanel((CRCField)tag));
            else if (tag is DumpField) showPanel(new DumpPanel(this, (DumpField)tag));
            else showPanel(null);
        }

        /// <summary>
        /// Ask to save a modified project; false when the user cancels.
        /// </summary>
        private bool askSave()
        {
            // An unmodified project needs no prompt, and the caller goes on.
            if (!Proj.Modified) return true;
            switch (MessageBox.Show("The project has been modified. Do you want to save it?", "Question", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes: return saveProject();
                case DialogResult.No: return true;
                // Cancel, or closing the message box, returns false so the caller stops.
                default: return false;
            }
        }

        private bool saveProject()
        {
            // A project with no file is saved through Save As. Its false result when the dialog is
            // cancelled passes up through askSave.
            if (Proj.Unnamed) return saveProjectAs();
            Proj.save();
            return true;
        }

        private bool saveProjectAs()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = ProjectFilter;
            if (sfd.ShowDialog() != DialogResult.OK) return false;
            Proj.saveAs(sfd.FileName);
            // fileName is set only after saveAs has run, so the title shows the new file.
            fileName = sfd.FileName;
            updateTitle();
            return true;
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (askSave()) openProject(new Project(), null);
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!askSave()) return;
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = ProjectFilter;
            if (ofd.ShowDialog() == DialogResult.OK)
                openProject(new Project(ofd.FileName), ofd.FileName);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveProject();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveProjectAs();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the save prompt keeps the window open.
            e.Cancel = !askSave();
        }

        private void addImagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "VBA save states (*.sgm)|*.sgm|HEIG-BOY save states and all files (*.*)|*.*";
            ofd.Multiselect = true;
            if (ofd.ShowDialog() != DialogResult.OK) return;
            foreach (string name in ofd.FileNames)
            {
                Proj.addDump(name);
                // Each image is loaded right away. It is taken from the end of DumpList just after
                // addDump.
                Proj.DumpList[Proj.DumpList.Count - 1].ensureLoaded();
            }
            // The tree is rebuilt once, after all the selected files have been added.
            updateProject();
        }

        private void removeImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DumpField dump = treeProject.SelectedNode == null ? null : treeProject.SelectedNode.Tag as DumpField;
            if (dump == null) return;
            Proj.removeDump(dump);
            // The panel may show the removed image, so it is cleared. The rebuild then cannot find
            // that object and selects nothing.
            showPanel(null);
            updateProject();
        }

        private void removeSceneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SceneField scene = treeProject.SelectedNode == null ? null : treeProject.SelectedNode.Tag as SceneField;
            // The default scene cannot be removed. The no-scene group has a null tag and is
            // ignored too.
            if (scene == null || scene.isDefault()) return;
            Proj.removeScene(scene);
            showPanel(null);
            updateProject();
        }

        private void compileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Compiling needs a project file, so an unnamed project is saved first. Cancelling the
            // dialog cancels the compile.
            if (Proj.Unnamed && !saveProjectAs()) return;
            // A non-null result is the reason compiling cannot go ahead.
            string message = Proj.UICheckForCompile();
            if (message != null)
            {
                MessageBox.Show(message, "Unable to compile", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The project is saved before compiling. The message then gives the output path, built
            // from the project folder and RomName.
            Proj.save();
            Proj.compile();
            MessageBox.Show("The script has been written to " + Path.Combine(Proj.getDirectory(), Proj.RomName + ".pal.ini") + ".", "Compile", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
