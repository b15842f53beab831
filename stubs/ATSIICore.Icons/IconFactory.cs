// Plain stand-in for X-Rite's ATSIICore.Icons library (outside code): the maker's icons are not here, so no icon.
using System.Drawing;

namespace ATSIICore.Icons
{
    public class IconFactory
    {
        public Icon GetEditorsIcon()
        {
            return null;
        }
    }
}
