// Plain stand-in for X-Rite's Target Library Editor (outside code): the model, controller and importers
// IntelliTraxEditorMain builds for the Target Library editor.
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Connection.Instrument;
using ATSIICore.Data;
using ATSIICore.DefaultSettings;
using ATSIICore.Library;
using ATSIICore.Targets;
using ATSIICore.UI;
using GenericGUI;
using LibraryUI;
using XRite.ColorEnumerations;
using XRite.Help.UI;
using XRite.Utility;
using XRite.Utility.Application;
using XRite.Utility.Cxf;
using XRite.Utility.CxF2;

namespace TargetLibrary
{
    public class TargetLibraryModel
    {
        public TargetLibraryModel(ColorDataSourceFactory factory, ITargetDataSource targetDataSource, EIllumObs illumObs,
                                  EDensityStatus densityStatus, ITargetSerializer<Target[]> serializer,
                                  IConfigurationSettings configurationSettings, ICxfPaletteBuilder paletteBuilder,
                                  TargetImportLogic importLogic, EApplicationType applicationType)
        {
        }
    }

    public interface IMifAndCxfTargetValidator
    {
    }

    public class MifAndCxfTargetValidator : IMifAndCxfTargetValidator
    {
        public MifAndCxfTargetValidator(TargetLibraryModel model, TargetImportLogic importLogic)
        {
        }
    }

    public interface ILibraryImportLogic
    {
    }

    public class MifLibraryImportLogic : ILibraryImportLogic
    {
        public MifLibraryImportLogic(DefaultTargetGenerator generator, IMifAndCxfTargetValidator validator,
                                     EIllumObs illumObs, EDensityStatus densityStatus)
        {
        }
    }

    public class CxfLibraryImportLogic : ILibraryImportLogic
    {
        public CxfLibraryImportLogic(DefaultTargetGenerator generator, CxfParser parser, ICxfPaletteBuilder paletteBuilder,
                                     IMifAndCxfTargetValidator validator, EIllumObs illumObs, EDensityStatus densityStatus)
        {
        }
    }

    public class XmlLibraryImportLogic : ILibraryImportLogic
    {
        public XmlLibraryImportLogic(ITargetSerializer<Target[]> serializer, TargetLibraryModel model,
                                     TargetImportLogic importLogic)
        {
        }
    }

    public interface ITargetLibraryImporter
    {
    }

    public class TargetLibraryImporter : ITargetLibraryImporter
    {
        public TargetLibraryImporter(ILibraryImportLogic[] importLogics, Shower shower,
                                     TestableApplicationOptions applicationOptions,
                                     IConfigurationSettings configurationSettings)
        {
        }
    }

    public class TargetLibraryController : IReloadList
    {
        public TargetLibraryController(PnlLibrary panel, TargetLibraryModel model, Shower shower, HelpEvent helpEvent,
                                       UIFactory uiFactory, ITargetLibraryImporter importer, ATS2IniFile ats2IniFile,
                                       InstrumentOptions instrumentOptions)
        {
        }

        public void ReloadSelectionList()
        {
        }
    }
}
