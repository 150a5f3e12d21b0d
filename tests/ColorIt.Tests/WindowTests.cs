/*
 * Drives the real windows by finding their controls by name and raising their protected mouse and
 * key handlers through reflection. These are Form1 with its project tree and image panel, the CRC
 * and settings panels, and the tile and palette editors. Form1 is opened from the saved proj.xml,
 * so it works on its own loaded Project. Tests that check scene data after a click therefore
 * re-read the scene from the selected tree node's Tag. Click positions are scaled from the
 * renderers' bitmap size to the control size, so they hit the intended tile whatever size the
 * control has.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace color_it_gui.Tests
{
    /// <summary>
    /// The windows as the program joins them, driven through their controls (no modal dialog is reached).
    /// </summary>
    public class WindowTests
    {
        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Controls.Find with true also searches nested controls, and Single fails the test
            // when the name matches no control or several.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void Raise(Control c, string method, System.EventArgs e)
        {
            // OnMouseDown, OnKeyPress and the like are protected on Control, so they are looked up
            // as non-public instance methods and invoked with the event arguments.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        private static void Mouse(Control c, string what, MouseButtons button, int x, int y)
        {
            // what is "Down", "Up" or "Move"; each event reports one click and no wheel movement.
            Raise(c, "OnMouse" + what, new MouseEventArgs(button, 1, x, y, 0));
        }

        /// <summary>Click a tile of the Tileset tab (16 tiles of 9 pixels a row in the renderer's bitmap).</summary>
        private static void ClickTile(Control renderer, int tile)
        {
            // The bitmap is 144 by 216 pixels (24 rows for 384 tiles), and adding 4 aims at the
            // middle of the tile. For tile 20 (column 4, row 1) this gives x = 40 and y = 13 in
            // bitmap pixels, which are then scaled to the control's size.
            int x = (tile % 16 * 9 + 4) * renderer.Width / 144, y = (tile / 16 * 9 + 4) * renderer.Height / 216;
            Mouse(renderer, "Down", MouseButtons.Left, x, y);
            Mouse(renderer, "Up", MouseButtons.Left, x, y);
        }

        private static Form1 OpenSaved(Project proj)
        {
            // Saving first lets the form load the project from disk.
            proj.save();
            Form1 form = new Form1(Path.Combine(proj.getDirectory(), "proj.xml"));
            form.Show();
            return form;
        }

        private static TreeNode ImageNode(Form1 form, string name)
        {
            TreeView tree = Find<TreeView>(form, "treeProject");
            // Images are second-level nodes, under a scene or under the no-scene group.
            return tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == name);
        }

        [Fact]
        public void MainWindowShowsTheProjectItWasStartedWith()
        {
            Project proj = TestData.TwoScenes(TestData.NewDir());
            proj.addDump(TestData.Vba(Path.Combine(proj.getDirectory(), "loose.sgm"), TestData.Vram(2)));
            using (Form1 form = OpenSaved(proj))
            {
                TreeView tree = Find<TreeView>(form, "treeProject");
                // The top-level nodes are settings, each CRC, each scene, and then a group for
                // images with no scene; each image sits under its scene.
                Assert.Equal(new[] { "Settings", "CRC 0", "Default", "Title", "Level", "Images with no scene" },
                    tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { 0, 0, 0, 1, 1, 1 }, tree.Nodes.Cast<TreeNode>().Select(n => n.Nodes.Count));
                Assert.Equal("title.sgm", tree.Nodes[3].Nodes[0].Text);
                Assert.Equal("level.sgm", tree.Nodes[4].Nodes[0].Text);
                Assert.Equal("loose.sgm", tree.Nodes[5].Nodes[0].Text);
                // The window title includes the project file name.
                Assert.Contains("proj.xml", form.Text);
            }
        }

        [Fact]
        public void PuttingAnImageInASceneMovesItInTheTreeAndKeepsItsPanel()
        {
            Project proj = TestData.TwoScenes(TestData.NewDir());
            proj.addDump(TestData.Vba(Path.Combine(proj.getDirectory(), "level2.sgm"), TestData.Vram(1)));
            using (Form1 form = OpenSaved(proj))
            {
                TreeView tree = Find<TreeView>(form, "treeProject");
                tree.SelectedNode = ImageNode(form, "level2.sgm");
                DumpPanel panel = Find<DumpPanel>(form, "DumpPanel");
                // Picking scene 2 in the panel's scene box moves the selected node under Level,
                // beside level.sgm.
                Find<SceneSelector>(panel, "cboScenes").selectScene(2);
                Assert.Equal("Level", tree.SelectedNode.Parent.Text);
                Assert.Equal(2, tree.SelectedNode.Parent.Nodes.Count);
                // The same panel instance stays on screen; moving the node does not rebuild it.
                Assert.Same(panel, Find<DumpPanel>(form, "DumpPanel"));
            }
        }

        [Fact]
        public void SelectedTilesTakeThePaletteAndTheCrc()
        {
            Project proj = TestData.TwoScenes(TestData.NewDir());
            SceneField title = proj.SceneList[1];
            title.Palettes.Add(title.createPalette());
            using (Form1 form = OpenSaved(proj))
            {
                Find<TreeView>(form, "treeProject").SelectedNode = ImageNode(form, "title.sgm");
                // Re-read the scene from the form's own project, since the title object above only
                // prepared the file.
                title = ((DumpField)Find<TreeView>(form, "treeProject").SelectedNode.Tag).Scene;
                Control renderer = Find<Control>(form, "tilesetRenderer1");
                // Bitmap x values 4 and 13 are the middles of tiles 0 and 1 on the first row, so
                // the drag selects tiles 0-1.
                int x0 = 4 * renderer.Width / 144, x1 = 13 * renderer.Width / 144, y = 4 * renderer.Height / 216;
                Mouse(renderer, "Down", MouseButtons.Left, x0, y);
                Mouse(renderer, "Move", MouseButtons.Left, x1, y);
                Mouse(renderer, "Up", MouseButtons.Left, x1, y);
                Find<PaletteSelector>(form, "paletteSelector1").SelectedIndex = 1;
                // Choosing palette 1 applies it to the selected tiles only; tile 2 keeps palette
                // 0.
                Assert.Equal(new[] { 1, 1, 0 }, title.Tiles.Take(3).Select(t => t.PaletteNo));

                // A single click replaces the selection with tile 5.
                ClickTile(renderer, 5);
                CheckBox include = Find<CheckBox>(form, "chkIncludeCrc");
                // Checking the box adds the selected tile to the scene's CRC entry, and unchecking
                // removes it again.
                include.Checked = true;
                Assert.Equal("0-2,5", title.Crc.rangeToText());
                include.Checked = false;
                Assert.Equal("0-2", title.Crc.rangeToText());
            }
        }

        [Fact]
        public void ChangingTheSceneRedrawsTheMapAndDropsSelectionsTheNewSceneHasNot()
        {
            Project proj = TestData.TwoScenes(TestData.NewDir());
            System.Array.Clear(proj.CrcList[0].TileIncluded, 0, 3);
            SceneField title = proj.SceneList[1], level = proj.SceneList[2];
            // Title ends with four palettes and three custom tiles and Level with two of each, so
            // the selections made below go beyond what Level has.
            for (int i = 0; i < 3; i++)
            {
                title.Palettes.Add(title.createPalette());
                title.CustomTiles.Add(title.createCustomTile());
            }
            Palette red = level.createPalette();
            red.Color = new[] { Color.Red.ToArgb(), Color.Red.ToArgb(), Color.Red.ToArgb(), Color.Red.ToArgb() };
            level.Palettes.Add(red);
            level.CustomTiles.Add(level.createCustomTile());
            level.CustomTiles.Add(level.createCustomTile());
            level.Tiles[0].PaletteNo = 1; // the state's BG map shows tile 0 everywhere
            using (Form1 form = OpenSaved(proj))
            {
                Find<TreeView>(form, "treeProject").SelectedNode = ImageNode(form, "title.sgm");
                ClickTile(Find<Control>(form, "tilesetRenderer1"), 0);
                Find<PaletteSelector>(form, "paletteSelector1").SelectedIndex = 3;
                Find<CustomTileSelector>(form, "customTileSelector1").SelectedIndex = 3;
                Find<TabControl>(form, "tabTileMap").SelectedIndex = 1;
                // Switching to Level must redraw the map with Level's palettes and drop the
                // custom-tile selection, which disables the edit button.
                Find<SceneSelector>(form, "cboScenes").selectScene(2);
                Bitmap map = (Bitmap)Find<LcdRenderer>(form, "lcdRenderer1").Image;
                // Level's tile 0 uses the all-red palette, so the map's first pixel is red.
                Assert.Equal(Color.Red.ToArgb(), map.GetPixel(0, 0).ToArgb());
                Assert.False(Find<Control>(form, "btnEditTile").Enabled);
            }
        }

        [Fact]
        public void CrcPanelTakesTheRangeTextOnEnter()
        {
            Project proj = TestData.TwoScenes(TestData.NewDir());
            // The panel is built directly on the first CRC entry, without a main window.
            using (CrcPanel panel = new CrcPanel(proj.CrcList[0]))
            {
                TextBox text = Find<TextBox>(panel, "txtCrcTiles");
                // The text is out of order and has spaces; Enter parses it into the CRC and writes
                // the normalised text back.
                text.Text = "5, 0,2";
                Raise(text, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal("0,2,5", proj.CrcList[0].rangeToText());
                Assert.Equal("0,2,5", text.Text);
            }
        }

        [Fact]
        public void CopyAttributesGivesTheCurrentOnesToNewlySelectedTiles()
        {
            Project proj = TestData.TwoScenes(TestData.NewDir());
            SceneField title = proj.SceneList[1];
            title.Palettes.Add(title.createPalette());
            title.CustomTiles.Add(title.createCustomTile());
            title.Tiles[3].PaletteNo = 1;
            title.Tiles[3].CustomTileNo = 0;
            using (Form1 form = OpenSaved(proj))
            {
                Find<TreeView>(form, "treeProject").SelectedNode = ImageNode(form, "title.sgm");
                title = ((DumpField)Find<TreeView>(form, "treeProject").SelectedNode.Tag).Scene;
                Control renderer = Find<Control>(form, "tilesetRenderer1");
                ClickTile(renderer, 3);
                // With the box checked, clicking a tile gives it the attributes of the tile
                // selected before it, here tile 3's palette 1 and custom tile 0.
                Find<CheckBox>(form, "chkCopyAttributes").Checked = true;
                ClickTile(renderer, 20);
                Assert.Equal(1, title.Tiles[20].PaletteNo);
                Assert.Equal(0, title.Tiles[20].CustomTileNo);
                // The neighbouring tile 21 was not clicked and still has no custom tile.
                Assert.Equal(-1, title.Tiles[21].CustomTileNo);
            }
        }

        [Fact]
        public void ImageViewDrawsTilesetAndMapWithTheScenePalettes()
        {
            Project proj = TestData.TwoScenes(TestData.NewDir());
            SceneField scene = proj.SceneList[1];
            Palette pal = scene.createPalette();
            pal.Color = new[] { Color.Red.ToArgb(), Color.Lime.ToArgb(), Color.Blue.ToArgb(), Color.Yellow.ToArgb() };
            scene.Palettes.Add(pal);
            scene.Tiles[256].PaletteNo = 1;
            byte[] vram = new byte[8192], regs = new byte[256];
            vram[256 * 16] = 0xF0;     // row 0 low bits: pixels 0-3
            vram[256 * 16 + 1] = 0xCC; // row 0 high bits: pixels 0-1, 4-5
            regs[0x40] = 0x81;         // BG map at 0x1800, signed tile numbers: map entry 0 is tile 256
            regs[0x47] = 0x1B;         // BGP reverses the shades

            LcdRenderer map = new LcdRenderer();
            // The map finds tiles through the BG map that the registers point to, and maps each
            // colour through BGP before indexing the scene palette.
            map.setLcdData(vram, regs, new byte[256], scene);
            Bitmap bmp = (Bitmap)map.Image;
            // Pixel 0 has both bits set (colour 3), pixel 2 only the low bit (1), pixel 4 only the
            // high bit (2) and pixel 6 neither (0). BGP 0x1B turns colour c into shade 3 - c, and
            // the shade picks the palette entry.
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(0, 0).ToArgb());    // colour 3, shade 0
            Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(2, 0).ToArgb());   // colour 1, shade 2
            Assert.Equal(Color.Lime.ToArgb(), bmp.GetPixel(4, 0).ToArgb());   // colour 2, shade 1
            Assert.Equal(Color.Yellow.ToArgb(), bmp.GetPixel(6, 0).ToArgb()); // colour 0, shade 3
            Mouse(map, "Down", MouseButtons.Left, 1, 1); // the first click on the top-left tile frames it
            Mouse(map, "Up", MouseButtons.Left, 1, 1);
            // The frame drawn round the selected tile turns pixel (4, 0), which was lime, to red.
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(4, 0).ToArgb());

            TilesetRenderer tileset = new TilesetRenderer();
            // The tileset view skips BGP. Tile 256 is drawn at row 16 (y = 144), and colour 3 at x
            // 0 takes palette entry 3 (yellow), while colour 1 at x 2 takes entry 1 (lime).
            tileset.setLcdData(vram, scene);
            Bitmap tiles = (Bitmap)tileset.Image;
            Assert.Equal(Color.Yellow.ToArgb(), tiles.GetPixel(0, 16 * 9).ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), tiles.GetPixel(2, 16 * 9).ToArgb());

            map.Dispose(); // as when the image's panel is closed: the bitmaps are released
            tileset.Dispose();
            // A disposed GDI+ bitmap throws ArgumentException on Width, which shows that both
            // renderers disposed their images.
            Assert.Throws<System.ArgumentException>(() => bmp.Width);
            Assert.Throws<System.ArgumentException>(() => tiles.Width);
        }

        [Fact]
        public void CustomTileEditorDrawsUndoesAndSaves()
        {
            Project proj = TestData.TwoScenes(TestData.NewDir());
            SceneField scene = proj.SceneList[1];
            CustomTile tile = scene.createCustomTile();
            using (CustomTileEditor editor = new CustomTileEditor(tile, scene, new byte[256], false))
            {
                editor.Show();
                Control pic = Find<Control>(editor, "picEditor");
                ToolStrip tools = Find<ToolStrip>(editor, "tsrMain");
                // The picture box draws each tile pixel 24 screen pixels wide, so (29, 5) lands on
                // pixel (1, 0).
                Mouse(pic, "Down", MouseButtons.Left, 24 + 5, 5); // pen, colour 3, at pixel (1, 0)
                Mouse(pic, "Up", MouseButtons.Left, 24 + 5, 5);
                tools.Items["tsrFloodFill"].PerformClick();
                // (173, 173) is pixel (7, 7), since 7 * 24 + 5 = 173.
                Mouse(pic, "Down", MouseButtons.Left, 7 * 24 + 5, 7 * 24 + 5);
                Mouse(pic, "Up", MouseButtons.Left, 7 * 24 + 5, 7 * 24 + 5);
                // Undo, redo, undo leaves the fill undone and the pen stroke in place.
                tools.Items["tsrUndo"].PerformClick();
                tools.Items["tsrRedo"].PerformClick();
                tools.Items["tsrUndo"].PerformClick();
                tools.Items["tsrSaveQuit"].PerformClick();
                Assert.Equal(DialogResult.OK, editor.DialogResult);
            }
            // After saving, the tile has the pen's colour 3 at (1, 0), and the undone fill left no
            // trace, so (0, 0) and (7, 7) are still 0.
            Assert.Equal(3, tile.getPixel(1, 0));
            Assert.Equal(0, tile.getPixel(0, 0));
            Assert.Equal(0, tile.getPixel(7, 7));
        }

        [Fact]
        public void PaletteEditorWritesOnOkOnly()
        {
            Palette pal = new Palette("P");
            int[] colours = (int[])pal.Color.Clone();
            // Cancel runs first and then OK, each on a fresh editor over the same palette.
            foreach (string button in new[] { "btnCancel", "btnOk" })
                using (PaletteEditor editor = new PaletteEditor(pal, new Project(), 0))
                {
                    editor.Show();
                    Find<TextBox>(editor, "txtName").Text = "Sky";
                    // Colour 1 is edited through the label's background colour.
                    Find<Label>(editor, "lblColor1").BackColor = Color.Red;
                    // Edits stay in the editor until OK; on the second pass this also shows that
                    // Cancel wrote nothing.
                    Assert.Equal("P", pal.Name);
                    Find<Button>(editor, button).PerformClick();
                }
            Assert.Equal("Sky", pal.Name);
            colours[1] = Color.Red.ToArgb();
            Assert.Equal(colours, pal.Color);
        }

        [Fact]
        public void SettingsTakeTheCartNameFromTheStateAndThePrefix()
        {
            Project proj = TestData.TwoScenes(TestData.NewDir());
            // Loads the state so the cartridge title is available to the name dialog.
            proj.DumpList[0].ensureLoaded();
            using (RomNameInput input = new RomNameInput(proj))
            {
                input.Show();
                // Accepting the default takes the title that Vba wrote, TETRIS.
                Find<Button>(input, "btnOk").PerformClick();
                input.Close();
            }
            Assert.Equal("TETRIS", proj.RomName);
            using (SettingsPanel settings = new SettingsPanel(proj))
            {
                Assert.Equal("TETRIS", Find<TextBox>(settings, "txtCartName").Text);
                // Unchecking writes straight to the project's AddColorItPrefix.
                Find<CheckBox>(settings, "chkColorItPrefix").Checked = false;
            }
            Assert.False(proj.AddColorItPrefix);
        }
    }
}
