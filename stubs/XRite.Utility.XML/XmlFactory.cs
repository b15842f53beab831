// Plain stand-in for X-Rite's XRite.Utility.XML library (outside code): the XML factory and XSLT processor
// IntelliTraxEditorMain constructs.
namespace XRite.Utility.XML
{
    public interface IXmlFactory
    {
    }

    public class XmlFactory : IXmlFactory
    {
    }

    public class XSLTProcessor
    {
    }
}
