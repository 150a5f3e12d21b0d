// Stand-in for wyDay's SplitButton control (no package registry serves it): a Button whose
// right edge shows an arrow; a click there opens SplitMenuStrip below the button instead of Click.
using System.Drawing;
using System.Windows.Forms;

namespace wyDay.Controls
{
    public class SplitButton : Button
    {
        private const int SplitWidth = 16;
        private bool splitClicked;

        public ContextMenuStrip SplitMenuStrip { get; set; }

        /// <summary>
        /// This stub always reserves, draws and handles the arrow area, whereas wyDay's SplitButton
        /// does so only after its ShowSplit property is set true.
        /// </summary>
        public SplitButton()
        {
            Padding = new Padding(0, 0, SplitWidth, 0);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            splitClicked = SplitMenuStrip != null && mevent.Button == MouseButtons.Left && mevent.X >= Width - SplitWidth;
            base.OnMouseDown(mevent);
            if (splitClicked)
                SplitMenuStrip.Show(this, new Point(0, Height));
        }

        protected override void OnClick(System.EventArgs e)
        {
            if (splitClicked)
                splitClicked = false;
            else
                base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            int x = Width - SplitWidth / 2, y = Height / 2;
            Brush brush = Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText;
            pevent.Graphics.FillPolygon(brush, new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
            pevent.Graphics.DrawLine(SystemPens.ControlDark, Width - SplitWidth, 4, Width - SplitWidth, Height - 5);
        }
    }
}
