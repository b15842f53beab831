// Plain stand-in for X-Rite's Target Editor (TarTolEditor, outside code): the model, showers, ink creator and
// colour-data factories IntelliTraxEditorMain builds for the Target editor.
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Connection.Handheld;
using ATSIICore.Connection.Instrument;
using ATSIICore.Data;
using ATSIICore.DefaultSettings;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Targets;
using Handheld;
using TarTolEditor.Data;
using TarTolEditor.UI;
using XRite.ColorEnumerations;
using XRite.Utility.Application;

namespace TarTolEditor
{
    public class LibraryModelTarTol
    {
        private readonly ColorDataSourceFactory m_colorFactory;
        private readonly ITargetDataSource m_targetDataSource;
        private readonly IDefaultSettingsDataSource m_defaultSettings;
        private readonly EIllumObs m_illumObs;
        private readonly EDensityStatus m_densityStatus;
        private readonly ITargetSerializer<Target> m_serializer;
        private readonly DefaultTargetGenerator m_generator;
        private readonly EApplicationType m_applicationType;

        public LibraryModelTarTol(ColorDataSourceFactory colorFactory, ITargetDataSource targetDataSource,
                                  IDefaultSettingsDataSource defaultSettings, EIllumObs illumObs,
                                  EDensityStatus densityStatus, ITargetSerializer<Target> serializer,
                                  DefaultTargetGenerator generator, EApplicationType applicationType)
        {
            m_colorFactory = colorFactory;
            m_targetDataSource = targetDataSource;
            m_defaultSettings = defaultSettings;
            m_illumObs = illumObs;
            m_densityStatus = densityStatus;
            m_serializer = serializer;
            m_generator = generator;
            m_applicationType = applicationType;
        }
    }

    public class GoodItemNameInformationShower
    {
        private readonly LibraryModelTarTol m_model;
        private readonly TarTolShower m_shower;

        public GoodItemNameInformationShower(LibraryModelTarTol model, TarTolShower shower)
        {
            m_model = model;
            m_shower = shower;
        }
    }

    public class TargetColorUtility
    {
    }

    public interface IInkCreator
    {
    }

    public class InkCreator : IInkCreator
    {
        private readonly INameAndColorDataFactory m_dataFactory;
        private readonly GoodItemNameInformationShower m_shower;
        private readonly TargetColorUtility m_colorUtility;
        private readonly bool m_isCapricorn;
        private readonly IHandheldConnectionStatus m_connectionStatus;
        private readonly ICapricornMeasurementMode m_measurementMode;
        private readonly MeasureCapricornPaperInfoLauncher m_paperInfoLauncher;

        public InkCreator(INameAndColorDataFactory dataFactory, GoodItemNameInformationShower shower,
                          TargetColorUtility colorUtility, bool isCapricorn, IHandheldConnectionStatus connectionStatus,
                          ICapricornMeasurementMode measurementMode, MeasureCapricornPaperInfoLauncher paperInfoLauncher)
        {
            m_dataFactory = dataFactory;
            m_shower = shower;
            m_colorUtility = colorUtility;
            m_isCapricorn = isCapricorn;
            m_connectionStatus = connectionStatus;
            m_measurementMode = measurementMode;
            m_paperInfoLauncher = paperInfoLauncher;
        }
    }
}

namespace TarTolEditor.UI
{
    public class DlgTargetInkEditorFactory
    {
    }

    public class DlgTargetPaperEditorFactory
    {
    }

    public class TarTolShower
    {
        private readonly IWin32Window m_owner;
        private readonly DlgTargetInkEditorFactory m_inkEditorFactory;
        private readonly DlgTargetPaperEditorFactory m_paperEditorFactory;
        private readonly HandheldEventHelper m_handheldHelper;
        private readonly InstrumentOptions m_instrumentOptions;
        private readonly ATS2IniFile m_ats2IniFile;

        public TarTolShower(IWin32Window owner, DlgTargetInkEditorFactory inkEditorFactory,
                            DlgTargetPaperEditorFactory paperEditorFactory, HandheldEventHelper handheldHelper,
                            InstrumentOptions instrumentOptions, ATS2IniFile ats2IniFile)
        {
            m_owner = owner;
            m_inkEditorFactory = inkEditorFactory;
            m_paperEditorFactory = paperEditorFactory;
            m_handheldHelper = handheldHelper;
            m_instrumentOptions = instrumentOptions;
            m_ats2IniFile = ats2IniFile;
        }
    }
}

namespace TarTolEditor.Data
{
    public class NameAndColorDataFactoryCreator
    {
    }

    public interface INameAndColorDataFactory
    {
    }

    public class NameAndColorDataFactory : INameAndColorDataFactory
    {
        private readonly IHandheldConnectionStatus m_connectionStatus;
        private readonly HandheldEventHelper m_handheldHelper;
        private readonly NameAndColorDataFactoryCreator m_creator;
        private readonly CapricornColorDataHelper m_capricornHelper;
        private readonly IInstrumentOpticsType m_opticsType;
        private readonly ATS2IniFile m_ats2IniFile;
        private readonly InstrumentOptions m_instrumentOptions;

        public NameAndColorDataFactory(IHandheldConnectionStatus connectionStatus, HandheldEventHelper handheldHelper,
                                       NameAndColorDataFactoryCreator creator, CapricornColorDataHelper capricornHelper,
                                       IInstrumentOpticsType opticsType, ATS2IniFile ats2IniFile,
                                       InstrumentOptions instrumentOptions)
        {
            m_connectionStatus = connectionStatus;
            m_handheldHelper = handheldHelper;
            m_creator = creator;
            m_capricornHelper = capricornHelper;
            m_opticsType = opticsType;
            m_ats2IniFile = ats2IniFile;
            m_instrumentOptions = instrumentOptions;
        }
    }
}

namespace ATSIICore.Library.Model
{
    public class EditableTargetDeterminer
    {
        private readonly bool m_editable;

        public EditableTargetDeterminer(bool editable)
        {
            m_editable = editable;
        }
    }
}
