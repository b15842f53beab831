// Replacement for X-Rite's XRite.UI font settings (outside code): small working version written from its callers.
// One enum each holds the member names of every generation the project's files use.
using System.Drawing;

namespace XRite.UI
{
    public enum EFontSize
    {
        Default = 0,
        eSmall = 1,
        eNormal = 2,
        MEDIUM = 3,
        NCC_Normal = 4,
        NCC_HugeEx = 5,
        Large = 7
    }

    public enum EFontStyle
    {
        Default = 0,
        eRegular = 1,
        Bold = 2,
        REGULAR = 3,
        NCC_Regular = 4,
        NCC_Bold = 5
    }

    public enum EFontType
    {
        Default = 0,
        eRegular = 1,
        FONT_1 = 2,
        Light = 3,
        NCC_WidthCondensed = 4,
        NCC_Regular = 5
    }

    internal static class XRiteFont
    {
        internal static Font Create(EFontSize size, EFontStyle style)
        {
            float points;
            switch (size)
            {
                case EFontSize.eSmall:
                    points = 8f;
                    break;
                case EFontSize.MEDIUM:
                    points = 11f;
                    break;
                case EFontSize.Large:
                    points = 12f;
                    break;
                case EFontSize.NCC_HugeEx:
                    points = 14f;
                    break;
                default:
                    points = 9f;
                    break;
            }
            bool bold = style == EFontStyle.Bold || style == EFontStyle.NCC_Bold;
            return new Font(FontFamily.GenericSansSerif, points, bold ? FontStyle.Bold : FontStyle.Regular);
        }
    }
}
