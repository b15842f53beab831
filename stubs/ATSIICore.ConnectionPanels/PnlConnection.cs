// Replacement for X-Rite's ATSIICore instrument connection panels (outside code): small working version written from its callers.
// Shows whether the device is connected; a click raises ePanelClicked.
using System;
using System.Drawing;
using System.Windows.Forms;
using XRite.UI.Scalable.Control;

namespace ATSIICore
{
    public class PnlConnectionHandheld : ScalablePanel
    {
        public event EventHandler ePanelClicked;

        private bool m_connected;

        public PnlConnectionHandheld()
        {
            ResizeRedraw = true;
            Cursor = Cursors.Hand;
        }

        public bool Connected
        {
            get { return m_connected; }
            set { m_connected = value; Invalidate(); }
        }

        protected virtual string DeviceName
        {
            get { return "Handheld"; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            EventHandler handler = ePanelClicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int side = Math.Max(0, Math.Min(Height - 8, 16));
            Rectangle dot = new Rectangle(4, (Height - side) / 2, side, side);
            e.Graphics.FillEllipse(m_connected ? Brushes.LimeGreen : Brushes.DarkGray, dot);
            e.Graphics.DrawEllipse(Pens.Black, dot);
            string text = DeviceName + (m_connected ? ": Connected" : ": Not connected");
            TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(dot.Right + 4, 0, Math.Max(0, Width - dot.Right - 4), Height),
                ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    public class PnlConnectionInstrument : PnlConnectionHandheld
    {
        protected override string DeviceName
        {
            get { return "Instrument"; }
        }
    }
}
