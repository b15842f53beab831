// Plain stand-in for X-Rite's Capricorn instrument driver and connection library (outside code, a device):
// constructors and members IntelliTraxEditorMain calls. No instrument is ever found.
using System;
using ATSIICore.Calibration;
using ATSIICore.Connection.Instrument;
using ATSIICore.DefaultSettings;
using ATSIICore.Driver.Commands;
using ATSIICore.Errors;
using ATSIICore.Help;
using ATSIICore.CalibrationCheck;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using GenericGUI;
using Handheld;
using XRite.Utility.IniFile;
using XRite.Timers;

namespace ATSIICore.Connection.Instrument
{
    public class InstrumentOptions
    {
        private readonly INIFileFactory m_iniFileFactory;

        public InstrumentOptions(INIFileFactory iniFileFactory)
        {
            m_iniFileFactory = iniFileFactory;
        }

        public uint GetCapricornPort()
        {
            return 0;
        }

        public string GetCapricornName()
        {
            return string.Empty;
        }

        public string GetInstrumentName()
        {
            return string.Empty;
        }
    }

    public interface IInstrumentOpticsType
    {
    }

    public interface ICapricornIO
    {
    }

    public class ThreadSafeInstrument
    {
        private readonly InstrumentOptions m_instrumentOptions;

        public ThreadSafeInstrument(InstrumentOptions instrumentOptions)
        {
            m_instrumentOptions = instrumentOptions;
        }
    }
}

namespace ATSIICore.Connection
{
    public class KeepAliveTimer
    {
        private readonly SynchronizedTimer m_timer;

        public KeepAliveTimer(SynchronizedTimer timer)
        {
            m_timer = timer;
        }
    }

    public class CapricornInstrumentConnectionWrapper : ICapricornIO
    {
        private readonly ThreadSafeInstrument m_instrument;
        private readonly InstrumentOptions m_instrumentOptions;
        private readonly KeepAliveTimer m_keepAliveTimer;

        public CapricornInstrumentConnectionWrapper(ThreadSafeInstrument instrument, InstrumentOptions instrumentOptions,
                                                    KeepAliveTimer keepAliveTimer)
        {
            m_instrument = instrument;
            m_instrumentOptions = instrumentOptions;
            m_keepAliveTimer = keepAliveTimer;
        }
    }

    /// <summary>Creates the Capricorn connection; the instrument is never found, so it is never connected.</summary>
    public class CapricornConnectionCreator : IHandheldConnectionStatus, IInstrumentOpticsType
    {
        private readonly ICapricornIO m_capricornIO;
        private readonly IErrorBroadcaster m_errorBroadcaster;
        private readonly ICapricornCommandFactory m_commandFactory;
        private readonly IErrorChecker m_errorChecker;
        private readonly InstrumentOptions m_instrumentOptions;
        private readonly IConfigurationSettings m_configurationSettings;

        public CapricornConnectionCreator(ICapricornIO capricornIO, IErrorBroadcaster errorBroadcaster,
                                          ICapricornCommandFactory commandFactory, IErrorChecker errorChecker,
                                          InstrumentOptions instrumentOptions, IConfigurationSettings configurationSettings)
        {
            m_capricornIO = capricornIO;
            m_errorBroadcaster = errorBroadcaster;
            m_commandFactory = commandFactory;
            m_errorChecker = errorChecker;
            m_instrumentOptions = instrumentOptions;
            m_configurationSettings = configurationSettings;
        }

        public bool IsDeviceConnected
        {
            get { return false; }
        }

        public void CreateConnection(string name, uint port, ref int virtualPort)
        {
        }
    }

    public interface IIntelliTraxConnectionModel
    {
        bool Connected { get; }
        void Connect();
        void Disconnect();
    }

    public class SimpleCapricornConnectionModel : IIntelliTraxConnectionModel
    {
        private readonly CapricornConnectionCreator m_connectionCreator;
        private readonly ICalibrate m_calibrate;
        private readonly HandheldDeviceManager m_handheldManager;
        private readonly ThreadSafeInstrument m_instrument;
        private readonly InstrumentOptions m_instrumentOptions;
        private readonly IHandheldConnectionStatus m_connectionStatus;
        private readonly GenericStationButtonReceiverContainer m_receiverContainer;
        private readonly MeasureCapricornPaperInfoLauncher m_paperInfoLauncher;

        public SimpleCapricornConnectionModel(CapricornConnectionCreator connectionCreator,
                                              IInstrumentOpticsType opticsType,
                                              ICalibrate calibrate,
                                              HandheldDeviceManager handheldManager,
                                              ThreadSafeInstrument instrument,
                                              ICapricornMeasurementMode measurementMode,
                                              InstrumentOptions instrumentOptions,
                                              IHandheldConnectionStatus connectionStatus,
                                              GenericStationButtonReceiverContainer receiverContainer,
                                              MeasureCapricornPaperInfoLauncher paperInfoLauncher)
        {
            m_connectionCreator = connectionCreator;
            m_calibrate = calibrate;
            m_handheldManager = handheldManager;
            m_instrument = instrument;
            m_instrumentOptions = instrumentOptions;
            m_connectionStatus = connectionStatus;
            m_receiverContainer = receiverContainer;
            m_paperInfoLauncher = paperInfoLauncher;
        }

        public bool Connected
        {
            get { return false; }
        }

        public void Connect()
        {
            throw new InvalidOperationException("No Capricorn instrument was found.");
        }

        public void Disconnect()
        {
        }
    }

    public class IntelliTraxConnectionConstructor
    {
        private readonly IIntelliTraxConnectionModel m_connectionModel;
        private readonly Shower m_shower;
        private readonly CalibrationCheckReportGenerator m_reportGenerator;
        private readonly HelpShower m_helpShower;
        private readonly ILEDController m_ledController;
        private readonly GenericStationButtonReceiverContainer m_receiverContainer;

        public IntelliTraxConnectionConstructor(IIntelliTraxConnectionModel connectionModel, Shower shower,
                                                CalibrationCheckReportGenerator reportGenerator, HelpShower helpShower,
                                                ILEDController ledController,
                                                GenericStationButtonReceiverContainer receiverContainer)
        {
            m_connectionModel = connectionModel;
            m_shower = shower;
            m_reportGenerator = reportGenerator;
            m_helpShower = helpShower;
            m_ledController = ledController;
            m_receiverContainer = receiverContainer;
        }
    }
}
