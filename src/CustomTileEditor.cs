/*
 * Edits one 8x8 tile whose pixels are values 0 to 3, held one byte per pixel in tileData. The
 * constructor decompresses the tile into tileData, and mouse handlers change it with the pen or
 * flood fill. Each change is drawn both as a zoomed grid in bmpTile and at 1:1 in bmpPreview.
 * Mouse-up and paste push a snapshot into UndoBuffer. Colors are looked up in two steps:
 * paletteOrder, taken from a palette-register byte, maps each pixel value to a slot in curPalette,
 * which holds the chosen scene palette. On closing, tileData is compressed back into the tile's
 * PixelData unless the user declines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace color_it_gui
{
    public partial class CustomTileEditor : Form
    {                
        /// <summary>
        /// Linear undo history of whole-tile snapshots. Entry 0 is the state when the editor
        /// opened, Current indexes the shown snapshot, and entries above Current up to Count-1 can
        /// be redone.
        /// </summary>
        class UndoBuffer
        {
            const int maxBufSize = 100;
            public int Count;
            CustomTileEditor te;
            byte[][] buffers = new byte[maxBufSize][];
            int Current;


            public UndoBuffer(CustomTileEditor te)
            {
                this.te = te;
                Current = -1;
            }

            /// <summary>
            /// Pushes tileData as a new snapshot unless it equals the current one byte for byte, so
            /// a click that changed nothing adds no undo step. Setting Count to Current+1 throws
            /// away any redo entries. Example: with Current=2 and Count=5 after two undos, a new
            /// edit is stored at 3, leaving Current=3 and Count=4.
            /// </summary>
            public void saveTo()
            {
                if (Current >= 0)
                {
                    byte[] buffer = buffers[Current];
                    int i = 0;
                    while (i < buffer.Length && buffer[i] == te.tileData[i])
                        i++;

                    if (i == buffer.Length)
                        return;
                }

                Count = Current + 1;
                // When the history is full, the oldest snapshot is dropped by shifting every entry
                // down one. Example: Current=99 gives Count=100, the shift runs, and the new copy
                // goes to slot 99, leaving Current=99 and Count=100.
                if (Count >= maxBufSize)
                {
                    Array.Copy(buffers, 1, buffers, 0, maxBufSize - 1);
                    Count = maxBufSize - 1;
                }
                buffers[Count] = new byte[te.tileData.Length];
                te.tileData.CopyTo(buffers[Count], 0);
                Current = Count++;
                te.updateUndoRedoButtons();
            }

            void copyBufferToImage(int bufNo)
            {
                buffers[bufNo].CopyTo(te.tileData, 0);
            }

            /// <summary>
            /// undo and redo do no bounds check, so callers test canUndo or canRedo first.
            /// </summary>
            public void undo()
            {                
                copyBufferToImage(--Current);
                te.updateUndoRedoButtons();
            }

            public void redo()
            {
                copyBufferToImage(++Current);
                te.updateUndoRedoButtons();
            }

            public bool canUndo()
            {
                // Greater than 0 rather than 0 or more, because entry 0 is the opening state and
                // nothing lies before it. FormClosing also reads this as "the tile was modified".
                return Current > 0;
            }

            public bool canRedo()
            {
                return Current < Count - 1;
            }            
        }

        enum Tool
        {
            Pen,
            FloodFill
        }

        /// <summary>
        /// Side in screen pixels of one zoomed tile pixel in the editor.
        /// </summary>
        const int gridX = 24;
        const int gridY = 24;
        const int pixWidth = 8;
        const int pixHeight = 8;
        Brush[] brushPixel = new Brush[4];
        int currentPenColor1 = 3;

        Color[] curPalette = new Color[4];
        int[] paletteOrder = new int[4];
        /// <summary>
        /// Stays true until the constructor finishes. While it is true, the palette setters skip
        /// redraws, because the brushes do not exist yet.
        /// </summary>
        bool InternalProcessing = true;

        Color[] StdPalette = new[]
        {
            Color.White, Color.FromArgb(170, 170, 170), Color.FromArgb(85, 85, 85), Color.Black
        };

        /// <summary>
        /// Fills every cell first and draws the grid lines in a second pass, so later fills cannot
        /// paint over earlier lines. The last line lands at 8*24=192, which is why bmpTile is 193
        /// pixels wide and high.
        /// </summary>
        private void drawTileset()
        {
            int pixNo = 0;
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {                    
                    gfxTile.FillRectangle(brushPixel[tileData[pixNo]], x * gridX, y * gridY, gridX, gridY);
                    bmpPreview.SetPixel(x, y, getColor(tileData[pixNo++]));
                }
            }

            for (int y = 0; y < 8; y++)
                for (int x = 0; x < 8; x++)
                    gfxTile.DrawRectangle(penGrid, x * gridX, y * gridY, gridX, gridY);
        }

        private void updateTileset()
        {
            drawTileset();
            picEditor.Refresh();
            picPreview.Refresh();
        }        

        private int getPixel(int x, int y)
        {
            // Row-major layout: pixel (x, y) is at index y*8+x.
            return tileData[y * 8 + x];
        }

        /// <summary>
        /// Returns true only when the value really changed, so the pen redraws only when something
        /// changed.
        /// </summary>
        private bool setPixel(int x, int y, int value)
        {              
            if (tileData[y * 8 + x] != value)
            {
                tileData[y * 8 + x] = (byte)value;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Four-way recursive fill. Stopping when col equals newValue keeps a fill with the same
        /// color from recursing forever. Recursion depth is bounded by the 64 pixels.
        /// </summary>
        void recursiveFloodFill(int x, int y, int reference, int newValue)
        {
            int col = getPixel(x, y);
            if (col != reference || col == newValue)
                return;

            setPixel(x, y, newValue);

            if (x > 0) recursiveFloodFill(x - 1, y, reference, newValue);
            if (x < 7) recursiveFloodFill(x + 1, y, reference, newValue);
            if (y > 0) recursiveFloodFill(x, y - 1, reference, newValue);
            if (y < 7) recursiveFloodFill(x, y + 1, reference, newValue);

            return;
        }

        private void drawWithCurrentTool(MouseEventArgs e)
        {
            // Maps mouse coordinates to cell indices. Example: X=100 gives 100/24 = 4. The range
            // check keeps the index inside tileData.
            int tileX = e.X / gridX;
            int tileY = e.Y / gridY;
            if (tileX < 0 || tileY < 0 || tileX >= 8 || tileY >= 8)
                return;            

            int col;

            switch (e.Button)
            {                
                case MouseButtons.Left: col = currentPenColor1; break;
                case MouseButtons.Right: col = currentPenColor2; break;
                default: return;
            }


            switch (currentTool)
            {
                case Tool.Pen:
                    if (setPixel(tileX, tileY, col))
                        updateTileset();

                    break;

                case Tool.FloodFill:
                    // Clearing mouseDown stops MouseMove from repeating the fill at each position
                    // during the drag.
                    mouseDown = false;
                    recursiveFloodFill(tileX, tileY, getPixel(tileX, tileY), col);
                    updateTileset();

                    break;
            }
        }

        CustomTile EditedTile;
        SceneField Scene;

        Bitmap bmpTile;
        Bitmap bmpPreview;
        Graphics gfxTile;
        
        Pen penGrid;

        byte[] tileData;

        bool mouseDown = false;
        int currentPenColor2;
        Tool currentTool;

        /// <summary>
        /// Chooses white or black text, whichever contrasts with the swatch's brightness.
        /// </summary>
        private void colorLabelWith(Label lbl, Color color)
        {
            lbl.BackColor = color;
            if (color.GetBrightness() < .5f)
                lbl.ForeColor = Color.White;
            else
                lbl.ForeColor = Color.Black;
        }

        void setPalette(Palette p)
        {
            // Each entry is a 32-bit ARGB value passed to Color.FromArgb(int).
            int[] clr = p.Color;

            for (int i = 0; i < 4; i++)
                curPalette[i] = Color.FromArgb(clr[i]);

            if (!InternalProcessing)
                updatePalette();
        }

        private void updatePalette()
        {
            colorLabelWith(lblShade0, getColor(0));
            colorLabelWith(lblShade1, getColor(1));
            colorLabelWith(lblShade2, getColor(2));
            colorLabelWith(lblShade3, getColor(3));

            // Disposes each old brush before replacing it, so palette changes do not pile up GDI
            // brushes.
            for (int i = 0; i < 4; i++)
            {
                if (brushPixel[i] != null) brushPixel[i].Dispose();
                brushPixel[i] = new SolidBrush(getColor(i));
            }
        }

        private void updateUndoRedoButtons()
        {
            tsrUndo.Enabled = undoBuffer.canUndo();
            tsrRedo.Enabled = undoBuffer.canRedo();
        }

        private void selectTool(Tool tool)
        {
            currentTool = tool;
            tsrPen.Checked = currentTool == Tool.Pen;
            tsrFloodFill.Checked = currentTool == Tool.FloodFill;
        }

        public CustomTileEditor(CustomTile ct, SceneField scene, byte[] regData, bool isNew)
        {
            InitializeComponent();

            Scene = scene;
            Io = regData;

            EditedTile = ct;
            // One pixel larger than the 8x24 grid so the right and bottom grid lines fit. The
            // picture box is resized to match.
            bmpTile = new Bitmap(gridX * 8 + 1, gridY * 8 + 1);
            bmpPreview = new Bitmap(8, 8);
            picEditor.Width = bmpTile.Width;
            picEditor.Height = bmpTile.Height;
            picEditor.Image = bmpTile;
            gfxTile = Graphics.FromImage(bmpTile);
            picPreview.Image = bmpPreview;
            penGrid = new Pen(Color.Black);                                    
            tileData = Utils.decompressGbTiles(ct.PixelData);
            paletteSelector1.setPalettes(scene.Palettes);
            // This fires SelectedIndexChanged, which fills curPalette. InternalProcessing
            // suppresses the redraw there.
            paletteSelector1.SelectedIndex = 0;

            undoBuffer = new UndoBuffer(this);
            // Records the opening state as undo entry 0, the baseline that canUndo compares
            // against.
            undoBuffer.saveTo();           
            saveState = isNew ? 0 : 1;  // 0 = "unmodified, save needed"; 1 = "unmodified, no save needed"
                        
            // 0xE4 splits into the 2-bit fields 0,1,2,3, giving the identity mapping.
            // updatePalette must come before updateTileset because drawing needs the brushes it
            // creates.
            setPaletteSwap(0xE4);
            updatePalette();
            updateTileset();            
            InternalProcessing = false;
        }

        private void picEditor_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            drawWithCurrentTool(e);
        }

        private void picEditor_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
                drawWithCurrentTool(e);
        }

        private void picEditor_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
            // A drag is saved as a single undo step on release, not once per pixel.
            undoBuffer.saveTo();
        }

        private void lblShade_MouseDown(object sender, MouseEventArgs e)
        {
            switch(e.Button)
            {
                case MouseButtons.Left:
                    // The label's Tag holds its shade number "0" to "3", as set on the shade
                    // labels.
                    penColor1.Value = currentPenColor1 = int.Parse((string)((Label)sender).Tag);
                    break;
                case MouseButtons.Right:
                    penColor2.Value = currentPenColor2 = int.Parse((string)((Label)sender).Tag);
                    break;
            }            
        }

        private void paletteSelector1_SelectedIndexChanged(object sender, EventArgs e)
        {            
            setPalette(Scene.Palettes[paletteSelector1.SelectedIndex]);
            if (!InternalProcessing)
                updateTileset();
        }

        private void tsrPen_Click(object sender, EventArgs e)
        {
            selectTool(Tool.Pen);
        }

        private void tsrFloodFill_Click(object sender, EventArgs e)
        {
           selectTool(Tool.FloodFill);
        }

        private void tsrCopy_Click(object sender, EventArgs e)
        {            
            // Copies the raw pixel values through the fixed grey StdPalette, not the current
            // palette, so a paste maps them back to the same values.
            Bitmap tmp = new Bitmap(8, 8);
            for (int y = 0; y < 8; y++)
                for (int x = 0; x < 8; x++)
                    tmp.SetPixel(x, y, StdPalette[getPixel(x, y)]);

            Clipboard.SetImage(tmp);
        }

        private void tsrPaste_Click(object sender, EventArgs e)
        {
            Image img = Clipboard.GetImage();
            if (img != null)
            {
                Bitmap bmp = new Bitmap(img);
                // Only the top-left 8x8 of the clipboard image is used. Tile pixels outside a
                // smaller image keep their values.
                int sizeX = Math.Min(bmp.Width, 8);
                int sizeY = Math.Min(bmp.Height, 8);

                for (int y = 0; y < sizeY; y++)
                    for (int x = 0; x < sizeX; x++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        // Brightness 0..1 is scaled to 0..255, then divided by 64 to give 0..3,
                        // then inverted. White gives 255/64=3, so value 0. Black gives 0, so value
                        // 3. Grey 170 gives 170/64=2, so value 1.
                        setPixel(x, y, 3 - (int)(c.GetBrightness() * 255f) / 64);
                    }
                bmp.Dispose();
                img.Dispose();


                updateTileset();
                undoBuffer.saveTo();
            }
        }

        private void tsrUndo_Click(object sender, EventArgs e)
        {
            if(undoBuffer.canUndo())
            {
                undoBuffer.undo();
                updateTileset();
            }
        }

        private void tsrRedo_Click(object sender, EventArgs e)
        {
            if (undoBuffer.canRedo())
            {
                undoBuffer.redo();
                updateTileset();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void saveAndQuitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveState = 2;
            Close();
        }

        UndoBuffer undoBuffer;
        /// <summary>
        /// Set to 2 by save-and-quit so FormClosing skips the prompt and writes the tile.
        /// </summary>
        int saveState;   // 0 = "brand new, save needed"; 1 = "unmodified, no save needed"; 2 = "unmodified, force save"

        private void CustomTileEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks about saving only for a new tile, or for an existing tile with undo history.
            // After saveState 2, or with no changes, it goes straight to writing the data back.
            // Yes falls through to the write. No leaves PixelData untouched and reports Cancel.
            if ((saveState == 1 && undoBuffer.canUndo()) || saveState == 0)
            {
                switch (MessageBox.Show("Do you want to save your modifications?", "Tile modified", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        return;

                    case DialogResult.No:
                        DialogResult = DialogResult.Cancel;
                        return;
                }
            }

            Utils.compressGbTiles(tileData).CopyTo(EditedTile.PixelData, 0);
            DialogResult = DialogResult.OK;         
        }

        private void setForegroundColor(object sender, EventArgs e)
        {
            penColor1.Value = currentPenColor1 = int.Parse((string)((ToolStripMenuItem)sender).Tag);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape starts the normal close, including the save prompt, and the key still goes to
            // the base handler.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
                Close();

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void penColor1_ValueChanged(object sender, EventArgs e)
        {
            currentPenColor1 = (int)penColor1.Value;
        }

        private void penColor2_ValueChanged(object sender, EventArgs e)
        {
            currentPenColor2 = (int)penColor2.Value;
        }

        private void tsrSaveQuit_Click(object sender, EventArgs e)
        {
            saveState = 2;
            Close();
        }

        byte[] Io;

        /// <summary>
        /// Each 2-bit field of the register byte, lowest first, picks the palette slot for pixel
        /// values 0 to 3. Example: 0x1B gives the order {3,2,1,0}, which reverses the shades. The
        /// decimal value is also written to the text box.
        /// </summary>
        void setPaletteSwap(byte palRegister)
        {
            msrSwapOth.Text = palRegister.ToString();
            paletteOrder[0] = (palRegister & 0x03);
            paletteOrder[1] = (palRegister >> 2) & 0x03;
            paletteOrder[2] = (palRegister >> 4) & 0x03;
            paletteOrder[3] = (palRegister >> 6) & 0x03;

            if (!InternalProcessing)
            {
                updatePalette();
                updateTileset();
            }
        }

        /// <summary>
        /// Two-step lookup. Example: with order {3,2,1,0}, pixel value 0 shows curPalette[3].
        /// </summary>
        Color getColor(int colNo)
        {
            return curPalette[paletteOrder[colNo]];
        }

        private void msrSwapBgp_Click(object sender, EventArgs e)
        {
            // Uses the byte at offset 0x47 of the register data passed to the constructor. The OBP
            // items below use 0x48 and 0x49.
            setPaletteSwap(Io[0x47]);
        }

        private void msrSwapObp0_Click(object sender, EventArgs e)
        {
            setPaletteSwap(Io[0x48]);
        }

        private void msrSwapObp1_Click(object sender, EventArgs e)
        {
            setPaletteSwap(Io[0x49]);
        }

        private void msrSwapOth_TextChanged(object sender, EventArgs e)
        {
            // An empty box is allowed during editing and changes nothing.
            if (msrSwapOth.Text.Length == 0)
                return;

            try
            {
                int val = int.Parse(msrSwapOth.Text);
                if (val >= 0 && val <= 255)
                {
                    setPaletteSwap((byte)val);
                    return;
                }
            }
            catch (Exception) { }

            MessageBox.Show("Invalid number (should be between 0 and 255).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            // Removes the last character, taken to be the one just typed, and puts the caret at
            // the end. The edit fires TextChanged again, which re-checks the shorter text.
            // Example: typing 6 after "25" gives "256", which is rejected, leaving "25", which is
            // applied.
            if (msrSwapOth.Text.Length > 0)
            {
                msrSwapOth.Text = msrSwapOth.Text.Substring(0, msrSwapOth.Text.Length - 1);
                msrSwapOth.SelectionStart = msrSwapOth.Text.Length;
            }            
        }
    }
}
