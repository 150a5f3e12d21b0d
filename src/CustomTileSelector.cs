/*
 * Owner-drawn drop-down listing an optional (Default) item, None, one item per 8x8 tile and an
 * optional Add... item, with each tile drawn beside its name. setTiles turns the tile bytes into
 * one tall bitmap and rebuilds the items, and OnDrawItem copies each tile's band from that bitmap.
 * FirstTile maps item positions to tile numbers for selectedTile and selectTile, and
 * InternalProcessing keeps selection changes made by the code from raising AddTile or
 * SelectedTile.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace color_it_gui
{
    /// <summary>
    /// Represents a custom tile selector.
    /// </summary>
    public partial class CustomTileSelector : ComboBox
    {
        /// <summary>
        /// Minimum item height and extra item width, in pixels.
        /// </summary>
        private const int startPoint = 20;

        public delegate void TileEvent(object sender);

        public event TileEvent AddTile;
        public event TileEvent SelectedTile;
        /// <summary>
        /// Item index before the latest change; -1 means none. It is restored after an Add... pick
        /// and reused by setTiles.
        /// </summary>
        private int lastSelection = -1;
        
        /// <summary>
        /// Tile pixel data.
        /// </summary>
        private byte []data;
        /// <summary>
        /// Tiles are stacked vertically, with tile n in rows n*8 to n*8+7.
        /// </summary>
        private Bitmap bmpTiles = null;
        private int nTiles = 0;

        private bool InternalProcessing = false;

        public CustomTileSelector()
        {
            InitializeComponent();
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Set this before setTiles, because changing it later shifts the item-to-tile mapping
        /// without rebuilding the items.
        /// </summary>
        private bool hasDefault = false;
        /// <summary>
        /// Sets whether the default option can be selected.
        /// </summary>
        [Description("Sets whether the default option can be selected.")]
        [DefaultValue(false)]
        public bool CanDefault
        {
            get { return hasDefault; }
            set { hasDefault = value; }
        }

        private bool canAdd = false;
        /// <summary>
        /// Sets whether a new palette can be added.
        /// </summary>
        [Description("Sets whether a new palette can be added.")]
        [DefaultValue(false)]
        public bool CanAdd
        {
            get { return canAdd; }
            set { canAdd = value; }
        }

        /// <summary>
        /// Set tile data.
        /// </summary>
        public unsafe void setTiles(byte []tileData)
        {
            InternalProcessing = true;
            
            //Add tiles
            Items.Clear();
            if (hasDefault) Items.Add("(Default)");
            Items.Add("None");

            if (bmpTiles != null) bmpTiles.Dispose();
            if (tileData.Length > 0)
            {
                // Each input byte is one pixel and indexes this four-shade palette directly, so
                // every byte must be 0 to 3.
                uint[] CgbPalette = new uint[4] { 0xFFFFFFFF, 0xFFC0C0C0, 0xFF808080, 0xFF000000 };
                int dataOffset = 0;

                // Each tile is 64 bytes, and trailing bytes short of a whole tile are not drawn.
                nTiles = tileData.Length / 64;
                data = tileData;

                //First, draw tiles into a bitmap
                bmpTiles = new Bitmap(8, nTiles * 8);
                BitmapData bmpData = bmpTiles.LockBits(new Rectangle(0, 0, bmpTiles.Width, bmpTiles.Height),
                    ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                // One pointer walks the whole bitmap, because an 8-pixel 32bpp row is 32 bytes
                // with no padding, so the pixel order matches the byte order.
                uint* bmpPixels = (uint*)bmpData.Scan0.ToPointer();

                for (int tileNo = 0; tileNo < nTiles; tileNo++)
                {
                    Items.Add("Tile " + tileNo);

                    for (int y = 0; y < 8; y++)
                        for (int x = 0; x < 8; x++)
                        {
                            *bmpPixels++ = CgbPalette[tileData[dataOffset++]];
                        }
                }

                bmpTiles.UnlockBits(bmpData);
            }
            else
            {
                bmpTiles = null;
                data = null;
                nTiles = 0;
            }

            if (canAdd)
                Items.Add("Add...");

            // nTiles - FirstTile is the index just past the tiles. With (Default) and 3 tiles the
            // limit is 5, so a previous Tile 2 at index 4 is kept; with 1 tile the limit is 3 and
            // item 0 is chosen.
            this.SelectedIndex = lastSelection < nTiles - FirstTile ? lastSelection : 0;
            InternalProcessing = false;
        }

        /// <summary>
        /// Obtain selected tile index.
        /// </summary>
        public int selectedTile()
        {
            return this.SelectedIndex + FirstTile;
        }

        /// <summary>
        /// Tile number of item 0. This offset makes None -1 and Tile 0 zero in both layouts, and
        /// makes Add... nTiles.
        /// </summary>
        private int FirstTile
        {
            get
            {
                if (hasDefault) return -2;
                return -1;
            }
        }

        /// <summary>
        /// Select a tile by index.
        /// </summary>
        public void selectTile(int tileNo)
        {
            InternalProcessing = true;
            // -3 clears the selection. For example, with (Default) shown, -2 selects item 0.
            if (tileNo == -3) this.SelectedIndex = -1;
            else this.SelectedIndex = tileNo - FirstTile;
            InternalProcessing = false;
        }

        protected override void  OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();

            if (e.Index != -1)
            {
                Graphics g = e.Graphics;
                Rectangle rect = e.Bounds;

                //Draw tile box
                Rectangle rectPalette = rect;
                // Width becomes Left + Height, which gives a square as wide as the item is tall
                // when the item starts at x 0.
                rectPalette.Width = rectPalette.Left + 4 + (rectPalette.Height - 4);
                
                string stringText = Items[e.Index].ToString();

                int index = e.Index + FirstTile;

                // (Default), None and Add... map to -2, -1 and nTiles, so they get no picture.
                if (data != null && index >= 0 && index < (data.Length / 64))
                {
                    int paletteY = index * 8;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                    g.DrawImage(bmpTiles, new Rectangle(rectPalette.X + 3, rectPalette.Y + 2, rectPalette.Height - 4, rectPalette.Height - 4),
                        new Rectangle (0, paletteY, 8, 8),
                        GraphicsUnit.Pixel);

                    rect.X = rectPalette.Right;
                }

                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.LineAlignment = StringAlignment.Center;

                if ((e.State & DrawItemState.Selected) == 0)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Window, rect);
                    e.Graphics.DrawString(stringText,
                        this.Font,
                        SystemBrushes.WindowText, rect, stringFormat);
                }
                else
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, rect);
                    e.Graphics.DrawString(stringText,
                        this.Font,
                        SystemBrushes.HighlightText, rect, stringFormat);
                }
                stringFormat.Dispose();
            }

            e.DrawFocusRectangle();
        }
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            string stringText = Items[e.Index].ToString();
            SizeF stringSize = e.Graphics.MeasureString(stringText, this.Font);

            // Text 13 pixels high gives max(18, 20) = 20.
            e.ItemHeight = Math.Max((int)stringSize.Height + 5, startPoint);
            e.ItemWidth = (int)stringSize.Width + startPoint;
        }

        private void CustomTileSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!InternalProcessing)
            {
                // Only Add... maps to nTiles or more. After AddTile runs, the selection reverts to
                // lastSelection so Add... never stays selected; with no AddTile handler, the pick
                // goes to SelectedTile instead.
                if (selectedTile() >= nTiles && AddTile != null)
                {
                    AddTile(sender);
                    InternalProcessing = true;
                    this.SelectedIndex = lastSelection;
                    InternalProcessing = false;
                }
                else if (SelectedTile != null)
                {
                    SelectedTile(this);
                }
            }
            // The value is kept even for internal changes, so selectTile and setTiles also set
            // what an Add... pick reverts to.
            lastSelection = this.SelectedIndex;
        }
    }
}
