// Replacement for X-Rite's LibraryUI name box (outside code): small working version written from its callers.
// A description over a name box; eNameFoundEvent is raised when the user confirms a new name (Enter, or leaving the box).
using System.Drawing;
using System.Windows.Forms;
using XRite.UI.Scalable.Control;

namespace LibraryUI
{
    public class NameUserControl : ScalablePanel
    {
        public delegate void NameFoundEventHandler();

        public event NameFoundEventHandler eNameFoundEvent;

        private readonly Label m_lblDescription;
        private readonly TextBox m_txtName;
        private string m_confirmedName = "";

        public NameUserControl()
        {
            m_lblDescription = new Label();
            m_lblDescription.Dock = DockStyle.Top;
            m_lblDescription.Height = 24;
            m_lblDescription.TextAlign = ContentAlignment.MiddleLeft;
            m_lblDescription.Font = new Font(FontFamily.GenericSansSerif, 11f, FontStyle.Bold);
            m_txtName = new TextBox();
            m_txtName.Dock = DockStyle.Top;
            m_txtName.Font = new Font(FontFamily.GenericSansSerif, 11f);
            m_txtName.KeyDown += OnNameKeyDown;
            m_txtName.Leave += (sender, e) => ConfirmName();
            Controls.Add(m_txtName);
            Controls.Add(m_lblDescription);
        }

        public string NameDescription
        {
            get { return m_lblDescription.Text; }
            set { m_lblDescription.Text = value; }
        }

        public string ItemName
        {
            get { return m_txtName.Text; }
            set
            {
                m_confirmedName = value ?? "";
                m_txtName.Text = value;
            }
        }

        public bool ItemNameTextBoxEnabled
        {
            get { return m_txtName.Enabled; }
            set { m_txtName.Enabled = value; }
        }

        private void OnNameKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                ConfirmName();
            }
        }

        private void ConfirmName()
        {
            if (m_txtName.Text == m_confirmedName)
            {
                return;
            }
            m_confirmedName = m_txtName.Text;
            NameFoundEventHandler handler = eNameFoundEvent;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
