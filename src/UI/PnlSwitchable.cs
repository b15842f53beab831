using System.Windows.Forms;
using XRite.UI.Scalable.Control;

namespace IntelliTraxEditors.UI
{
    /// <summary>
    /// A panel that holds several panels and shows one of them at a time.
    /// </summary>
    public class PnlSwitchable : ScalablePanel
    {
        public void AddControl(Control ctrl)
        {
            ctrl.Dock = DockStyle.Fill;
            ctrl.Visible = false;
            Controls.Add(ctrl);
        }

        public void SelectControl(int iIndex)
        {
            for (int i = 0; i < Controls.Count; i++)
            {
                Controls[i].Visible = i == iIndex;
            }
        }
    }
}
