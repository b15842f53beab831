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
        public InstrumentOptions(INIFileFactory iniFileFactory)
        {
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
        public ThreadSafeInstrument(InstrumentOptions instrumentOptions)
        {
        }
    }
}

namespace ATSIICore.Connection
{
    public class KeepAliveTimer
    {
        public KeepAliveTimer(SynchronizedTimer timer)
        {
        }
    }

    public class CapricornInstrumentConnectionWrapper : ICapricornIO
    {
        public CapricornInstrumentConnectionWrapper(ThreadSafeInstrument instrument, InstrumentOptions instrumentOptions,
                                                    KeepAliveTimer keepAliveTimer)
        {
        }
    }

    /// <summary>Creates the Capricorn connection; the instrument is never found, so it is never connected.</summary>
    public class CapricornConnectionCreator : IHandheldConnectionStatus, IInstrumentOpticsType
    {
        public CapricornConnectionCreator(ICapricornIO capricornIO, IErrorBroadcaster errorBroadcaster,
                                          ICapricornCommandFactory commandFactory, IErrorChecker errorChecker,
                                          InstrumentOptions instrumentOptions, IConfigurationSettings configurationSettings)
        {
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
        public IntelliTraxConnectionConstructor(IIntelliTraxConnectionModel connectionModel, Shower shower,
                                                CalibrationCheckReportGenerator reportGenerator, HelpShower helpShower,
                                                ILEDController ledController,
                                                GenericStationButtonReceiverContainer receiverContainer)
        {
        }
    }
}
