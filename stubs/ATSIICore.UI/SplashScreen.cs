// Plain stand-in for X-Rite's ATSIICore.UI library (outside code): a small splash screen, the wait dialog and
// the UI factory as IntelliTraxEditorMain calls them.
using System.Drawing;
using System.Windows.Forms;

namespace ATSIICore.UI
{
    public class SplashScreenSettings
    {
        public SplashScreenSettings(bool isBelrero, bool isCapricorn, bool isDensityOnly)
        {
        }
    }

    /// <summary>Splash screen: the product name and what is being loaded.</summary>
    public class DlgSplashScreen : Form
    {
        private readonly Label m_lblLoading;

        public DlgSplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(400, 160);
            BackColor = Color.White;
            Text = "IntelliTrax Editors";
            var lblProduct = new Label
            {
                Text = "IntelliTrax Editors",
                Font = new Font(FontFamily.GenericSansSerif, 18f, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleCenter,
                Bounds = new Rectangle(0, 30, 400, 50)
            };
            m_lblLoading = new Label
            {
                Text = "Loading...",
                TextAlign = ContentAlignment.MiddleCenter,
                Bounds = new Rectangle(0, 100, 400, 30)
            };
            Controls.Add(lblProduct);
            Controls.Add(m_lblLoading);
        }

        public string CurrentItemLoading
        {
            get { return m_lblLoading.Text; }
            set
            {
                m_lblLoading.Text = value;
                Application.DoEvents();
            }
        }

        public void ShowSplashScreen(SplashScreenSettings settings)
        {
            Show();
            Application.DoEvents();
        }

        public void CloseSplashScreen()
        {
            Close();
        }
    }

    public class ShowerWaitDialog
    {
        public ShowerWaitDialog(IWin32Window owner)
        {
        }
    }

    public class UIFactory
    {
    }
}
