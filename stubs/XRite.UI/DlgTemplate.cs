// Replacement for X-Rite's XRite.UI.Scalable.Form dialog frame (outside code): small working version written from its callers.
// A form with a title strip (title, help and about keys) and a Close or Cancel key with its label at the bottom right.
using System;
using System.Drawing;
using System.Windows.Forms;
using XRite.UI.Scalable.Control;

namespace XRite.UI.Scalable.Form
{
    public class DlgTemplate : System.Windows.Forms.Form
    {
        public delegate void OnHelpEvent();

        public event OnHelpEvent eOnHelpEvent;

        private const int TitleHeight = 40;

        protected ScalableLabel m_lblClose;
        protected BtnBase m_btnClose;
        protected BtnBase m_btnCancel;
        protected ScalableLabel m_lblCancel;

        private readonly Label m_lblTitle;
        private readonly BtnBase m_btnHelp;
        private readonly BtnBase m_btnAbout;
        private System.Windows.Forms.Form m_aboutBox;
        private bool m_closeMode;
        private bool m_cancelMode;
        private bool m_showHelpButton;
        private Size m_sizeOfDialog;

        public DlgTemplate()
        {
            SuspendLayout();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Color.FromArgb(205, 205, 205);

            m_lblTitle = new Label();
            m_lblTitle.Dock = DockStyle.Top;
            m_lblTitle.Height = TitleHeight;
            m_lblTitle.BackColor = Color.FromArgb(89, 89, 89);
            m_lblTitle.ForeColor = Color.White;
            m_lblTitle.Font = XRiteFont.Create(EFontSize.NCC_HugeEx, EFontStyle.Bold);
            m_lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            m_lblTitle.Padding = new Padding(10, 0, 0, 0);
            m_btnHelp = CreateKey("?", new Size(30, 30));
            m_btnHelp.Visible = false;
            m_btnHelp.Click += OnHelpClicked;
            m_btnAbout = CreateKey("i", new Size(30, 30));
            m_btnAbout.Visible = false;
            m_btnAbout.Click += OnAboutClicked;
            m_lblTitle.Controls.Add(m_btnHelp);
            m_lblTitle.Controls.Add(m_btnAbout);

            m_btnClose = CreateKey("X", new Size(40, 40));
            m_btnClose.Name = "m_btnClose";
            m_btnClose.Click += OnCloseClicked;
            m_lblClose = CreateKeyLabel("Close");
            m_lblClose.Name = "m_lblClose";
            m_btnCancel = CreateKey("X", new Size(40, 40));
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.Click += OnCancel;
            m_lblCancel = CreateKeyLabel("Cancel");
            m_lblCancel.Name = "m_lblCancel";
            Controls.Add(m_lblTitle);
            Controls.Add(m_btnClose);
            Controls.Add(m_lblClose);
            Controls.Add(m_btnCancel);
            Controls.Add(m_lblCancel);
            CloseMode = true;
            CancelMode = false;
            SizeOfDialog = new Size(600, 400);
            ResumeLayout(false);
        }

        public string TitleText
        {
            get { return m_lblTitle.Text; }
            set
            {
                m_lblTitle.Text = value;
                Text = value;
            }
        }

        /// <summary>Shows the Close key, which closes the dialog.</summary>
        public bool CloseMode
        {
            get { return m_closeMode; }
            set
            {
                m_closeMode = value;
                m_btnClose.Visible = value;
                m_lblClose.Visible = value;
                LayoutFrame();
            }
        }

        /// <summary>Shows the Cancel key, which calls OnCancel.</summary>
        public bool CancelMode
        {
            get { return m_cancelMode; }
            set
            {
                m_cancelMode = value;
                m_btnCancel.Visible = value;
                m_lblCancel.Visible = value;
                LayoutFrame();
            }
        }

        public bool ShowHelpButton
        {
            get { return m_showHelpButton; }
            set
            {
                m_showHelpButton = value;
                m_btnHelp.Visible = value;
            }
        }

        /// <summary>The size of the dialog's client area at the design resolution.</summary>
        public Size SizeOfDialog
        {
            get { return m_sizeOfDialog; }
            set
            {
                m_sizeOfDialog = value;
                ClientSize = value;
            }
        }

        /// <summary>Gives the dialog an About box, shown by the "i" key in the title strip.</summary>
        public void SetAboutBox(System.Windows.Forms.Form aboutBox)
        {
            m_aboutBox = aboutBox;
            m_btnAbout.Visible = aboutBox != null;
        }

        protected void AdjustFormToUsersResolution()
        {
            ClientSize = new Size((int)(m_sizeOfDialog.Width * ScreenResolution.GetScaleFactorX()),
                (int)(m_sizeOfDialog.Height * ScreenResolution.GetScaleFactorY()));
        }

        protected virtual void OnCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutFrame();
        }

        private void LayoutFrame()
        {
            if (m_btnClose == null || m_btnCancel == null)
            {
                return;
            }
            int right = ClientSize.Width - 10;
            int top = ClientSize.Height - 50;
            if (m_closeMode)
            {
                m_btnClose.Location = new Point(right - m_btnClose.Width, top);
                m_lblClose.Location = new Point(m_btnClose.Left - m_lblClose.Width - 5, top);
                right = m_lblClose.Left - 15;
            }
            m_btnCancel.Location = new Point(right - m_btnCancel.Width, top);
            m_lblCancel.Location = new Point(m_btnCancel.Left - m_lblCancel.Width - 5, top);
            m_btnHelp.Location = new Point(ClientSize.Width - m_btnHelp.Width - 5, 5);
            m_btnAbout.Location = new Point(m_btnHelp.Left - m_btnAbout.Width - 5, 5);
        }

        private void OnCloseClicked(object sender, EventArgs e)
        {
            Close();
        }

        private void OnHelpClicked(object sender, EventArgs e)
        {
            OnHelpEvent handler = eOnHelpEvent;
            if (handler != null)
            {
                handler();
            }
        }

        private void OnAboutClicked(object sender, EventArgs e)
        {
            m_aboutBox.ShowDialog(this);
        }

        private static BtnBase CreateKey(string text, Size size)
        {
            BtnBase key = new BtnBase();
            key.Text = text;
            key.Size = size;
            key.ForeColor = Color.White;
            key.BackColor = Color.Transparent;
            key.TabStop = false;
            key.XRiteFontStyle = EFontStyle.Bold;
            return key;
        }

        private static ScalableLabel CreateKeyLabel(string text)
        {
            ScalableLabel label = new ScalableLabel();
            label.Text = text;
            label.Size = new Size(70, 40);
            label.TextAlign = ContentAlignment.MiddleRight;
            label.BackColor = Color.Transparent;
            return label;
        }
    }
}
