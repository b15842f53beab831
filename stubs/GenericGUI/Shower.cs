// Replacement for X-Rite's GenericGUI message box shower (outside code): small working version written from its callers.
using System;
using System.Windows.Forms;

namespace GenericGUI
{
    public class Shower
    {
        private readonly IWin32Window m_owner;

        protected Shower()
        {
        }

        /// <summary>A shower whose message boxes are owned by the given window.</summary>
        public Shower(IWin32Window owner)
        {
            m_owner = owner;
        }

        public virtual bool PopupYesNoMessageBox(string message, string title)
        {
            return MessageBox.Show(m_owner, message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public virtual void PopupErrorMessageBox(string title, string message)
        {
            MessageBox.Show(m_owner, message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void PopupErrorMessageBox(string message, Exception exception)
        {
            Console.Error.WriteLine(exception);
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
