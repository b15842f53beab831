// Stand-in for X-Rite's LibraryUI editor panels (outside code): the six editors are not part of this build,
// so an editor's panel shows the editor's name (the panel's Name) in its middle.
using System.Drawing;
using System.Windows.Forms;
using XRite.UI.Scalable.Control;

namespace LibraryUI
{
    public class PnlLibrary : ScalablePanel
    {
        public PnlLibrary()
        {
            ResizeRedraw = true;
            Font = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Name, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>The target editor's panel.</summary>
    public class PnlTarTolLibrary : PnlLibrary
    {
    }
}
