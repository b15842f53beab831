// Plain stand-in for X-Rite's Color Bar Editor library and its PDF colour bar reader (outside code): the model,
// shower and reader pieces IntelliTraxEditorMain builds for the Color Bar editor.
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.DefaultSettings;
using ColorBar;
using GenericGUI;
using XRite.ColorEnumerations;
using XRite.Utility.PDF;

namespace ColorBarEditor
{
    public class RectangleFilter
    {
    }

    public class PatchFactory
    {
    }

    public class PatchBuilder
    {
        private readonly PatchFactory m_patchFactory;

        public PatchBuilder(PatchFactory patchFactory)
        {
            m_patchFactory = patchFactory;
        }
    }

    public class ColorBarSegmentFactory
    {
    }

    public class ColorRectanglesUpdater
    {
    }

    public class ColorbarSegmentBuilder
    {
        private readonly ColorBarSegmentFactory m_segmentFactory;
        private readonly PatchBuilder m_patchBuilder;
        private readonly ColorRectanglesUpdater m_updater;

        public ColorbarSegmentBuilder(ColorBarSegmentFactory segmentFactory, PatchBuilder patchBuilder,
                                      ColorRectanglesUpdater updater)
        {
            m_segmentFactory = segmentFactory;
            m_patchBuilder = patchBuilder;
            m_updater = updater;
        }
    }

    public class ColorBarDefinitionFactory
    {
    }

    public class PdfColorbarBuilder
    {
        private readonly ColorBarDefinitionFactory m_definitionFactory;
        private readonly PdfRectangleParser m_rectangleParser;
        private readonly RectangleFilter m_rectangleFilter;
        private readonly ColorbarSegmentBuilder m_segmentBuilder;

        public PdfColorbarBuilder(ColorBarDefinitionFactory definitionFactory, PdfRectangleParser rectangleParser,
                                  RectangleFilter rectangleFilter, ColorbarSegmentBuilder segmentBuilder)
        {
            m_definitionFactory = definitionFactory;
            m_rectangleParser = rectangleParser;
            m_rectangleFilter = rectangleFilter;
            m_segmentBuilder = segmentBuilder;
        }
    }

    public interface ISheetSizeShower
    {
    }

    public class SheetSizeShower : ISheetSizeShower
    {
    }

    public interface IColorbarReader
    {
    }

    public class PdfColorbarReader : IColorbarReader
    {
        private readonly XRefReader m_xrefReader;
        private readonly PdfColorbarBuilder m_builder;
        private readonly StreamFactory m_streamFactory;
        private readonly Shower m_shower;
        private readonly ISheetSizeShower m_sheetSizeShower;

        public PdfColorbarReader(XRefReader xrefReader, PdfColorbarBuilder builder, StreamFactory streamFactory,
                                 Shower shower, ISheetSizeShower sheetSizeShower)
        {
            m_xrefReader = xrefReader;
            m_builder = builder;
            m_streamFactory = streamFactory;
            m_shower = shower;
            m_sheetSizeShower = sheetSizeShower;
        }
    }

    public class CblColorbarReader : IColorbarReader
    {
        private readonly ColorBarDataSourceFactory m_factory;

        public CblColorbarReader(ColorBarDataSourceFactory factory)
        {
            m_factory = factory;
        }
    }

    public class ColorbarReader
    {
        private readonly IColorbarReader m_cblReader;
        private readonly IColorbarReader m_pdfReader;

        public ColorbarReader(IColorbarReader cblReader, IColorbarReader pdfReader)
        {
            m_cblReader = cblReader;
            m_pdfReader = pdfReader;
        }
    }

    public class ColorBarLibraryModel
    {
        private readonly ColorBarDataSourceFactory m_factory;
        private readonly IDefaultSettingsDataSource m_defaultSettings;
        private readonly ColorbarReader m_reader;
        private readonly EIllumObs m_illumObs;
        private readonly EDensityStatus m_densityStatus;
        private readonly bool m_isCapricorn;
        private readonly bool m_isBelrero;
        private readonly ATS2IniFile m_ats2IniFile;

        public ColorBarLibraryModel(ColorBarDataSourceFactory factory, IDefaultSettingsDataSource defaultSettings,
                                    ColorbarReader reader, EIllumObs illumObs, EDensityStatus densityStatus,
                                    bool isCapricorn, bool isBelrero, ATS2IniFile ats2IniFile)
        {
            m_factory = factory;
            m_defaultSettings = defaultSettings;
            m_reader = reader;
            m_illumObs = illumObs;
            m_densityStatus = densityStatus;
            m_isCapricorn = isCapricorn;
            m_isBelrero = isBelrero;
            m_ats2IniFile = ats2IniFile;
        }
    }

    public class ColorBarLibraryShower
    {
        private readonly IWin32Window m_owner;

        public ColorBarLibraryShower(IWin32Window owner)
        {
            m_owner = owner;
        }
    }
}
