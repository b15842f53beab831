// Replacement for X-Rite's XRite.Help.UI help event (outside code): small working version written from its callers.
// The help pages are X-Rite's and not part of this build: the dialog names the topic that was asked for.
using System.Windows.Forms;

namespace XRite.Help.UI
{
    public class HelpEvent
    {
        private readonly IWin32Window m_owner;
        private readonly string m_topicFile;

        protected HelpEvent()
        {
        }

        public HelpEvent(IWin32Window owner, string topicFile)
        {
            m_owner = owner;
            m_topicFile = topicFile;
        }

        public virtual void DisplayHelpDialog()
        {
            MessageBox.Show(m_owner, "Help topic: " + m_topicFile + "\r\n\r\nThe help pages are not part of this build.",
                "Help", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
