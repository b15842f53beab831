// Replacement for X-Rite's XRite.UI.Scalable.Control ink well button (outside code): small working version written from its callers.
// Shows its unit number, its ink colour while InkWellOn, and whether it is selected.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XRite.UI.Scalable.Control
{
    public class BtnInkWell : BtnBase
    {
        private Color m_inkColor = Color.Blue;
        private bool m_inkWellOn;
        private int m_inkWellNumber;

        public bool AllowSelection { get; set; }

        public string ColorName { get; set; }

        public Color InkColor
        {
            get { return m_inkColor; }
            set { m_inkColor = value; Invalidate(); }
        }

        public bool InkWellOn
        {
            get { return m_inkWellOn; }
            set { m_inkWellOn = value; Invalidate(); }
        }

        public int InkWellNumber
        {
            get { return m_inkWellNumber; }
            set { m_inkWellNumber = value; Invalidate(); }
        }

        public void SetSelected(bool selected)
        {
            Selected = AllowSelection && selected;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            Rectangle face = new Rectangle(0, 0, Width - 1, Height - 1);
            using (SolidBrush brush = new SolidBrush(FaceColor))
            {
                g.FillRectangle(brush, face);
            }
            g.DrawRectangle(Pens.Black, face);
            int numberHeight = Math.Min(Height / 3, Font.Height + 6);
            Rectangle well = new Rectangle(5, 5, Math.Max(0, Width - 11), Math.Max(0, Height - numberHeight - 10));
            using (SolidBrush brush = new SolidBrush(m_inkWellOn ? m_inkColor : Color.White))
            {
                g.FillRectangle(brush, well);
            }
            g.DrawRectangle(Pens.Black, well);
            if (m_inkWellNumber > 0)
            {
                TextRenderer.DrawText(g, m_inkWellNumber.ToString(), Font,
                    new Rectangle(0, Height - numberHeight - 3, Width, numberHeight), Color.White,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
