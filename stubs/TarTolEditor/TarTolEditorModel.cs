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
        public LibraryModelTarTol(ColorDataSourceFactory colorFactory, ITargetDataSource targetDataSource,
                                  IDefaultSettingsDataSource defaultSettings, EIllumObs illumObs,
                                  EDensityStatus densityStatus, ITargetSerializer<Target> serializer,
                                  DefaultTargetGenerator generator, EApplicationType applicationType)
        {
        }
    }

    public class GoodItemNameInformationShower
    {
        public GoodItemNameInformationShower(LibraryModelTarTol model, TarTolShower shower)
        {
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
        public InkCreator(INameAndColorDataFactory dataFactory, GoodItemNameInformationShower shower,
                          TargetColorUtility colorUtility, bool isCapricorn, IHandheldConnectionStatus connectionStatus,
                          ICapricornMeasurementMode measurementMode, MeasureCapricornPaperInfoLauncher paperInfoLauncher)
        {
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
        public TarTolShower(IWin32Window owner, DlgTargetInkEditorFactory inkEditorFactory,
                            DlgTargetPaperEditorFactory paperEditorFactory, HandheldEventHelper handheldHelper,
                            InstrumentOptions instrumentOptions, ATS2IniFile ats2IniFile)
        {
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
        public NameAndColorDataFactory(IHandheldConnectionStatus connectionStatus, HandheldEventHelper handheldHelper,
                                       NameAndColorDataFactoryCreator creator, CapricornColorDataHelper capricornHelper,
                                       IInstrumentOpticsType opticsType, ATS2IniFile ats2IniFile,
                                       InstrumentOptions instrumentOptions)
        {
        }
    }
}

namespace ATSIICore.Library.Model
{
    public class EditableTargetDeterminer
    {
        public EditableTargetDeterminer(bool editable)
        {
        }
    }
}
