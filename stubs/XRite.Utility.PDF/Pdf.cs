// Plain stand-in for X-Rite's XRite.Utility.PDF library (outside code): the PDF reader pieces IntelliTraxEditorMain
// hands to the colour bar PDF reader.
namespace XRite.Utility.PDF
{
    public interface IStreamFactory
    {
    }

    public class StreamFactory : IStreamFactory
    {
    }

    public class XRefReader
    {
    }

    public class PdfRectangleParser
    {
    }
}
