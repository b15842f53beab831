using XRite.UI;

namespace IntelliTraxEditors.UI
{
    /// <summary>
    /// A button of the editor selection bar.
    /// </summary>
    public class BtnEditor : BtnBase
    {
    }
}
