/*
 * Draws a 32 by 32 map of 8x8 tiles into a 256x256 bitmap and lets the user drag a rectangular
 * tile selection over it. setLcdData must run first: it stores the data arrays, unpacks the tiles
 * and does the first draw. redrawTilemap rebuilds bmpBg when asked, copies it into bmpComposite
 * (the shown Image) and outlines the selection on top. Mouse handlers turn control coordinates
 * into tile cells, raising HoveredTile on each new cell and TileSelected on release.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace color_it_gui
{
    public class LcdRenderer : MyPictureBox
    {
        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The Graphics is disposed before bmpComposite, the bitmap it draws into.
                gbmpComposite.Dispose();
                penSelection.Dispose();
                bmpBg.Dispose();
                bmpComposite.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // LcdRenderer
            // 
            this.Size = new System.Drawing.Size(256, 256);
            this.SizeMode = PictureBoxSizeMode.StretchImage;
            this.MouseLeave += new System.EventHandler(this.LcdRenderer_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LcdRenderer_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LcdRenderer_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LcdRenderer_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public bool EnableBg = true;
        public bool EnableWin;
        public bool EnableObj;

        private byte[] vram;
        private byte[] io;
        private byte[] oam;
        private byte[] decompressedTiles;
        private byte[] decompressedCustomTiles;

        private SceneField Scene;

        Bitmap bmpBg = new Bitmap(256, 256);
        Bitmap bmpComposite = new Bitmap(256, 256);
        Graphics gbmpComposite;

        bool selectionActive = false;
        bool mouseDown = false;
        Pen penSelection;
        bool[,] tileSelected = new bool[32, 32];
        Point mouseDownTile;
        /// <summary>
        /// selStart defaults to (0,0), so with selEnd at (-1,-1) the first setSelection call always
        /// sees a change and redraws.
        /// </summary>
        Point selStart, selEnd = new Point(-1, -1); // no tile, so that the first selection is drawn
        Point lastHoveredTile;

        public delegate void HoverTile(object sender, int tileNo, bool mouseDown);
        public event HoverTile HoveredTile;

        public delegate void SelectedTile(object sender, bool[] tiles);
        public event SelectedTile TileSelected;

        public LcdRenderer()
        {
            InitializeComponent();
            gbmpComposite = Graphics.FromImage(bmpComposite);
            penSelection = new Pen(Color.Red, 2);
        }

        public void setLcdData(byte[] vramData, byte[] regData, byte[] oamData, SceneField scene)
        {
            this.vram = vramData;
            this.io = regData;
            this.oam = oamData;
            this.Scene = scene;
            // decompressedTiles holds one byte per pixel, 64 per tile, as drawTile indexes it.
            this.decompressedTiles = Utils.decompressGbTiles(vramData);
            this.Image = bmpComposite;
            decompressedCustomTiles = SceneField.customTilesAsPixelArray(scene.CustomTiles);
            redrawTilemap(true, true);
        }

        public void redrawTilemap(bool tilemap, bool selection)
        {
            if (tilemap)
            {
                drawBg();
            }
            // Copying the clean bmpBg over bmpComposite also erases the previous selection
            // outline, so a selection-only redraw can skip drawBg.
            gbmpComposite.DrawImage(bmpBg, 0, 0);

            if (selection)
            {
                drawSelection();
            }
            this.Refresh();
        }

        unsafe private void drawTile(int* pixels, int tileNo, int[] colorTrans, int[] palette)
        {
            // Each 8x8 tile takes 64 consecutive bytes; every byte passes through colorTrans and
            // then the palette to give a 32-bit pixel.
            int addr = 8 * 8 * tileNo;
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    *(pixels++) = palette[colorTrans[decompressedTiles[addr++]]];
                }
                // After 8 pixels the pointer jumps to the same column on the next row, since the
                // bitmap row is 256 ints.
                pixels += (256 - 8);
            }
        }
        unsafe private void drawCustomTile(int* pixels, int tileNo, int[] colorTrans, int[] palette)
        {
            int addr = 8 * 8 * tileNo;
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    *(pixels++) = palette[colorTrans[decompressedCustomTiles[addr++]]];
                }
                pixels += (256 - 8);
            }
        }

        int bg_map;
        int lcdc;
        unsafe private void drawBg()
        {
            int[] colorTrans = Utils.translatePalette(io[0x47]);
            BitmapData data = bmpBg.LockBits(new Rectangle(0, 0, bmpBg.Width, bmpBg.Height), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            int* pixels = (int*)data.Scan0.ToPointer();

            lcdc = io[0x40];
            // Bit 0x8 of the register byte chooses which of two 32x32 maps in vram is read: offset
            // 0x1800 or 0x1C00.
            bg_map = (lcdc & 0x8) == 0 ? 0x1800 : 0x1C00;

            for (int yb = 0; yb < 32; yb++)
            {
                for (int xb = 0; xb < 32; xb++)
                {
                    int tileno = readMap(xb, yb);
                    int custom_tileno = Scene.getCustomTileNo(tileno);
                    if (custom_tileno == -1)
                    {
                        // Tiles with no custom replacement (getCustomTileNo gives -1) come from
                        // vram; both branches use the palette of the map's tile number.
                        drawTile(pixels + xb * 8, tileno, colorTrans, Scene.getPalette(tileno));
                    }
                    else
                    {
                        drawCustomTile(pixels + xb * 8, custom_tileno, colorTrans, Scene.getPalette(tileno));
                    }
                }
                // Tile drawing never moves this row-start pointer, so after 32 tiles it skips 8
                // pixel rows to the next tile row.
                pixels += 8 * 256;
            }
            bmpBg.UnlockBits(data);
        }

        private int readMap(int x, int y)
        {
            int tileno = vram[bg_map + y * 32 + x];
            // When bit 0x10 is clear, bytes below 128 move up by 0x100 (5 becomes 261). Bytes 128
            // to 255 come out unchanged: 200 is 0xC8, ~0xC8 & 0x7f is 55, and 255 - 55 is 200.
            // Results therefore span 0 to 383.
            if ((lcdc & 0x10) == 0)
            { // change to signed
                if ((tileno & 255) < 128)
                {
                    tileno += 0x100;
                }
                else
                {
                    tileno = (255 - (~tileno & 0x7f));
                }
            }
            return tileno;
        }
        private int readMap(Point p)
        {
            return readMap(p.X, p.Y);
        }

        private void drawSelection()
        {
            if (!selectionActive)
            {
                return;
            }
            Point p = new Point(selStart.X * 8, selStart.Y * 8);
            // Both corners are inclusive: selStart (2,3) and selEnd (4,3) give a rectangle at
            // (16,24) sized 24x8.
            Size s = new Size((selEnd.X - selStart.X + 1) * 8, (selEnd.Y - selStart.Y + 1) * 8);
            gbmpComposite.DrawRectangle(penSelection, new Rectangle(p, s));
        }

        private void setSelection(Point p1, Point p2, bool updateForm)
        {
            Point start, end;
            // Corners are normalised, so dragging up or left still gives start <= end.
            start = new Point(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y));
            end = new Point(Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
            if (start != selStart || end != selEnd)
            {
                selStart = start;
                selEnd = end;
                redrawTilemap(false, true);
            }
			
            if (updateForm)
            {
                // 384 flags cover every tile number readMap can return (0 to 383). The same tile
                // used in several cells just sets its flag again.
                bool[] tiles = new bool[32 * 12];
                for (int i = selStart.Y; i <= selEnd.Y; i++)
                {
                    for (int j = selStart.X; j <= selEnd.X; j++)
                    {
                        tiles[readMap(j, i)] = true;
                    }
                }
                if (TileSelected != null)
                {
                    TileSelected(this, tiles);
                }
            }
        }

        private Point getTileAt(MouseEventArgs e)
        {
            int x, y;
            // SizeMode is StretchImage, so coordinates are scaled to the 256-pixel bitmap: on a
            // 512-wide control, e.X of 100 maps to 50, tile column 6.
            x = e.X * bmpComposite.Width / this.Width;
            y = e.Y * bmpComposite.Height / this.Height;
            return new Point(
                Math.Max(0, Math.Min(x / 8, 31)),
                Math.Max(0, Math.Min(y / 8, 31)));
        }

        private void LcdRenderer_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            mouseDown = true;
            selectionActive = true;
            mouseDownTile = getTileAt(e);
            // The drag starts as a single cell; TileSelected is raised only on release.
            setSelection(mouseDownTile, mouseDownTile, false);			
        }

        private void LcdRenderer_MouseLeave(object sender, System.EventArgs e)
        {
            // Leaving the control ends the drag without raising TileSelected, although the
            // selection stays drawn.
            mouseDown = false;
        }

        private void LcdRenderer_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            mouseDown = false;
            // MouseUp reports the selection even when it was already drawn during the drag.
            setSelection(mouseDownTile, getTileAt(e), true);
        }

        private void LcdRenderer_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Point newPoint = getTileAt(e);
            // Hover and drag handling run only when the pointer enters a new cell, not on every
            // mouse move.
            if (newPoint != lastHoveredTile)
            {
                if (HoveredTile != null)
                {
                    HoveredTile(this, readMap(newPoint), mouseDown);
                }
                if (mouseDown)
                {
                    setSelection(mouseDownTile, newPoint, false);
                }
            }
            lastHoveredTile = newPoint;
        }
    }
}
