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
        private readonly ColorDataSourceFactory m_factory;
        private readonly ITargetDataSource m_targetDataSource;
        private readonly EIllumObs m_illumObs;
        private readonly EDensityStatus m_densityStatus;
        private readonly ITargetSerializer<Target[]> m_serializer;
        private readonly IConfigurationSettings m_configurationSettings;
        private readonly ICxfPaletteBuilder m_paletteBuilder;
        private readonly TargetImportLogic m_importLogic;
        private readonly EApplicationType m_applicationType;

        public TargetLibraryModel(ColorDataSourceFactory factory, ITargetDataSource targetDataSource, EIllumObs illumObs,
                                  EDensityStatus densityStatus, ITargetSerializer<Target[]> serializer,
                                  IConfigurationSettings configurationSettings, ICxfPaletteBuilder paletteBuilder,
                                  TargetImportLogic importLogic, EApplicationType applicationType)
        {
            m_factory = factory;
            m_targetDataSource = targetDataSource;
            m_illumObs = illumObs;
            m_densityStatus = densityStatus;
            m_serializer = serializer;
            m_configurationSettings = configurationSettings;
            m_paletteBuilder = paletteBuilder;
            m_importLogic = importLogic;
            m_applicationType = applicationType;
        }
    }

    public interface IMifAndCxfTargetValidator
    {
    }

    public class MifAndCxfTargetValidator : IMifAndCxfTargetValidator
    {
        private readonly TargetLibraryModel m_model;
        private readonly TargetImportLogic m_importLogic;

        public MifAndCxfTargetValidator(TargetLibraryModel model, TargetImportLogic importLogic)
        {
            m_model = model;
            m_importLogic = importLogic;
        }
    }

    public interface ILibraryImportLogic
    {
    }

    public class MifLibraryImportLogic : ILibraryImportLogic
    {
        private readonly DefaultTargetGenerator m_generator;
        private readonly IMifAndCxfTargetValidator m_validator;
        private readonly EIllumObs m_illumObs;
        private readonly EDensityStatus m_densityStatus;

        public MifLibraryImportLogic(DefaultTargetGenerator generator, IMifAndCxfTargetValidator validator,
                                     EIllumObs illumObs, EDensityStatus densityStatus)
        {
            m_generator = generator;
            m_validator = validator;
            m_illumObs = illumObs;
            m_densityStatus = densityStatus;
        }
    }

    public class CxfLibraryImportLogic : ILibraryImportLogic
    {
        private readonly DefaultTargetGenerator m_generator;
        private readonly CxfParser m_parser;
        private readonly ICxfPaletteBuilder m_paletteBuilder;
        private readonly IMifAndCxfTargetValidator m_validator;
        private readonly EIllumObs m_illumObs;
        private readonly EDensityStatus m_densityStatus;

        public CxfLibraryImportLogic(DefaultTargetGenerator generator, CxfParser parser, ICxfPaletteBuilder paletteBuilder,
                                     IMifAndCxfTargetValidator validator, EIllumObs illumObs, EDensityStatus densityStatus)
        {
            m_generator = generator;
            m_parser = parser;
            m_paletteBuilder = paletteBuilder;
            m_validator = validator;
            m_illumObs = illumObs;
            m_densityStatus = densityStatus;
        }
    }

    public class XmlLibraryImportLogic : ILibraryImportLogic
    {
        private readonly ITargetSerializer<Target[]> m_serializer;
        private readonly TargetLibraryModel m_model;
        private readonly TargetImportLogic m_importLogic;

        public XmlLibraryImportLogic(ITargetSerializer<Target[]> serializer, TargetLibraryModel model,
                                     TargetImportLogic importLogic)
        {
            m_serializer = serializer;
            m_model = model;
            m_importLogic = importLogic;
        }
    }

    public interface ITargetLibraryImporter
    {
    }

    public class TargetLibraryImporter : ITargetLibraryImporter
    {
        private readonly ILibraryImportLogic[] m_importLogics;
        private readonly Shower m_shower;
        private readonly TestableApplicationOptions m_applicationOptions;
        private readonly IConfigurationSettings m_configurationSettings;

        public TargetLibraryImporter(ILibraryImportLogic[] importLogics, Shower shower,
                                     TestableApplicationOptions applicationOptions,
                                     IConfigurationSettings configurationSettings)
        {
            m_importLogics = importLogics;
            m_shower = shower;
            m_applicationOptions = applicationOptions;
            m_configurationSettings = configurationSettings;
        }
    }

    public class TargetLibraryController : IReloadList
    {
        private readonly PnlLibrary m_panel;
        private readonly TargetLibraryModel m_model;
        private readonly Shower m_shower;
        private readonly HelpEvent m_helpEvent;
        private readonly UIFactory m_uiFactory;
        private readonly ITargetLibraryImporter m_importer;
        private readonly ATS2IniFile m_ats2IniFile;
        private readonly InstrumentOptions m_instrumentOptions;

        public TargetLibraryController(PnlLibrary panel, TargetLibraryModel model, Shower shower, HelpEvent helpEvent,
                                       UIFactory uiFactory, ITargetLibraryImporter importer, ATS2IniFile ats2IniFile,
                                       InstrumentOptions instrumentOptions)
        {
            m_panel = panel;
            m_model = model;
            m_shower = shower;
            m_helpEvent = helpEvent;
            m_uiFactory = uiFactory;
            m_importer = importer;
            m_ats2IniFile = ats2IniFile;
            m_instrumentOptions = instrumentOptions;
        }

        public void ReloadSelectionList()
        {
        }
    }
}
