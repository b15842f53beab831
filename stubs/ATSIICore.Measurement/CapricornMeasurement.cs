// Plain stand-in for X-Rite's Capricorn measurement library (outside code, a device): station-button receivers,
// measurement mode and paper measurement as IntelliTraxEditorMain calls them.
using System.Windows.Forms;
using ATSIICore.Calibration;
using ATSIICore.Connection;
using ATSIICore.Connection.Instrument;
using ATSIICore.DefaultSettings;
using ATSIICore.Driver.Commands;
using ATSIICore.Errors;
using ATSIICore.Jobs;
using GenericGUI;
using Handheld;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;

namespace ATSIICore.Measurement
{
    public delegate void StationButtonPushedHandler();

    public interface ICapricornMeasurementMode
    {
    }

    public interface IReceiverSpotMeasurementStationButtonPushed
    {
    }

    public class ReceiverSpotMeasurementStationButtonPushed : IReceiverSpotMeasurementStationButtonPushed
    {
        private readonly IConfigurationSettings m_configurationSettings;

        public ReceiverSpotMeasurementStationButtonPushed(IConfigurationSettings configurationSettings)
        {
            m_configurationSettings = configurationSettings;
        }
    }

    public class ReceiverPaperMeasurementStationButtonPushed
    {
        private readonly IConfigurationSettings m_configurationSettings;
        private StationButtonPushedHandler m_listeners;

        public ReceiverPaperMeasurementStationButtonPushed(IConfigurationSettings configurationSettings)
        {
            m_configurationSettings = configurationSettings;
        }

        public void AddStationButtonListener(StationButtonPushedHandler listener)
        {
            m_listeners += listener;
        }
    }

    public class GenericStationButtonReceiverContainer : ICapricornMeasurementMode
    {
        private readonly IReceiverSpotMeasurementStationButtonPushed m_spotReceiver;
        private readonly ReceiverPaperMeasurementStationButtonPushed m_paperReceiver;

        public GenericStationButtonReceiverContainer(IReceiverSpotMeasurementStationButtonPushed spotReceiver,
                                                     ReceiverPaperMeasurementStationButtonPushed paperReceiver)
        {
            m_spotReceiver = spotReceiver;
            m_paperReceiver = paperReceiver;
        }
    }
}

namespace ATSIICore.Measurement.Capricorn
{
    public class CapricornPaperMeasurer
    {
        private readonly ICapricornCommandFactory m_commandFactory;
        private readonly ICapricornIO m_capricornIO;
        private readonly IErrorChecker m_errorChecker;

        public CapricornPaperMeasurer(ICapricornCommandFactory commandFactory, ICapricornIO capricornIO,
                                      IErrorChecker errorChecker)
        {
            m_commandFactory = commandFactory;
            m_capricornIO = capricornIO;
            m_errorChecker = errorChecker;
        }
    }

    public class MeasureCapricornPaperInfoVerifier
    {
        private readonly IHandheldConnectionStatus m_connectionStatus;
        private readonly IInstrumentOpticsType m_opticsType;

        public MeasureCapricornPaperInfoVerifier(IHandheldConnectionStatus connectionStatus, IInstrumentOpticsType opticsType)
        {
            m_connectionStatus = connectionStatus;
            m_opticsType = opticsType;
        }
    }

    public class MeasureCapricornPaperInfoModel
    {
        private readonly ICapricornPaperInfoContainer m_paperInfoContainer;
        private readonly CapricornPaperMeasurer m_measurer;
        private readonly MeasureCapricornPaperInfoVerifier m_verifier;
        private readonly IPaperRefls m_defaultPaperRefls;
        private readonly IJobColorSettings m_jobColorSettings;
        private readonly string m_unknownPaperMessage;
        private readonly double m_maxDeltaE;
        private readonly double m_maxDensityDifference;

        public MeasureCapricornPaperInfoModel(ICapricornPaperInfoContainer paperInfoContainer, CapricornPaperMeasurer measurer,
                                              MeasureCapricornPaperInfoVerifier verifier, IPaperRefls defaultPaperRefls,
                                              IJobColorSettings jobColorSettings, string unknownPaperMessage,
                                              double maxDeltaE, double maxDensityDifference)
        {
            m_paperInfoContainer = paperInfoContainer;
            m_measurer = measurer;
            m_verifier = verifier;
            m_defaultPaperRefls = defaultPaperRefls;
            m_jobColorSettings = jobColorSettings;
            m_unknownPaperMessage = unknownPaperMessage;
            m_maxDeltaE = maxDeltaE;
            m_maxDensityDifference = maxDensityDifference;
        }

        public void OnMeasurePaperRequestedFromInstrument()
        {
        }
    }

    public class MeasureCapricornPaperInfoLauncher
    {
        private readonly CalibrationMonitor m_calibrationMonitor;
        private readonly MeasureCapricornPaperInfoModel m_model;
        private readonly ReceiverPaperMeasurementStationButtonPushed m_paperReceiver;
        private readonly Shower m_shower;
        private readonly IWin32Window m_owner;
        private readonly string m_message;

        public MeasureCapricornPaperInfoLauncher(CalibrationMonitor calibrationMonitor, MeasureCapricornPaperInfoModel model,
                                                 ReceiverPaperMeasurementStationButtonPushed paperReceiver, Shower shower,
                                                 IWin32Window owner, string message)
        {
            m_calibrationMonitor = calibrationMonitor;
            m_model = model;
            m_paperReceiver = paperReceiver;
            m_shower = shower;
            m_owner = owner;
            m_message = message;
        }
    }

    public class CapricornColorDataHelper
    {
    }
}

namespace ATSIICore.CapricornPaperInfo
{
    public class CapricornPaperInfoMonitor
    {
        private readonly ICapricornIO m_capricornIO;
        private readonly ICapricornPaperInfoContainer m_paperInfoContainer;
        private readonly ICapricornMeasurementMode m_measurementMode;
        private readonly MeasureCapricornPaperInfoLauncher m_launcher;

        public CapricornPaperInfoMonitor(ICapricornIO capricornIO, ICapricornPaperInfoContainer paperInfoContainer,
                                         ICapricornMeasurementMode measurementMode, MeasureCapricornPaperInfoLauncher launcher)
        {
            m_capricornIO = capricornIO;
            m_paperInfoContainer = paperInfoContainer;
            m_measurementMode = measurementMode;
            m_launcher = launcher;
        }
    }
}
