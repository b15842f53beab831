// Replacement for X-Rite's XRite.UI button library (outside code): small working version written from its callers.
// A plain WinForms button that draws its face, icon, text and selected state itself.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XRite.UI
{
    public class BtnBase : Button
    {
        protected static readonly Color SelectedFaceColor = Color.FromArgb(49, 102, 148);
        protected static readonly Color KeyFaceColor = Color.FromArgb(89, 89, 89);

        private Icon m_icon;
        private Point m_iconLocation;
        private Size m_iconSize;
        private bool m_inActive;
        private bool m_selected;
        private bool m_textCentered = true;
        private bool m_textVerticalCentered = true;
        private int m_textXOffset;
        private Color m_transparentColor = Color.Red;
        private EFontSize m_fontSize;
        private EFontStyle m_fontStyle;
        private EFontType m_fontType;
        private string m_fontSizeString;
        private bool m_pressed;

        public BtnBase()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.SupportsTransparentBackColor, true);
            Font = XRiteFont.Create(m_fontSize, m_fontStyle);
        }

        public Icon Icon
        {
            get { return m_icon; }
            set { m_icon = value; Invalidate(); }
        }

        public Point IconLocation
        {
            get { return m_iconLocation; }
            set { m_iconLocation = value; Invalidate(); }
        }

        public Size IconSize
        {
            get { return m_iconSize; }
            set { m_iconSize = value; Invalidate(); }
        }

        public bool InActive
        {
            get { return m_inActive; }
            set { m_inActive = value; Invalidate(); }
        }

        public virtual bool Selected
        {
            get { return m_selected; }
            set { m_selected = value; Invalidate(); }
        }

        public bool TextCentered
        {
            get { return m_textCentered; }
            set { m_textCentered = value; Invalidate(); }
        }

        public bool TextVerticalCentered
        {
            get { return m_textVerticalCentered; }
            set { m_textVerticalCentered = value; Invalidate(); }
        }

        public int TextXOffset
        {
            get { return m_textXOffset; }
            set { m_textXOffset = value; Invalidate(); }
        }

        public Color TransparentColor
        {
            get { return m_transparentColor; }
            set { m_transparentColor = value; }
        }

        public EFontSize XRiteFontSize
        {
            get { return m_fontSize; }
            set { m_fontSize = value; Font = XRiteFont.Create(m_fontSize, m_fontStyle); }
        }

        public EFontStyle XRiteFontStyle
        {
            get { return m_fontStyle; }
            set { m_fontStyle = value; Font = XRiteFont.Create(m_fontSize, m_fontStyle); }
        }

        public EFontType XRiteFontType
        {
            get { return m_fontType; }
            set { m_fontType = value; }
        }

        public string XRiteFontSizeString
        {
            get { return m_fontSizeString; }
            set { m_fontSizeString = value; }
        }

        protected bool IsShownSelected
        {
            get { return m_selected || m_pressed; }
        }

        protected Color FaceColor
        {
            get
            {
                if (IsShownSelected)
                {
                    return SelectedFaceColor;
                }
                return BackColor.A == 0 ? KeyFaceColor : BackColor;
            }
        }

        protected Color TextColor
        {
            get
            {
                if (!Enabled || m_inActive)
                {
                    return Color.DarkGray;
                }
                if (IsShownSelected)
                {
                    return Color.White;
                }
                // keep the text readable when a light text colour is given a light face
                return FaceColor.GetBrightness() > 0.6f && ForeColor.GetBrightness() > 0.6f ? Color.Black : ForeColor;
            }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            m_pressed = true;
            Invalidate();
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            m_pressed = false;
            Invalidate();
            base.OnMouseUp(mevent);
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
            if (m_icon != null)
            {
                Size size = m_iconSize.IsEmpty ? m_icon.Size : m_iconSize;
                g.DrawIcon(m_icon, new Rectangle(m_iconLocation, size));
            }
            DrawText(g, ClientRectangle);
        }

        protected void DrawText(Graphics g, Rectangle bounds)
        {
            TextFormatFlags flags = TextFormatFlags.WordBreak;
            flags |= m_textCentered ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
            flags |= m_textVerticalCentered ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top;
            Rectangle textBounds = m_textCentered ? bounds
                : new Rectangle(bounds.X + m_textXOffset, bounds.Y, Math.Max(0, bounds.Width - m_textXOffset), bounds.Height);
            TextRenderer.DrawText(g, Text, Font, textBounds, TextColor, flags);
        }
    }

    public class BtnKeyDoubleWidthGray : BtnBase
    {
    }

    /// <summary>A check box key: shows a tick while Selected (the owner sets Selected; a click does not).</summary>
    public class BtnCheckBox : BtnBase
    {
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            int side = Math.Max(0, Math.Min(Width, Height) - 2);
            Rectangle box = new Rectangle(0, (Height - side) / 2, side, side);
            g.FillRectangle(Brushes.White, box);
            g.DrawRectangle(Pens.Black, box);
            if (Selected)
            {
                using (Pen pen = new Pen(Color.Black, Math.Max(2, side / 8)))
                {
                    g.DrawLines(pen, new[]
                    {
                        new Point(box.X + side / 5, box.Y + side / 2),
                        new Point(box.X + side * 2 / 5, box.Y + side * 4 / 5),
                        new Point(box.X + side * 4 / 5, box.Y + side / 5)
                    });
                }
            }
            if (!string.IsNullOrEmpty(Text))
            {
                DrawText(g, new Rectangle(side + 4, 0, Math.Max(0, Width - side - 4), Height));
            }
        }
    }

    public class BtnProjectTemplateWizard : BtnBase
    {
        public BtnProjectTemplateWizard()
        {
            ForeColor = Color.White;
            Text = "Project Template Wizard";
        }
    }
}
