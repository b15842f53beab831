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
        public TargetImportPreProcessor(IXmlFactory xmlFactory, IStreamFactory streamFactory,
                                        IScanProcessor[] scanProcessors, ITargetImportBodyProcessor bodyProcessor)
        {
        }
    }
}

namespace TarTolEditor.Data.ImportPreprocessor
{
    public class FieldSearcher
    {
        public FieldSearcher(string[] fieldNames)
        {
        }
    }

    public class ColorDataScanProcessor : IScanProcessor
    {
        public ColorDataScanProcessor(ITargetImportBodyProcessor bodyProcessor, FieldSearcher fieldSearcher)
        {
        }
    }

    public class TargetColorScanProcessor : IScanProcessor
    {
        public TargetColorScanProcessor(ITargetImportBodyProcessor bodyProcessor, FieldSearcher fieldSearcher)
        {
        }
    }
}
