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
        public PatchBuilder(PatchFactory patchFactory)
        {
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
        public ColorbarSegmentBuilder(ColorBarSegmentFactory segmentFactory, PatchBuilder patchBuilder,
                                      ColorRectanglesUpdater updater)
        {
        }
    }

    public class ColorBarDefinitionFactory
    {
    }

    public class PdfColorbarBuilder
    {
        public PdfColorbarBuilder(ColorBarDefinitionFactory definitionFactory, PdfRectangleParser rectangleParser,
                                  RectangleFilter rectangleFilter, ColorbarSegmentBuilder segmentBuilder)
        {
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
        /// <summary>
        /// In this stub the arguments are dropped, and the reader has no members, so it reads no
        /// file.
        /// </summary>
        public PdfColorbarReader(XRefReader xrefReader, PdfColorbarBuilder builder, StreamFactory streamFactory,
                                 Shower shower, ISheetSizeShower sheetSizeShower)
        {
        }
    }

    public class CblColorbarReader : IColorbarReader
    {
        public CblColorbarReader(ColorBarDataSourceFactory factory)
        {
        }
    }

    public class ColorbarReader
    {
        public ColorbarReader(IColorbarReader cblReader, IColorbarReader pdfReader)
        {
        }
    }

    public class ColorBarLibraryModel
    {
        /// <summary>
        /// In this stub every argument is ignored and the model holds nothing; the colour bar
        /// controller stores bars through ColorBarDataSource itself.
        /// </summary>
        public ColorBarLibraryModel(ColorBarDataSourceFactory factory, IDefaultSettingsDataSource defaultSettings,
                                    ColorbarReader reader, EIllumObs illumObs, EDensityStatus densityStatus,
                                    bool isCapricorn, bool isBelrero, ATS2IniFile ats2IniFile)
        {
        }
    }

    public class ColorBarLibraryShower
    {
        public ColorBarLibraryShower(IWin32Window owner)
        {
        }
    }
}
