/*
 * An owner-drawn drop-down list that shows each palette as four color swatches beside its name. It
 * can start with a "(Default)" entry and end with an "Add..." entry. Because the optional default
 * entry shifts item positions, FirstPalette converts between list indices and palette numbers:
 * with a default, item 0 is palette -1. Index changes made by code go through
 * updateSelectedIndexWithoutEvent, so only a user's pick raises PaletteSelected or AddPalette.
 * lastSelection remembers the previous index so that choosing "Add..." can restore it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace color_it_gui
{
    /**
     * ComboBox showing combo w/ colors but no title.
     */
    public class PaletteSelector : ComboBox
    {
        public delegate void PaletteEvent(object sender);
        
        /// <summary>
        /// Horizontal room reserved for the swatches when OnMeasureItem computes an item's width.
        /// </summary>
        private const int startPoint = 68;

        private List<Palette> palettes = null;
        /// <summary>
        /// Set while code changes SelectedIndex itself; the SelectedIndexChanged handler checks it
        /// to suppress its events.
        /// </summary>
        private bool internalProcessing = false;
        public event PaletteEvent AddPalette = null;
        public event PaletteEvent PaletteSelected = null;

        public PaletteSelector()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        private Palette getPalette(int no)
        {
            // Returns null for the default entry (-1) and for the "Add..." entry or any index past
            // the list, so callers treat both as no palette.
            if (no < 0) return null;
            if (no < palettes.Count)
                return palettes[no];
            return null;
        }

        /**
         * Necessary to avoid event fired when cancelling a selection.
         */
        public void updateSelectedIndexWithoutEvent(int newValue)
        {
            internalProcessing = true;
            SelectedIndex = newValue;
            // The handler still records lastSelection while the flag is set, because that
            // assignment sits outside its check.
            internalProcessing = false;
        }

        /**
         * Used when palette changes, selects a new one in the list.
         */
        public void setSelection(int pal)
        {
            // -2 clears the selection. Otherwise the palette number is turned into an item index;
            // with a default entry, setSelection(-1) selects item 0 and setSelection(2) selects
            // item 3.
            if (pal == -2)
            {
                updateSelectedIndexWithoutEvent(-1);
                return;
            }
            
            updateSelectedIndexWithoutEvent(pal - FirstPalette);
        }

        /**
         * Get the last selection
         */
        public int selectedPaletteNo()
        {
            // With a default entry, item 0 gives -1 and item 3 gives palette 2; with no selection
            // (index -1) it gives -2, which matches setSelection's clearing value.
            return SelectedIndex + FirstPalette;
        }

        /**
         * Get the selected palette (null if none or default).
         */
        public Palette selectedPalette()
        {
            return getPalette(SelectedIndex + FirstPalette);
        }

        
        /// <summary>
        /// Offset added to a list index to get a palette number: -1 when the default entry occupies
        /// item 0, otherwise 0.
        /// </summary>
        private int FirstPalette
        {
            get
            {
                if (!hasDefault) return 0;
                return -1;
            }
        }


        /**
         * Update which palette to display.
         */
        public void setPalettes(List<Palette> newPalettes)
        {
            palettes = newPalettes; 
            Items.Clear();
            if (hasDefault)
                Items.Add("(Default)");
            foreach (Palette p in palettes)
            {
                Items.Add(p.Name);
            }
            if (canAdd)
                Items.Add("Add...");
            // Keeps the previous index if it still points at the default entry or a palette,
            // otherwise selects item 0; the initial -1 leaves the list with no selection.
            updateSelectedIndexWithoutEvent(lastSelection < palettes.Count - FirstPalette ? lastSelection : 0);
        }
        

        [Description("Sets whether the default option can be selected."),
         DefaultValue(false)]
        public Boolean CanDefault
        {
            get { return hasDefault; }
            set { hasDefault = value; }
        }

        [Description("Sets whether a new palette can be added."), 
         DefaultValue(false)]
        public Boolean CanAdd
        {
            get { return canAdd; }
            set { canAdd = value; }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (palettes == null) return;
            
            string txt;
            int ind, i;

            const int bwidth = 4;

            e.DrawBackground();
            if (e.Index != -1)
            {
                Graphics g = e.Graphics;
                Rectangle rect = e.Bounds;
                Rectangle rectPalette = rect;
                int height = rectPalette.Height - 4;
                // Swatches are squares with sides four pixels shorter than the item, one for each
                // palette color; a 20-pixel item gives 16-pixel squares and 64 pixels of swatches.
                rectPalette.Width = rectPalette.Left + 4 + height * bwidth;
                txt = Items[e.Index].ToString();
                ind = e.Index + FirstPalette;

                // The default and "Add..." entries have no palette, so they are drawn as text
                // only, starting at the item's left edge.
                Palette selectedPalette = getPalette(ind);
                if (selectedPalette != null)
                {
                    // Draw border and colors
                    using (Pen border = new Pen(Color.Black, 2))
                        g.DrawRectangle(border, rectPalette.X + 3, rectPalette.Y + 2, height * bwidth, height);
                    // bwidth also sets the swatch count, so Color[0] through Color[3] are read.
                    for (i = 0; i < bwidth; i++)
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(selectedPalette.Color[i])))
                            g.FillRectangle(brush,
                                rectPalette.X + 3 + height * i, rectPalette.Y + 2,
                                height, height);
                    }

                    // Also draw string
                    rect.X = rectPalette.Right;
                }

                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                
                // The text area is filled again in window or highlight colors, depending on
                // whether the item is selected.
                if ((e.State & DrawItemState.Selected) == 0)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Window, rect);
                    e.Graphics.DrawString(txt, Font, SystemBrushes.WindowText, rect, sf);
                }
                else
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, rect);
                    e.Graphics.DrawString(txt, Font, SystemBrushes.HighlightText, rect, sf);
                }
                sf.Dispose();
            }
            e.DrawFocusRectangle();
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            string s = Items[e.Index].ToString();
            SizeF sf = e.Graphics.MeasureString(s, Font);
            // The item is text height plus 5 pixels, but never less than 20.
            e.ItemHeight = Math.Max((int)sf.Height + 5, 20);
            e.ItemWidth = (int)sf.Width + startPoint;
        }

        /**
         * Called when list selection changed (clicking an option)
         */
        private void PaletteSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!internalProcessing)
            {
                // "Add..." is the item just after the last palette. With a default entry and two
                // palettes, the items are Default, A, B, Add...; index 3 plus -1 equals Count 2.
                if (CanAdd && SelectedIndex + FirstPalette == palettes.Count && AddPalette != null)
                {
                    //return selected index to previous
                    updateSelectedIndexWithoutEvent(lastSelection);

                    AddPalette(sender);
                }
                else if (PaletteSelected != null && selectedPaletteNo() >= FirstPalette)
                {
                    PaletteSelected(this);
                }
            }
            // Also recorded for changes made by code, so a later "Add..." restores the latest
            // index.
            lastSelection = SelectedIndex;
        }

        /**
         * Needed to determine if the index actually changed,
         * when selecting an entry from the list.
         */
        int lastSelection = -1;
        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.SuspendLayout();
            // 
            // paletteSelector
            // 
            this.DrawMode = DrawMode.OwnerDrawVariable;
            this.DropDownHeight = 200;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DropDownWidth = 120;
            this.IntegralHeight = false;
            this.SelectedIndexChanged += new EventHandler(this.PaletteSelector_SelectedIndexChanged);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Backs CanDefault; it must be set before setPalettes, which builds the items and the
        /// index offset from it.
        /// </summary>
        private Boolean hasDefault = false;
        private Boolean canAdd = false;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
