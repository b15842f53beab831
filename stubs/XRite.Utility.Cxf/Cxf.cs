// Plain stand-in for X-Rite's CxF libraries (XRite.Utility.Cxf and XRite.Utility.CxF2, outside code): the palette
// builder and parser IntelliTraxEditorMain hands to the target library importers.
using XRite.Utility.Application;

namespace XRite.Utility.Cxf
{
    public interface ICxfPaletteBuilder
    {
    }

    public class CxfPaletteBuilder : ICxfPaletteBuilder
    {
        public CxfPaletteBuilder(ApplicationInformation applicationInformation)
        {
        }
    }
}

namespace XRite.Utility.CxF2
{
    public class CxfParser
    {
    }
}
