// Replacement for X-Rite's XRite.UI.Scalable controls (outside code): small working version written from its callers.
// The screen is taken as the design resolution, so the scale factors are 1.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XRite.UI.Scalable
{
    public static class ScreenResolution
    {
        public static double GetScaleFactorX()
        {
            return 1.0;
        }

        public static double GetScaleFactorY()
        {
            return 1.0;
        }
    }
}

namespace XRite.UI.Scalable.Control
{
    public class ScalablePanel : Panel
    {
        private bool m_selected;
        private Image m_imageSelected;
        private Image m_imageUnSelected;
        private Point m_originalLocation;

        public ScalablePanel() : this(true)
        {
        }

        public ScalablePanel(bool doubleBuffered)
        {
            DoubleBuffered = doubleBuffered;
        }

        public virtual bool Selected
        {
            get { return m_selected; }
            set { m_selected = value; ShowBackGroundImage(); }
        }

        public Image BackGroundImageSelected
        {
            get { return m_imageSelected; }
            set { m_imageSelected = value; ShowBackGroundImage(); }
        }

        public Image BackGroundImageUnSelected
        {
            get { return m_imageUnSelected; }
            set { m_imageUnSelected = value; ShowBackGroundImage(); }
        }

        public virtual void SaveCurrentLocationAsOriginal()
        {
            m_originalLocation = Location;
        }

        public Point GetOriginalLocation()
        {
            return m_originalLocation;
        }

        public virtual void Scale()
        {
            double scaleX = ScreenResolution.GetScaleFactorX();
            double scaleY = ScreenResolution.GetScaleFactorY();
            Location = new Point((int)(m_originalLocation.X * scaleX), (int)(m_originalLocation.Y * scaleY));
            Size = new Size((int)(Width * scaleX), (int)(Height * scaleY));
        }

        private void ShowBackGroundImage()
        {
            Image image = m_selected ? m_imageSelected : m_imageUnSelected;
            if (image != null)
            {
                BackgroundImage = image;
            }
            Invalidate();
        }
    }

    /// <summary>
    /// A panel of buttons that act as radio buttons: a subclass wires their Click to OnControlClicked and
    /// reads m_iSelectedIndex (the clicked control's index in Controls) in OnControlClickedImpl.
    /// </summary>
    public class ScalableRadioButtonPanel : ScalablePanel
    {
        protected int m_iSelectedIndex;

        protected void OnControlClicked(object sender, EventArgs e)
        {
            m_iSelectedIndex = Controls.IndexOf((System.Windows.Forms.Control)sender);
            OnControlClickedImpl();
        }

        protected virtual void OnControlClickedImpl()
        {
        }
    }

    public class ScalableLabel : Label
    {
        private Color m_borderColor = Color.Black;
        private bool m_paintBorder;
        private EFontSize m_fontSize;
        private EFontType m_fontType;

        public ScalableLabel()
        {
            Font = XRiteFont.Create(m_fontSize, EFontStyle.Default);
        }

        public Color BorderColor
        {
            get { return m_borderColor; }
            set { m_borderColor = value; Invalidate(); }
        }

        public bool PaintBorder
        {
            get { return m_paintBorder; }
            set { m_paintBorder = value; Invalidate(); }
        }

        public EFontSize XRiteFontSize
        {
            get { return m_fontSize; }
            set { m_fontSize = value; Font = XRiteFont.Create(m_fontSize, EFontStyle.Default); }
        }

        public EFontType XRiteFontType
        {
            get { return m_fontType; }
            set { m_fontType = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_paintBorder)
            {
                using (Pen pen = new Pen(m_borderColor))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }
    }
}
