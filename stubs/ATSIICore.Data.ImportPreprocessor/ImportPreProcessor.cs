// Plain stand-in for X-Rite's target import pre-processor library (ATSIICore.Data.ImportPreprocessor and
// TarTolEditor.Data.ImportPreprocessor, outside code): the pieces IntelliTraxEditorMain assembles.
using XRite.Utility.PDF;
using XRite.Utility.XML;
using ATSIICore.Data.ImportPreprocessor;

namespace ATSIICore.Data.ImportPreprocessor
{
    public interface ITargetImportPreProcessor
    {
    }

    public interface ITargetImportBodyProcessor
    {
    }

    public interface IScanProcessor
    {
    }

    public class TargetImportBodyProcessor : ITargetImportBodyProcessor
    {
    }

    public class TargetImportPreProcessor : ITargetImportPreProcessor
    {
        private readonly IXmlFactory m_xmlFactory;
        private readonly IStreamFactory m_streamFactory;
        private readonly IScanProcessor[] m_scanProcessors;
        private readonly ITargetImportBodyProcessor m_bodyProcessor;

        public TargetImportPreProcessor(IXmlFactory xmlFactory, IStreamFactory streamFactory,
                                        IScanProcessor[] scanProcessors, ITargetImportBodyProcessor bodyProcessor)
        {
            m_xmlFactory = xmlFactory;
            m_streamFactory = streamFactory;
            m_scanProcessors = scanProcessors;
            m_bodyProcessor = bodyProcessor;
        }
    }
}

namespace TarTolEditor.Data.ImportPreprocessor
{
    public class FieldSearcher
    {
        private readonly string[] m_fieldNames;

        public FieldSearcher(string[] fieldNames)
        {
            m_fieldNames = fieldNames;
        }
    }

    public class ColorDataScanProcessor : IScanProcessor
    {
        private readonly ITargetImportBodyProcessor m_bodyProcessor;
        private readonly FieldSearcher m_fieldSearcher;

        public ColorDataScanProcessor(ITargetImportBodyProcessor bodyProcessor, FieldSearcher fieldSearcher)
        {
            m_bodyProcessor = bodyProcessor;
            m_fieldSearcher = fieldSearcher;
        }
    }

    public class TargetColorScanProcessor : IScanProcessor
    {
        private readonly ITargetImportBodyProcessor m_bodyProcessor;
        private readonly FieldSearcher m_fieldSearcher;

        public TargetColorScanProcessor(ITargetImportBodyProcessor bodyProcessor, FieldSearcher fieldSearcher)
        {
            m_bodyProcessor = bodyProcessor;
            m_fieldSearcher = fieldSearcher;
        }
    }
}
