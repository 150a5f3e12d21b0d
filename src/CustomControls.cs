/*
 * Picture-box controls for showing tile graphics. MyPictureBox paints with a chosen interpolation
 * mode. TilesetRenderer builds on it to show a 16 by 24 grid of 8x8 tiles decoded from VRAM data,
 * with each tile coloured by its scene palette. Tiles are rendered once into one bitmap and copied
 * into the displayed one, where the red selection outline is drawn. Mouse handlers map the pointer
 * to tile numbers, report hovering as it changes, and report the selected range as one flag per
 * tile on release.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel;

namespace color_it_gui
{
	public class MyPictureBox : PictureBox
	{
		InterpolationMode interpolation = InterpolationMode.NearestNeighbor;

		[DefaultValue(typeof(InterpolationMode), "NearestNeighbor")]
		[Description("The interpolation used to render the image.")]
		public InterpolationMode Interpolation
		{
			get
			{
				return interpolation;
			}
			set
			{
				// Invalid is rejected up front; any accepted value triggers a repaint.
				if (value == InterpolationMode.Invalid)
					throw new System.ArgumentException("\"Invalid\" is not a valid value.");
				else
					interpolation = value;
				this.Invalidate();
			}
		}

		public MyPictureBox() {
			InitializeComponent();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			pe.Graphics.InterpolationMode = interpolation;
			// With nearest-neighbour scaling, the half-pixel offset keeps enlarged pixels as even
			// blocks instead of shifting them by half a source pixel.
			if (pe.Graphics.InterpolationMode == InterpolationMode.NearestNeighbor) {
				pe.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
			} else {
				pe.Graphics.PixelOffsetMode = PixelOffsetMode.Default;
			}
			base.OnPaint(pe);
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing)  {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
		}
		#endregion
	}

	public class TilesetRenderer : MyPictureBox
	{
		/// <summary>
		/// 16 x 24 = 384 tiles, numbered row by row; 0x17F is the last index and 384 the size of
		/// the selection array.
		/// </summary>
		const int tilesWide = 16;
		const int tilesTall = 24;

		/// <summary>
		/// One byte per pixel, 64 bytes per tile in row order; each byte is a palette index.
		/// </summary>
		byte[] decompressedTiles;
		/// <summary>
		/// bmpTiles holds the rendered tiles and grid lines; bmpTilesDis is what the control shows,
		/// a copy of bmpTiles with the selection outline on top.
		/// </summary>
		Bitmap bmpTiles, bmpTilesDis;
		Graphics gbmpTiles, gbmpTilesDis;
		SceneField Scene;
		Pen penBorder, penSelection;
		bool mouseDown = false;
		/// <summary>
		/// Inclusive tile range of the current selection, kept with selectedTile &lt;=
		/// selectedTileHi; -1 before any click.
		/// </summary>
		int selectedTile = -1, selectedTileHi = -1;
		/// <summary>
		/// Each cell is an 8-pixel tile plus a one-pixel grid line, giving a 144 by 216 bitmap.
		/// </summary>
		int cellSize = 9;
		int downTile = -1;
		int lastHoveredTile = -1;

		public byte[] DecompressedTiles {
			get { return decompressedTiles; }
		}

		public delegate void HoverTile(object sender, int tileNo, bool mouseDown);
		public delegate void SelectedTile(object sender, bool[] tiles);

		public event HoverTile HoveredTile;
        public event SelectedTile TileSelected;

		public TilesetRenderer()
		{
			InitializeComponent();
            this.bmpTiles = new Bitmap(tilesWide * cellSize, tilesTall * cellSize);
            this.gbmpTiles = Graphics.FromImage(bmpTiles);

            this.bmpTilesDis = new Bitmap(tilesWide * cellSize, tilesTall * cellSize);
            this.gbmpTilesDis = Graphics.FromImage(bmpTilesDis);

            this.penBorder = new Pen(Color.Blue);
            this.penSelection = new Pen(Color.Red, 2);
		}

		/// <summary>
		/// Scene is assigned before the redraw because drawTiles reads each tile's palette from it.
		/// </summary>
		public void setLcdData(byte[] vramData, SceneField scene) {
            decompressedTiles = Utils.decompressGbTiles(vramData);
			this.Scene = scene;
			redrawTilemap(true, false);
			this.Image = bmpTilesDis;
		}

		/// <summary>
		/// Writes one 8x8 tile into locked 32-bit pixel memory. Stride is counted in pixels, so
		/// after each row of 8 the pointer skips stride - 8 to reach the start of the next row.
		/// </summary>
		private unsafe void drawTile(int* ptr, int stride, int tileNo, int[] palette) {
			int tileBaseAddr = 64 * tileNo;
			for (int y = 0; y < 8; y++) {
				for (int x = 0; x < 8; x++) {
					*ptr++ = palette[decompressedTiles[tileBaseAddr++]];
				}
				ptr += stride - 8;
			}
		}

		public void drawTile(Bitmap bmp, int x, int y, int tileNo, int[] palette) {
			int tileBaseAddr = 64 * tileNo;
			Color[] pal = { Color.FromArgb(palette[0]), Color.FromArgb(palette[1]), Color.FromArgb(palette[2]), Color.FromArgb(palette[3]) };
			for (int row = y; row < y + 8; row++) {
				for (int col = x; col < x + 8; col++) {
					bmp.SetPixel(col, row, pal[decompressedTiles[tileBaseAddr++]]);
				}
			}
		}

		private unsafe void drawTiles() {
			int tileNo = 0;
			BitmapData dataPtr = bmpTiles.LockBits(new Rectangle(0, 0, bmpTiles.Width, bmpTiles.Height),
				ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			int* ptr = (int*)dataPtr.Scan0.ToPointer();
			int stride = dataPtr.Stride / 4;
			for (int y = 0; y < tilesTall; y++) {
				for (int x = 0; x < tilesWide; x++) {
					int[] palette = Scene.getPalette(tileNo);
					// Column x starts x * cellSize pixels in; e.g. tile 17 lands at pixel (9, 9).
					drawTile(ptr + x * cellSize, stride, tileNo++, palette);
				}
				ptr += stride * cellSize;
			}
			bmpTiles.UnlockBits(dataPtr);
			// Grid lines go in the last pixel column and row of each cell (8, 17, ...), which the
			// tile pixels leave untouched.
			for (int i = 0; i < tilesWide; i++) {
				gbmpTiles.DrawLine(this.penBorder, i * cellSize + cellSize - 1, 0, i * cellSize + cellSize - 1, tilesTall * cellSize - 2);
			}
			for (int i = 0; i < tilesTall; i++) {
				gbmpTiles.DrawLine(this.penBorder, 0, i * cellSize + cellSize - 1, tilesWide * cellSize - 2, i * cellSize + cellSize - 1);
			}
		}

		private void drawSelectOverlay() {
			for (int i = selectedTile; i <= selectedTileHi; i++) {
				int x = cellSize * (i % tilesWide);
				int y = cellSize * (i / tilesWide);
				gbmpTilesDis.DrawRectangle(this.penSelection, new Rectangle(x, y, cellSize - 1, cellSize - 1));
			}
		}

		/// <summary>
		/// Accepts the two ends in either order. Only the mouse-up path passes true, so a drag
		/// redraws the outline without raising TileSelected on every move.
		/// </summary>
		private void selectTile(int tileNo, int tileHi, bool updateForm) {
            selectedTile = Math.Min(tileNo, tileHi);
			selectedTileHi = Math.Max(tileNo, tileHi);
			redrawTilemap(false, true);
			if (updateForm && TileSelected != null) {
				bool[] tiles = new bool[384];
				for (int i = 0; i < tiles.Length; i++) {
					tiles[i] = i >= selectedTile && i <= selectedTileHi;
				}
				TileSelected(this, tiles);
			}
		}

		public void redrawTilemap(bool redrawTilemap, bool drawSelection) {
			if (redrawTilemap) {
				drawTiles();
			}
			// Copying the clean tile image first erases the previous outline before the new one is
			// drawn.
			gbmpTilesDis.DrawImageUnscaled(bmpTiles, 0, 0);
			if (drawSelection) drawSelectOverlay();
			this.Refresh();
		}

		public int getPointedTileNo(MouseEventArgs e) {
			// Scales control coordinates to bitmap pixels, because the image may be shown at
			// another size; e.g. with the control 288 wide, X = 100 gives pixel 50, which is
			// column 5.
			int imagex = e.X * bmpTiles.Width / this.Width;
			int imagey = e.Y * bmpTiles.Height / this.Height;
			int tileNo = imagey / cellSize * tilesWide + imagex/cellSize;
			return Math.Max(0, Math.Min(tileNo, 0x17F));
		}

		private void TilesetRenderer_MouseDown(object sender, MouseEventArgs e) {
			int tileNo = getPointedTileNo(e);
			selectTile(tileNo, tileNo, false);
			this.mouseDown = true;
			lastHoveredTile = downTile = tileNo;
		}

		private void TilesetRenderer_MouseMove(object sender, MouseEventArgs e) {			
			int tileNo = getPointedTileNo(e);
			// HoveredTile fires only when the pointer enters a different tile, not on every move.
			if (tileNo != lastHoveredTile) {
				if (HoveredTile != null) {
					HoveredTile(this, tileNo, mouseDown);
				}

				if (mouseDown) {
					selectTile(downTile, tileNo, false);
				}
			}
			lastHoveredTile = tileNo;
		}

		private void TilesetRenderer_MouseUp(object sender, MouseEventArgs e) {
			mouseDown = false;
			// Re-applies the range dragged so far, this time notifying listeners.
			selectTile(selectedTile, selectedTileHi, true);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
				gbmpTiles.Dispose();
				gbmpTilesDis.Dispose();
				bmpTiles.Dispose();
				bmpTilesDis.Dispose();
				penBorder.Dispose();
				penSelection.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// TilesetRenderer
			// 
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TilesetRenderer_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TilesetRenderer_MouseDown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TilesetRenderer_MouseUp);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
