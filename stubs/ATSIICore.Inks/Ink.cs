// Replacement for X-Rite's ATSIICore.Inks.Ink (outside code): small working version written from its callers.
// An ink as the wizard sees it: its colour.
using System.Drawing;

namespace ATSIICore.Inks
{
    public class Ink
    {
        private readonly Color _color;

        protected Ink()
        {
        }

        internal Ink(Color color)
        {
            _color = color;
        }

        public virtual Color GetColor()
        {
            return _color;
        }
    }
}
