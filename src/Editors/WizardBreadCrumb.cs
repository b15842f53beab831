/*
 * Draws one circular step marker for a wizard: a filled circle, a 2-pixel outline and an optional
 * image, all picked by the same state order where Selected wins over Enabled and Enabled over
 * disabled. Setting Selected repaints the control at once. Scale places the marker from its stored
 * original location but resizes it from its current size. The three brushes and three pens are
 * created in the constructor and released only when Dispose runs with disposing true.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using XRite.UI.Scalable.Control;
using XRite.UI.Scalable;

namespace Editors
{
    public class WizardBreadCrumb : ScalablePanel
    {
        private readonly SolidBrush _enabledCircleBrush;
        private readonly SolidBrush _disabledCircleBrush;
        private readonly SolidBrush _selectedCircleBrush;
        private readonly Pen _enabledCirclePen;
        private readonly Pen _disabledCirclePen;
        private readonly Pen _selectedCirclePen;
        private Image _enabledImage;
        private Image _disabledImage;
        private Image _selectedImage;

        public WizardBreadCrumb()
        {
            _enabledCircleBrush = new SolidBrush(Color.FromArgb(89, 89, 89));
            _disabledCircleBrush = new SolidBrush(Color.LightGray);
            _selectedCircleBrush = new SolidBrush(Color.FromArgb(49, 102, 148));
            _enabledCirclePen = new Pen(Color.Black, 2);
            _disabledCirclePen = new Pen(Color.Black, 2);
            _selectedCirclePen = new Pen(Color.FromArgb(29, 61, 86), 2);
            InitializeComponent();
        }

        public override bool Selected
        {
            get { return base.Selected; }
            // The paint state depends on Selected, so the control is refreshed right after the
            // base value changes.
            set
            {
                base.Selected = value;
                Refresh();
            }
        }

        /// <summary>
        /// Location is rebuilt from the original location each call, while Width and Height
        /// multiply the current size; for example, a factor of 1.5 turns 50x50 into 75x75.
        /// </summary>
        public override void Scale()
        {
            double scaleX = ScreenResolution.GetScaleFactorX();
            int x = (int)(GetOriginalLocation().X * scaleX);
            int y = (int)(GetOriginalLocation().Y * ScreenResolution.GetScaleFactorY());
            Width = (int)(Width * scaleX);
            // Height uses the X factor too, so the marker stays a circle even when the X and Y
            // factors differ.
            Height = (int)(Height * scaleX);
            Location = new Point(x, y);
        }

        public Image EnabledImage
        {
            get { return _enabledImage; }
            set { _enabledImage = value; }
        }

        public Image DisabledImage
        {
            get { return _disabledImage; }
            set { _disabledImage = value; }
        }

        public Image SelectedImage
        {
            get { return _selectedImage; }
            set { _selectedImage = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // With the default 50x50 size, the fill spans 2 to 48 and the outline spans 1 to 48,
            // which keeps the 2-pixel pen inside the control bounds.
            e.Graphics.FillEllipse(GetCircleBrush(), 2, 2, Width - 4, Height - 4);
            e.Graphics.DrawEllipse(GetCircleOutlinePen(), 1, 1, Width - 3, Height - 3);

            DrawImage(e.Graphics, GetImage());
        }

        private void DrawImage(Graphics graphics, Image image)
        {
            // For a width of 50, imageWidth is 42 and imageX is 4, which centres the image inside
            // the circle.
            const double imageToCircleRadiusRatio = 0.84;
            int imageWidth = (int) (Width*imageToCircleRadiusRatio);
            int imageX = (int)((Width - imageWidth)/(double)2);
            int imageHeight = (int) (Height*imageToCircleRadiusRatio);
            int imageY = (int)((Height - imageHeight) / (double)2);
            // When the chosen image is null, only the circle and its outline are drawn.
            if (image != null)
            {
                graphics.DrawImage(image, imageX, imageY, imageWidth, imageHeight);
            }
        }

        Image GetImage()
        {
            if (Selected)
            {
                return _selectedImage;
            }

            return Enabled ? _enabledImage : _disabledImage;
        }

        Brush GetCircleBrush()
        {
            if (Selected)
            {
                return _selectedCircleBrush;
            }

            return Enabled ? _enabledCircleBrush : _disabledCircleBrush;
        }

        Pen GetCircleOutlinePen()
        {
            if (Selected)
            {
                return _selectedCirclePen;
            }

            return Enabled ? _enabledCirclePen : _disabledCirclePen;
        }

        /// <summary>
        /// Only the brushes and pens are disposed here; the images are not disposed by this
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _enabledCircleBrush.Dispose();
                _disabledCircleBrush.Dispose();
                _selectedCircleBrush.Dispose();
                _enabledCirclePen.Dispose();
                _disabledCirclePen.Dispose();
                _selectedCirclePen.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Name = "WizardBreadCrumb";
            Size = new Size(50, 50);
            ResumeLayout(false);
        }
    }
}
