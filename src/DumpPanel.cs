/*
 * Hosts the editing view for one dump. The user picks the scene the dump belongs to, selects tiles
 * on a tileset or map view, and sets each selected tile's palette, custom tile and CRC inclusion.
 * The constructor fills the scene list and calls setScene, which loads the renderers and selectors
 * for that scene. Renderer events update the Selection mask. updateSelection then pushes the
 * selection's shared attributes into the option controls, with updatingControls raised so their
 * change handlers do not write back. User edits in those controls are applied to every selected
 * tile, mark the project modified and redraw the visible view.
 */
using System.ComponentModel;
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using wyDay.Controls;

namespace color_it_gui
{
	public class DumpPanel : UserControl
	{
		#region Components 
		private IContainer components;
		private Panel panelEditing;
		private SceneSelector cboScenes;
		private System.Windows.Forms.Panel panelOptions;
		private PaletteSelector paletteSelector1;
		private System.Windows.Forms.CheckBox chkIncludeCrc;
		private System.Windows.Forms.Label lblSelectedTile;
		private LcdRenderer lcdRenderer1;
		private MyPictureBox picSelTile;
		private CustomTileSelector customTileSelector1;
		private TabControl tabTileMap;
		private TabPage pageTileset;
        private TabPage pageMap;
        private System.Windows.Forms.Label lblEditingInfo;
        private SplitButton btnEditTile;
        private ContextMenuStrip ctxTile;
        private ToolStripMenuItem ctxTileRemove;
        private SplitButton btnEditPalette;
        private ContextMenuStrip ctxPalette;
        private ToolStripMenuItem ctxPaletteRemove;
        private ToolStripMenuItem editToolStripMenuItem1;
        private ToolStripMenuItem editToolStripMenuItem;
        private TilesetRenderer tilesetRenderer1;
        private CheckBox chkCopyAttributes;
        private Button btnAddScene;
        private ToolStripMenuItem ctxAddPalette;
        private ToolStripMenuItem ctxTileAdd;

        /// <summary>
        /// Disposes the designer container and the 8x8 preview bitmap before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) 
            {
				components.Dispose();
				bmpSelTile.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-style layout and event wiring. Both editing panels start disabled; setScene and
		/// updateSelection enable them. The tileset and map renderers share one set of hover,
		/// select and mouse-leave handlers. The "Edit..." menu items reuse the split buttons' click
		/// handlers.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label3;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DumpPanel));
            this.lblEditingInfo = new System.Windows.Forms.Label();
            this.panelEditing = new System.Windows.Forms.Panel();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.chkCopyAttributes = new System.Windows.Forms.CheckBox();
            this.btnEditTile = new wyDay.Controls.SplitButton();
            this.ctxTile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxTileRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.btnEditPalette = new wyDay.Controls.SplitButton();
            this.ctxPalette = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxAddPalette = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxPaletteRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.customTileSelector1 = new color_it_gui.CustomTileSelector();
            this.paletteSelector1 = new color_it_gui.PaletteSelector();
            this.chkIncludeCrc = new System.Windows.Forms.CheckBox();
            this.lblSelectedTile = new System.Windows.Forms.Label();
            this.picSelTile = new color_it_gui.MyPictureBox();
            this.tabTileMap = new System.Windows.Forms.TabControl();
            this.pageTileset = new System.Windows.Forms.TabPage();
            this.tilesetRenderer1 = new color_it_gui.TilesetRenderer();
            this.pageMap = new System.Windows.Forms.TabPage();
            this.lcdRenderer1 = new color_it_gui.LcdRenderer();
            this.cboScenes = new color_it_gui.SceneSelector();
            label1 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            this.btnAddScene = new System.Windows.Forms.Button();
            this.ctxTileAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.panelEditing.SuspendLayout();
            this.panelOptions.SuspendLayout();
            this.ctxTile.SuspendLayout();
            this.ctxPalette.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSelTile)).BeginInit();
            this.tabTileMap.SuspendLayout();
            this.pageTileset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tilesetRenderer1)).BeginInit();
            this.pageMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcdRenderer1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEditingInfo
            // 
            this.lblEditingInfo.AutoSize = true;
            this.lblEditingInfo.Location = new System.Drawing.Point(255, 14);
            this.lblEditingInfo.Name = "lblEditingInfo";
            this.lblEditingInfo.Size = new System.Drawing.Size(224, 13);
            this.lblEditingInfo.TabIndex = 16;
            this.lblEditingInfo.Text = "Please select or create a scene to get started.";
            // 
            // panelEditing
            // 
            this.panelEditing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEditing.Controls.Add(this.panelOptions);
            this.panelEditing.Controls.Add(this.lblSelectedTile);
            this.panelEditing.Controls.Add(this.picSelTile);
            this.panelEditing.Controls.Add(this.tabTileMap);
            this.panelEditing.Enabled = false;
            this.panelEditing.Location = new System.Drawing.Point(0, 38);
            this.panelEditing.Name = "panelEditing";
            this.panelEditing.Size = new System.Drawing.Size(625, 334);
            this.panelEditing.TabIndex = 14;
            // 
            // panelOptions
            // 
            this.panelOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOptions.Controls.Add(this.chkCopyAttributes);
            this.panelOptions.Controls.Add(label3);
            this.panelOptions.Controls.Add(this.btnEditTile);
            this.panelOptions.Controls.Add(this.btnEditPalette);
            this.panelOptions.Controls.Add(this.customTileSelector1);
            this.panelOptions.Controls.Add(label2);
            this.panelOptions.Controls.Add(this.paletteSelector1);
            this.panelOptions.Controls.Add(this.chkIncludeCrc);
            this.panelOptions.Controls.Add(label4);
            this.panelOptions.Enabled = false;
            this.panelOptions.Location = new System.Drawing.Point(361, 134);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(264, 195);
            this.panelOptions.TabIndex = 17;
            // 
            // chkCopyAttributes
            // 
            this.chkCopyAttributes.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkCopyAttributes.AutoSize = true;
            this.chkCopyAttributes.Location = new System.Drawing.Point(86, 104);
            this.chkCopyAttributes.Name = "chkCopyAttributes";
            this.chkCopyAttributes.Size = new System.Drawing.Size(87, 23);
            this.chkCopyAttributes.TabIndex = 26;
            this.chkCopyAttributes.Text = "Copy attributes";
            this.chkCopyAttributes.UseVisualStyleBackColor = true;
            this.chkCopyAttributes.CheckedChanged += new System.EventHandler(this.chkCopyAttributes_CheckedChanged);
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(6, 69);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(253, 32);
            label3.TabIndex = 25;
            label3.Text = "Click on this button to copy current attributes to newly selected tiles:";
            // 
            // btnEditTile
            // 
            this.btnEditTile.AutoSize = true;
            this.btnEditTile.ContextMenuStrip = this.ctxTile;
            this.btnEditTile.Location = new System.Drawing.Point(184, 38);
            this.btnEditTile.Name = "btnEditTile";
            this.btnEditTile.Size = new System.Drawing.Size(75, 23);
            this.btnEditTile.SplitMenuStrip = this.ctxTile;
            this.btnEditTile.TabIndex = 23;
            this.btnEditTile.Text = "Edit...";
            this.btnEditTile.UseVisualStyleBackColor = true;
            this.btnEditTile.Click += new System.EventHandler(this.btnEditTile_Click);
            // 
            // ctxTile
            // 
            this.ctxTile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxTileAdd,
            this.editToolStripMenuItem1,
            this.ctxTileRemove});
            this.ctxTile.Name = "ctxCustomTile";
            this.ctxTile.Size = new System.Drawing.Size(153, 92);
            // 
            // editToolStripMenuItem1
            // 
            this.editToolStripMenuItem1.Name = "editToolStripMenuItem1";
            this.editToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.editToolStripMenuItem1.Text = "Edit...";
            this.editToolStripMenuItem1.Click += new System.EventHandler(this.btnEditTile_Click);
            // 
            // ctxTileRemove
            // 
            this.ctxTileRemove.Name = "ctxTileRemove";
            this.ctxTileRemove.Size = new System.Drawing.Size(152, 22);
            this.ctxTileRemove.Text = "Remove";
            this.ctxTileRemove.Click += new System.EventHandler(this.ctxTileRemove_Click);
            // 
            // btnEditPalette
            // 
            this.btnEditPalette.AutoSize = true;
            this.btnEditPalette.ContextMenuStrip = this.ctxPalette;
            this.btnEditPalette.Location = new System.Drawing.Point(184, 8);
            this.btnEditPalette.Name = "btnEditPalette";
            this.btnEditPalette.Size = new System.Drawing.Size(75, 23);
            this.btnEditPalette.SplitMenuStrip = this.ctxPalette;
            this.btnEditPalette.TabIndex = 22;
            this.btnEditPalette.Text = "Edit...";
            this.btnEditPalette.UseVisualStyleBackColor = true;
            this.btnEditPalette.Click += new System.EventHandler(this.btnEditPalette_Click);
            // 
            // ctxPalette
            // 
            this.ctxPalette.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxAddPalette,
            this.editToolStripMenuItem,
            this.ctxPaletteRemove});
            this.ctxPalette.Name = "ctxPalette";
            this.ctxPalette.Size = new System.Drawing.Size(118, 70);
            // 
            // ctxAddPalette
            // 
            this.ctxAddPalette.Name = "ctxAddPalette";
            this.ctxAddPalette.Size = new System.Drawing.Size(117, 22);
            this.ctxAddPalette.Text = "Add...";
            this.ctxAddPalette.Click += new System.EventHandler(this.ctxAddPalette_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.editToolStripMenuItem.Text = "Edit...";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.btnEditPalette_Click);
            // 
            // ctxPaletteRemove
            // 
            this.ctxPaletteRemove.Name = "ctxPaletteRemove";
            this.ctxPaletteRemove.Size = new System.Drawing.Size(117, 22);
            this.ctxPaletteRemove.Text = "Remove";
            this.ctxPaletteRemove.Click += new System.EventHandler(this.ctxPaletteRemove_Click);
            // 
            // customTileSelector1
            // 
            this.customTileSelector1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.customTileSelector1.DropDownHeight = 200;
            this.customTileSelector1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.customTileSelector1.FormattingEnabled = true;
            this.customTileSelector1.IntegralHeight = false;
            this.customTileSelector1.ItemHeight = 17;
            this.customTileSelector1.Location = new System.Drawing.Point(67, 38);
            this.customTileSelector1.Name = "customTileSelector1";
            this.customTileSelector1.Size = new System.Drawing.Size(110, 23);
            this.customTileSelector1.TabIndex = 21;
            this.customTileSelector1.SelectedTile += new color_it_gui.CustomTileSelector.TileEvent(this.CustomTileSelected);
            this.customTileSelector1.SelectedIndexChanged += new System.EventHandler(this.customTileSelector1_SelectedIndexChanged);
            this.customTileSelector1.AddTile += new color_it_gui.CustomTileSelector.TileEvent(this.customTileSelector1_AddTile);
            // 
            // paletteSelector1
            // 
            this.paletteSelector1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.paletteSelector1.DropDownHeight = 200;
            this.paletteSelector1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paletteSelector1.DropDownWidth = 120;
            this.paletteSelector1.FormattingEnabled = true;
            this.paletteSelector1.IntegralHeight = false;
            this.paletteSelector1.ItemHeight = 17;
            this.paletteSelector1.Location = new System.Drawing.Point(49, 8);
            this.paletteSelector1.Name = "paletteSelector1";
            this.paletteSelector1.Size = new System.Drawing.Size(128, 23);
            this.paletteSelector1.TabIndex = 16;
            this.paletteSelector1.PaletteSelected += new color_it_gui.PaletteSelector.PaletteEvent(this.PaletteSelected);
            this.paletteSelector1.SelectedIndexChanged += new System.EventHandler(this.paletteSelector1_SelectedIndexChanged);
            this.paletteSelector1.AddPalette += new color_it_gui.PaletteSelector.PaletteEvent(this.paletteSelector1_AddPalette);
            // 
            // chkIncludeCrc
            // 
            this.chkIncludeCrc.AutoSize = true;
            this.chkIncludeCrc.Location = new System.Drawing.Point(6, 133);
            this.chkIncludeCrc.Name = "chkIncludeCrc";
            this.chkIncludeCrc.Size = new System.Drawing.Size(103, 17);
            this.chkIncludeCrc.TabIndex = 10;
            this.chkIncludeCrc.Text = "Included in CRC";
            this.chkIncludeCrc.UseVisualStyleBackColor = true;
            this.chkIncludeCrc.CheckedChanged += new System.EventHandler(this.chkIncludeCrc_CheckedChanged);
            // 
            // lblSelectedTile
            // 
            this.lblSelectedTile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectedTile.AutoSize = true;
            this.lblSelectedTile.Location = new System.Drawing.Point(364, 27);
            this.lblSelectedTile.Name = "lblSelectedTile";
            this.lblSelectedTile.Size = new System.Drawing.Size(95, 13);
            this.lblSelectedTile.TabIndex = 16;
            this.lblSelectedTile.Text = "Please select a tile";
            // 
            // picSelTile
            // 
            this.picSelTile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picSelTile.Interpolation = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            this.picSelTile.Location = new System.Drawing.Point(470, 54);
            this.picSelTile.Name = "picSelTile";
            this.picSelTile.Size = new System.Drawing.Size(64, 64);
            this.picSelTile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSelTile.TabIndex = 15;
            this.picSelTile.TabStop = false;
            // 
            // tabTileMap
            // 
            this.tabTileMap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabTileMap.Controls.Add(this.pageTileset);
            this.tabTileMap.Controls.Add(this.pageMap);
            this.tabTileMap.Location = new System.Drawing.Point(6, 5);
            this.tabTileMap.Name = "tabTileMap";
            this.tabTileMap.SelectedIndex = 0;
            this.tabTileMap.Size = new System.Drawing.Size(349, 324);
            this.tabTileMap.TabIndex = 14;
            this.tabTileMap.SelectedIndexChanged += new System.EventHandler(this.tabTileMap_SelectedIndexChanged);
            // 
            // pageTileset
            // 
            this.pageTileset.AutoScroll = true;
            this.pageTileset.Controls.Add(this.tilesetRenderer1);
            this.pageTileset.Location = new System.Drawing.Point(4, 22);
            this.pageTileset.Name = "pageTileset";
            this.pageTileset.Padding = new System.Windows.Forms.Padding(3);
            this.pageTileset.Size = new System.Drawing.Size(341, 298);
            this.pageTileset.TabIndex = 0;
            this.pageTileset.Text = "Tileset";
            this.pageTileset.UseVisualStyleBackColor = true;
            // 
            // tilesetRenderer1
            // 
            this.tilesetRenderer1.Interpolation = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            this.tilesetRenderer1.Location = new System.Drawing.Point(0, 0);
            this.tilesetRenderer1.Name = "tilesetRenderer1";
            this.tilesetRenderer1.Size = new System.Drawing.Size(288, 432);
            this.tilesetRenderer1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tilesetRenderer1.TabIndex = 0;
            this.tilesetRenderer1.TabStop = false;
            this.tilesetRenderer1.MouseLeave += new System.EventHandler(this.tilesetRenderer1_MouseLeave);
            this.tilesetRenderer1.HoveredTile += new color_it_gui.TilesetRenderer.HoverTile(this.tilesetRenderer1_HoveredTile);
            this.tilesetRenderer1.TileSelected += new color_it_gui.TilesetRenderer.SelectedTile(this.tilesetRenderer1_TileSelected);
            // 
            // pageMap
            // 
            this.pageMap.AutoScroll = true;
            this.pageMap.Controls.Add(this.lcdRenderer1);
            this.pageMap.Location = new System.Drawing.Point(4, 22);
            this.pageMap.Name = "pageMap";
            this.pageMap.Padding = new System.Windows.Forms.Padding(3);
            this.pageMap.Size = new System.Drawing.Size(341, 298);
            this.pageMap.TabIndex = 1;
            this.pageMap.Text = "Map";
            this.pageMap.UseVisualStyleBackColor = true;
            // 
            // lcdRenderer1
            // 
            this.lcdRenderer1.Image = ((System.Drawing.Image)(resources.GetObject("lcdRenderer1.Image")));
            this.lcdRenderer1.Interpolation = System.Drawing.Drawing2D.InterpolationMode.Low;
            this.lcdRenderer1.Location = new System.Drawing.Point(0, 0);
            this.lcdRenderer1.Name = "lcdRenderer1";
            this.lcdRenderer1.Size = new System.Drawing.Size(256, 256);
            this.lcdRenderer1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.lcdRenderer1.TabIndex = 0;
            this.lcdRenderer1.TabStop = false;
            this.lcdRenderer1.MouseLeave += new System.EventHandler(this.tilesetRenderer1_MouseLeave);
            this.lcdRenderer1.HoveredTile += new color_it_gui.LcdRenderer.HoverTile(this.tilesetRenderer1_HoveredTile);
            this.lcdRenderer1.TileSelected += new color_it_gui.LcdRenderer.SelectedTile(this.tilesetRenderer1_TileSelected);
            // 
            // cboScenes
            // 
            this.cboScenes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScenes.FormattingEnabled = true;
            this.cboScenes.Location = new System.Drawing.Point(47, 9);
            this.cboScenes.Name = "cboScenes";
            this.cboScenes.Size = new System.Drawing.Size(121, 21);
            this.cboScenes.TabIndex = 15;
            this.cboScenes.SelectedIndexChanged += new System.EventHandler(this.cboScenes_SelectedIndexChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 14);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(38, 13);
            label1.TabIndex = 1;
            label1.Text = "Scene";
            // 
            // label4
            // 
            label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(3, 13);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(40, 13);
            label4.TabIndex = 7;
            label4.Text = "Palette";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 43);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(58, 13);
            label2.TabIndex = 19;
            label2.Text = "Custom tile";
            // 
            // btnAddScene
            // 
            this.btnAddScene.Location = new System.Drawing.Point(175, 9);
            this.btnAddScene.Name = "btnAddScene";
            this.btnAddScene.Size = new System.Drawing.Size(75, 23);
            this.btnAddScene.TabIndex = 17;
            this.btnAddScene.Text = "Add...";
            this.btnAddScene.UseVisualStyleBackColor = true;
            this.btnAddScene.Click += new System.EventHandler(this.btnAddScene_Click);
            // 
            // ctxTileAdd
            // 
            this.ctxTileAdd.Name = "ctxTileAdd";
            this.ctxTileAdd.Size = new System.Drawing.Size(152, 22);
            this.ctxTileAdd.Text = "Add...";
            this.ctxTileAdd.Click += new System.EventHandler(this.ctxTileAdd_Click);
            // 
            // DumpPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAddScene);
            this.Controls.Add(this.lblEditingInfo);
            this.Controls.Add(this.cboScenes);
            this.Controls.Add(this.panelEditing);
            this.Controls.Add(label1);
            this.Name = "DumpPanel";
            this.Size = new System.Drawing.Size(625, 372);
            this.panelEditing.ResumeLayout(false);
            this.panelEditing.PerformLayout();
            this.panelOptions.ResumeLayout(false);
            this.panelOptions.PerformLayout();
            this.ctxTile.ResumeLayout(false);
            this.ctxPalette.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSelTile)).EndInit();
            this.tabTileMap.ResumeLayout(false);
            this.pageTileset.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tilesetRenderer1)).EndInit();
            this.pageMap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcdRenderer1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion Components
        #region Private definitions
        /// <summary>
        /// Fixed-size boolean mask of selected tile indices plus an active flag. GetEnumerator lets
        /// foreach walk the selected indices in ascending order.
        /// </summary>
        private class Selection
        {
            /// <summary>
            /// Every method loops over exactly this many entries, so valid tile indices are 0 to
            /// COUNT-1.
            /// </summary>
            private const int COUNT = 384;
            public bool[] tiles = new bool[COUNT];
            public bool active = false;

            /// <summary>
            /// Returns the lowest selected index, or -1 when nothing is selected; callers treat -1
            /// as "no selection".
            /// </summary>
            public int firstTile()
            {
                for (int i = 0; i < COUNT; ++i) if (tiles[i]) return i;
                return -1;
            }

            public void deselectAll() 
            {
                active = false;
                for (int i = 0; i < COUNT; ++i) tiles[i] = false;
            }

            /// <summary>
            /// Marks lo..hi inclusive and clears everything else. For example, lo=5, hi=7 selects
            /// 5, 6 and 7. lo=7, hi=5 clears all entries and sets active false.
            /// </summary>
            public void selectRange(int lo, int hi)
            {
                active = lo <= hi;
                for (int i = 0; i < COUNT; ++i) tiles[i] = i >= lo && i <= hi;
            }
  
            /// <summary>
            /// Array.CopyTo writes newTiles over the mask from index 0, so a shorter array leaves
            /// later entries as they were. active is then recomputed from the result.
            /// </summary>
            public void selectTiles(bool[] newTiles)
            {
                newTiles.CopyTo(tiles, 0);
                active = firstTile() >= 0;
            }

            /// <summary>
            /// Yields lazily, so it reads the mask as iteration proceeds rather than taking a
            /// snapshot.
            /// </summary>
            public IEnumerator<int> GetEnumerator()
            {
                for (int i = 0; i < COUNT; ++i) if (tiles[i]) yield return i;
            }
        }
        #endregion
        #region Private fields
        private Form1 parentForm;
        private DumpField Dump;
        private Selection selection = new Selection();
        /// <summary>
        /// Text form of the whole selection as produced by Utils.rangeToText, used in the
        /// selected-tile label.
        /// </summary>
        private string SelectedTileName { get { return Utils.rangeToText(selection.tiles); } }
        /// <summary>
        /// These accessors go back through Dump on every use, so they always follow whatever
        /// Dump.SceneNo is at that moment.
        /// </summary>
        private SceneField Scene { get { return Dump.Scene; } }
        private CRCField Crc { get { return Scene.Crc; } }
        private Project Proj { get { return Dump.Proj; } }
        private List<Palette> Palettes { get { return Scene.Palettes; } }
        private SceneField.Tile[] Tiles { get { return Scene.Tiles; } }
        /// <summary>
        /// True while code writes values into the selectors or CRC checkbox, so their handlers
        /// return without changing tiles.
        /// </summary>
        private bool updatingControls = false;
        private Bitmap bmpSelTile;
        /// <summary>
        /// Starts true and is cleared at the end of the constructor. btnAddScene_Click also raises
        /// it while repopulating, so combo selection changes made by code do not reach setScene.
        /// </summary>
        private bool InternalProcessing = true;
        /// <summary>
        /// Whether lcdRenderer1 already holds data for the current scene; the map view is loaded
        /// only when its tab is actually shown.
        /// </summary>
        private bool alreadyDisplayedPage2 = false;
        /// <summary>
        /// Palette and custom tile captured by chkCopyAttributes_CheckedChanged and stamped onto
        /// newly selected tiles while commonAttribEnabled is true.
        /// </summary>
        private int commonAttribPalette;
        private int commonAttribCustomTile;
        private bool commonAttribEnabled = false;
        #endregion
        #region Constructor
        /// <summary>
        /// The order matters: controls must exist before the fields and scene list are used.
        /// InternalProcessing is cleared last so combo events raised during setup are ignored.
        /// </summary>
        public DumpPanel(Form1 parent, DumpField dump)
        {
            InitializeComponent();
            parentForm = parent;
            Dump = dump;
            initPictureBoxes();
            populateScenes();
            setScene(dump.SceneNo);
            InternalProcessing = false;
        }
        #endregion
        #region Private methods
        /// <summary>
        /// Fills the combo from the project's scene list and selects the dump's current scene.
        /// </summary>
        private void populateScenes()
        {
            cboScenes.setScenes(Dump.Proj.SceneList);
            cboScenes.selectScene(Dump.SceneNo);
        }

        /// <summary>
        /// Assigns the dump to scene sceneNo (-1 means none) and reloads every view for it. If the
        /// scene's CRC tiles conflict, the user chooses Yes to drop the conflicting tiles from the
        /// CRC, No to keep the scene as is, or Cancel to leave the dump without a scene.
        /// </summary>
        private void setScene(int sceneNo)
        {
            bool[] problem;
            int prevSceneNo = Dump.SceneNo;
            Dump.SceneNo = sceneNo;
            // The sceneNo check keeps Scene from being read when no scene is chosen.
            if (sceneNo >= 0 && !Scene.checkCompatibility(out problem))
            {
                // Button3 makes Cancel the default answer.
                switch (MessageBox.Show("Unable to add this image to this scene because some tiles used for the CRC would not match. Do you want to remove the problematic " + Utils.rangeToText(problem) + " tiles from the CRC? If you select no, the scene will be added anyway, but it will cause a problem later at compile time...", "Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button3))
                {
                    case DialogResult.Yes:
                        for (int i = 0; i < problem.Length; ++i) if (problem[i]) includeOrExcludeTile(Scene, i, false);
                        break;
                    case DialogResult.Cancel:
                        // Cancel detaches the dump from every scene rather than restoring
                        // prevSceneNo, and the combo is synced to match.
                        Dump.SceneNo = sceneNo = -1;
                        cboScenes.selectScene(-1);
                        break;
                }
            }
            panelEditing.Enabled = sceneNo != -1;
            // Compared after a possible Cancel. For example, prev 2, chosen 3, then Cancel gives
            // -1, which differs from 2, so the parent form is still updated.
            if (prevSceneNo != Dump.SceneNo)
            {
                parentForm.updateProject();
            }
            if (sceneNo == -1)
            {
                // With no scene, the tileset is drawn using the first scene in the list, and the
                // selectors are not refilled.
                tilesetRenderer1.setLcdData(Dump.VramData, Dump.Proj.SceneList[0]);
                return;
            }
            tilesetRenderer1.setLcdData(Dump.VramData, Scene);
            // The map is loaded now only if its tab is visible; otherwise
            // tabTileMap_SelectedIndexChanged loads it on first display.
            alreadyDisplayedPage2 = tabTileMap.SelectedIndex == 1;
            if (tabTileMap.SelectedIndex == 1)
            {
                lcdRenderer1.setLcdData(Dump.VramData, Dump.RegData, Dump.OamData, Scene);
            }
            paletteSelector1.CanAdd = true;
            paletteSelector1.CanDefault = false;
            paletteSelector1.setPalettes(Palettes);
            customTileSelector1.CanAdd = true;
            customTileSelector1.CanDefault = false;
            customTileSelector1.setTiles(Scene.customTilesAsPixelArray());
            lblEditingInfo.Text = "";
        }
     
        /// <summary>
        /// Dispatches to the renderer of the visible tab: index 0 is the tileset, any other index
        /// the map.
        /// </summary>
        private void redrawTilemap(bool redrawTilemap, bool drawSelection)
        {
            if (tabTileMap.SelectedIndex == 0)
            {
                tilesetRenderer1.redrawTilemap(redrawTilemap, drawSelection);
                return;
            }
            lcdRenderer1.redrawTilemap(redrawTilemap, drawSelection);
        }

        /// <summary>
        /// The 8x8 bitmap is stretched into a 64x64 box with nearest-neighbour interpolation, so
        /// each tile pixel shows as an 8x8 block.
        /// </summary>
        private void initPictureBoxes()
        {
            bmpSelTile = new Bitmap(8, 8);
            picSelTile.Size = new Size(64, 64);
        }

        /// <summary>
        /// -1 leaves the previous preview in place. Otherwise the tile is drawn with its own
        /// palette into the shared bitmap, which is reassigned so the box repaints.
        /// </summary>
        private void drawZoomedTile(int tileNo)
        {
            if (tileNo == -1) return;
            tilesetRenderer1.drawTile(bmpSelTile, 0, 0, tileNo, Scene.getPalette(tileNo));
            picSelTile.Image = bmpSelTile;
        }
        
        /// <summary>
        /// Reduces the selection to the values the option controls should show. A palette of -1
        /// means the tiles differ, as does an Indeterminate checkbox for CRC inclusion. Differing
        /// custom tiles give -3, because -1 is itself passed as a normal choice after a custom tile
        /// is removed. For example, tiles 4 and 5 with palettes 2 and 3 give palette -1.
        /// </summary>
        private void updateSelection()
        {
            int firstTile = selection.firstTile();
            if (firstTile == -1)
            {
                // With an empty selection, only the options panel is disabled; its controls keep
                // their old values.
                panelOptions.Enabled = false;
                return;
            }
            int palette = Scene.Tiles[firstTile].PaletteNo;
            bool included = Crc.TileIncluded[firstTile];
            CheckState checkState = included ? CheckState.Checked : CheckState.Unchecked;
            int customTile = Scene.Tiles[firstTile].CustomTileNo;
            foreach (int tile in selection)
            {
                if (Scene.Tiles[tile].PaletteNo != palette) palette = -1;
                if (Crc.TileIncluded[tile] != included) checkState = CheckState.Indeterminate;
                if (Scene.Tiles[tile].CustomTileNo != customTile) customTile = -3;
            }
            updatingControls = true;
            panelOptions.Enabled = selection.active;
            paletteSelector1.setSelection(palette);
            chkIncludeCrc.CheckState = checkState;
            customTileSelector1.selectTile(customTile);
            updatingControls = false;
        }

        /// <summary>
        /// Replaces the selection. When updateForm is true and copy-attributes is on, the stored
        /// palette and custom tile are written to every newly selected tile first, so
        /// updateSelection then shows those stamped values.
        /// </summary>
        private void selectTile(bool[] tiles, bool updateForm)
        {
            selection.selectTiles(tiles);
            if (updateForm)
            {
                if (commonAttribEnabled)
                {
                    foreach (int tile in selection)
                    {
                        Scene.Tiles[tile].PaletteNo = commonAttribPalette;
                        Scene.Tiles[tile].CustomTileNo = commonAttribCustomTile;
                    }
                    Proj.Modified = true;
                    redrawTilemap(true, true);
                    drawZoomedTile(selection.firstTile());
                }
                updateSelection();
            }
        }

        /// <summary>
        /// Chooses the label text. A hovered tile other than the first selected one shows both the
        /// hover and the selection. With no hover (-1), or hover on the first selected tile, an
        /// active selection shows only the selection. Otherwise only the hovered number is shown.
        /// </summary>
        private void updateSelectionLabel(int tileNo)
        {
            if (tileNo != -1 && tileNo != selection.firstTile())
            {
                lblSelectedTile.Text = "Tile " + tileNo + " (tile " + SelectedTileName + " selected)";
            }
            else if (selection.active)
            {
                lblSelectedTile.Text = "Tile " + SelectedTileName + " selected";
            }
            else
            {
                lblSelectedTile.Text = "Tile " + tileNo;
            }
        }
        #endregion
        #region Event handlers
        /// <summary>
        /// After the NewScene dialog succeeds, the parent and combo are refreshed with
        /// InternalProcessing raised, then setScene gets Items.Count - 2. For example, with 5 combo
        /// items that is index 3.
        /// </summary>
        private void btnAddScene_Click(object sender, EventArgs e)
        {
            NewScene newScene = new NewScene(Dump);
            if (newScene.ShowDialog() == DialogResult.OK)
            {
                InternalProcessing = true;
                parentForm.updateProject();
                populateScenes();
                InternalProcessing = false;
                setScene(cboScenes.Items.Count - 2);
            }
        }
        
        /// <summary>
        /// Handles only user-driven changes. It warns when the project has just one scene and that
        /// first scene is chosen.
        /// </summary>
        private void cboScenes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (InternalProcessing) return;
            setScene(cboScenes.selectedScene());
            if (Dump.Proj.SceneList.Count == 1 && cboScenes.selectedScene() == 0)
            {
                MessageBox.Show("The default scene is used for the game scenes that have not yet been colored. Thus it is not a good idea to use it for a known scene like this one. You should rather create a new scene by clicking on the Add button.\nYou can ignore this warning but it is recommended that you read the documentation first to understand the implications.", "About the default scene", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The editor changes the selected palette in place. On OK, the views are redrawn and the
        /// selector list is rebuilt so its entries reflect the new colours.
        /// </summary>
        private void btnEditPalette_Click(object sender, EventArgs e)
        {
            PaletteEditor paletteEditor = new PaletteEditor(paletteSelector1.selectedPalette(), Proj, Dump.SceneNo);
            if (paletteEditor.ShowDialog() == DialogResult.OK)
            {
                Proj.Modified = true;
                redrawTilemap(true, true);
                paletteSelector1.setPalettes(Palettes);
            }
        }

        /// <summary>
        /// The new number is read before the guard. Nothing is written while controls are being
        /// updated by code or when no tile is selected.
        /// </summary>
        private void PaletteSelected(object sender)
        {
            int newPalette = ((PaletteSelector)sender).selectedPaletteNo();
            if (updatingControls || !selection.active) return;
            foreach (int tile in selection)
            {
                Scene.Tiles[tile].PaletteNo = newPalette;
            }
            Proj.Modified = true;
            redrawTilemap(true, true);
            drawZoomedTile(selection.firstTile());
        }

        /// <summary>
        /// The new palette starts as a copy of the selected palette's colours when one exists. It
        /// joins Palettes only on OK, and is then selected and applied to the current selection
        /// through PaletteSelected.
        /// </summary>
        private void paletteSelector1_AddPalette(object sender)
        {
            Palette palette = Scene.createPalette();
            Palette origPalette = paletteSelector1.selectedPalette();
            if (origPalette != null) origPalette.Color.CopyTo(palette.Color, 0);
            PaletteEditor paletteEditor = new PaletteEditor(palette, Proj, Dump.SceneNo);
            if (paletteEditor.ShowDialog() == DialogResult.OK)
            {
                Palettes.Add(palette);
                Proj.Modified = true;
                paletteSelector1.setPalettes(Palettes);
                paletteSelector1.setSelection(Palettes.Count - 1);
                PaletteSelected(paletteSelector1);
            }
        }

        /// <summary>
        /// Applies the checkbox to selected tiles in ascending order and stops at the first
        /// refusal. For example, with tiles 3, 4 and 5 where tile 4 is refused, 3 keeps the change,
        /// 4 is reverted and the checkbox shows its state, and 5 is untouched.
        /// </summary>
        private void chkIncludeCrc_CheckedChanged(object sender, EventArgs e)
        {
            if (updatingControls) return;
            foreach (int tile in selection)
            {
                if (!includeOrExcludeTile(Scene, tile, chkIncludeCrc.Checked))
                {
                    updatingControls = true;
                    chkIncludeCrc.Checked = Crc.TileIncluded[tile];
                    updatingControls = false;
                    return;
                }
            }
        }
        
        /// <summary>
        /// Sets a tile's CRC flag and returns false if the change was rolled back. The flag is
        /// written before the checks because they read it. Including is tested against this scene's
        /// dumps; excluding is tested against the whole project for scenes that would share a CRC.
        /// On failure, a message lists the offenders and the old flag is restored. An unchanged
        /// state returns true without marking the project modified.
        /// </summary>
        public static bool includeOrExcludeTile(SceneField scene, int tile, bool included)
        {
            if (scene.Crc.TileIncluded[tile] == included) return true;
            scene.Crc.TileIncluded[tile] = included;
            string errMessage;
            if (included)
            {
                if (!scene.checkCompatibility())
                {
                    errMessage = "The tile " + tile + " cannot be included to the CRC because it differs in several dumps that use the scene " + scene.Name + ".\nPlease check the images included to this scene:\n";
                    foreach (DumpField d in scene.getAssociatedDumps())
                    {
                        errMessage += "    - " + d.FileName + "\n";
                    }
                    MessageBox.Show(errMessage + "Tile inclusion aborted.", "Cannot check tile", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    scene.Crc.TileIncluded[tile] = false;
                    return false;
                }
            }
            else
            {
                List<SceneField> problems = scene.Proj.checkCompatibility();
                if (problems.Count > 0)
                {
                    errMessage = "The tile " + tile + " cannot be excluded from the CRC because it would make the following scenes to give the same CRC:\n";
                    foreach (SceneField s in problems)
                    {
                        errMessage += "    - " + s.Name + "\n";
                    }
                    MessageBox.Show(errMessage + "Tile exclusion aborted.", "Cannot uncheck tile", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    scene.Crc.TileIncluded[tile] = true;
                    return false;
                }
            }
            scene.Proj.Modified = true;
            return true;
        }
    
        /// <summary>
        /// Shared by both renderers; -1 makes the label describe the selection alone.
        /// </summary>
        private void tilesetRenderer1_TileSelected(object sender, bool[] tiles)
        {
            selectTile(tiles, true);
            updateSelectionLabel(-1);
        }

        /// <summary>
        /// Previews the tile under the mouse and describes it alongside the selection.
        /// </summary>
        private void tilesetRenderer1_HoveredTile(object sender, int tileNo, bool mouseDown)
        {
            drawZoomedTile(tileNo);
            updateSelectionLabel(tileNo);
        }

        /// <summary>
        /// Restores the preview and label to the first selected tile; with no selection, the last
        /// hovered tile stays shown.
        /// </summary>
        private void tilesetRenderer1_MouseLeave(object sender, EventArgs e)
        {
            if (!selection.active) return;
            drawZoomedTile(selection.firstTile());
            lblSelectedTile.Text = "Tile " + SelectedTileName + " selected";
        }

        /// <summary>
        /// The map is loaded the first time its tab is shown for the current scene. The flag is
        /// then set whichever tab is active, and the visible view is redrawn with drawSelection
        /// false.
        /// </summary>
        private void tabTileMap_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabTileMap.SelectedIndex == 1 && !alreadyDisplayedPage2)
            {
                lcdRenderer1.setLcdData(Dump.VramData, Dump.RegData, Dump.OamData, Scene);
            }
            alreadyDisplayedPage2 = true;
            redrawTilemap(true, false);
        }
        
        /// <summary>
        /// The new custom tile is built from VRAM at the first selected tile. On OK it is added,
        /// the list and any visible map are reloaded, and it is selected and applied to the current
        /// selection.
        /// </summary>
        private void customTileSelector1_AddTile(object sender)
        {
            CustomTile tile = Scene.createCustomTile(Dump.VramData, selection.firstTile());
            CustomTileEditor customTileEditor = new CustomTileEditor(tile, Scene, Dump.RegData, true);
            if (customTileEditor.ShowDialog() == DialogResult.OK)
            {
                Scene.CustomTiles.Add(tile);
                Proj.Modified = true;
                customTileSelector1.setTiles(Scene.customTilesAsPixelArray());
                alreadyDisplayedPage2 = tabTileMap.SelectedIndex == 1;
                if (tabTileMap.SelectedIndex == 1)
                {
                    lcdRenderer1.setLcdData(Dump.VramData, Dump.RegData, Dump.OamData, Scene);
                }
                customTileSelector1.selectTile(Scene.CustomTiles.Count - 1);
                CustomTileSelected(customTileSelector1);
            }
        }

        /// <summary>
        /// Edits the custom tile at the selector's index in place; on OK the list and any visible
        /// map are reloaded.
        /// </summary>
        private void btnEditTile_Click(object sender, EventArgs e)
        {
            CustomTile tile = Scene.CustomTiles[customTileSelector1.selectedTile()];
            CustomTileEditor customTileEditor = new CustomTileEditor(tile, Scene, Dump.RegData, false);
            if (customTileEditor.ShowDialog() == DialogResult.OK)
            {
                customTileSelector1.setTiles(Scene.customTilesAsPixelArray());
                alreadyDisplayedPage2 = tabTileMap.SelectedIndex == 1;
                if (tabTileMap.SelectedIndex == 1)
                {
                    lcdRenderer1.setLcdData(Dump.VramData, Dump.RegData, Dump.OamData, Scene);
                }
                Proj.Modified = true;
            }
        }

        /// <summary>
        /// Mirrors PaletteSelected for custom tiles, but redraws only when the Map tab is visible.
        /// </summary>
        private void CustomTileSelected(object sender)
        {
            int newCustomTileNo = ((CustomTileSelector)sender).selectedTile();
            if (updatingControls || !selection.active) return;
            foreach (int tile in selection)
            {
                Scene.Tiles[tile].CustomTileNo = newCustomTileNo;
            }
            if (tabTileMap.SelectedIndex == 1)
            {
                redrawTilemap(true, true);
            }
            Proj.Modified = true;
        }

        /// <summary>
        /// Edit is enabled only when the selector reports an index of 0 or more.
        /// </summary>
        private void customTileSelector1_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnEditTile.Enabled = customTileSelector1.selectedTile() >= 0;
        }

        /// <summary>
        /// Palette 0 can be edited but not removed from the menu.
        /// </summary>
        private void paletteSelector1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int paletteNo = paletteSelector1.selectedPaletteNo();
            btnEditPalette.Enabled = paletteNo >= 0;
            ctxPaletteRemove.Enabled = paletteNo > 0;
        }

        /// <summary>
        /// Only Yes removes the palette. Selection then falls back to palette 0, which
        /// PaletteSelected applies to any selected tiles.
        /// </summary>
        private void ctxPaletteRemove_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete " + paletteSelector1.SelectedItem + "?", "Question", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Scene.removePalette(paletteSelector1.selectedPaletteNo());
                Proj.Modified = true;
                paletteSelector1.setPalettes(Palettes);
                paletteSelector1.setSelection(0);
                PaletteSelected(paletteSelector1);
            }
        }

        /// <summary>
        /// After removal, selection is set to -1, and CustomTileSelected applies -1 to any selected
        /// tiles.
        /// </summary>
        private void ctxTileRemove_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete " + customTileSelector1.SelectedItem + "?", "Question", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Scene.removeCustomTile(customTileSelector1.selectedTile());
                Proj.Modified = true;
                customTileSelector1.setTiles(Scene.customTilesAsPixelArray());
                customTileSelector1.selectTile(-1);
                CustomTileSelected(customTileSelector1);
            }

        }

        /// <summary>
        /// Always clears the stored attributes first. A palette below 0 or a custom tile below -1
        /// (such as the mixed value -3) cannot be copied. Unchecking then re-enters this handler
        /// with Checked false, leaving copying off.
        /// </summary>
        private void chkCopyAttributes_CheckedChanged(object sender, EventArgs e)
        {
            commonAttribEnabled = false;
            if (chkCopyAttributes.Checked)
            {
                if (paletteSelector1.selectedPaletteNo() < 0 || customTileSelector1.selectedTile() < -1)
                {
                    MessageBox.Show("Unable to copy current attributes because some are in an undetermined state.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    chkCopyAttributes.Checked = false;
                }
                else
                {
                    commonAttribPalette = paletteSelector1.selectedPaletteNo();
                    commonAttribCustomTile = customTileSelector1.selectedTile();
                    commonAttribEnabled = true;
                }
            }

        }

        /// <summary>
        /// Menu shortcut for the palette selector's add flow.
        /// </summary>
        private void ctxAddPalette_Click(object sender, EventArgs e)
        {
            paletteSelector1_AddPalette(sender);
        }

        /// <summary>
        /// Menu shortcut for the custom tile selector's add flow.
        /// </summary>
        private void ctxTileAdd_Click(object sender, EventArgs e)
        {
            customTileSelector1_AddTile(sender);
        }
        #endregion
	}
}
