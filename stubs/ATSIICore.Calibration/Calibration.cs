// Plain stand-in for X-Rite's Capricorn calibration, calibration-check report and LED libraries (outside code,
// a device): constructors IntelliTraxEditorMain calls.
using ATSIICore.Connection.Instrument;
using ATSIICore.Driver.Commands;
using ATSIICore.Errors;
using ATSIICore.Measurement;
using ATSIICore.UI;
using ATSIICore.Util;
using Handheld;
using PressLibrary;
using XRite.Utility;
using XRite.Utility.XML;

namespace ATSIICore.Calibration
{
    public interface ICalibrate
    {
    }

    public class CapricornCalibrate : ICalibrate
    {
        private readonly ICapricornIO m_capricornIO;
        private readonly ICapricornIO m_instrumentIO;
        private readonly IErrorBroadcaster m_errorBroadcaster;
        private readonly IErrorChecker m_errorChecker;
        private readonly IUserErrorAdder m_errorAdder;
        private readonly ICommandEncoderFactory m_encoderFactory;
        private readonly IDateTime m_dateTime;
        private readonly ApplicationLoader m_appLoader;

        public CapricornCalibrate(ICapricornIO capricornIO, ICapricornIO instrumentIO, IErrorBroadcaster errorBroadcaster,
                                  IErrorChecker errorChecker, IUserErrorAdder errorAdder,
                                  ICommandEncoderFactory encoderFactory, IDateTime dateTime, ApplicationLoader appLoader)
        {
            m_capricornIO = capricornIO;
            m_instrumentIO = instrumentIO;
            m_errorBroadcaster = errorBroadcaster;
            m_errorChecker = errorChecker;
            m_errorAdder = errorAdder;
            m_encoderFactory = encoderFactory;
            m_dateTime = dateTime;
            m_appLoader = appLoader;
        }
    }

    public interface ILEDController
    {
    }

    public class CapricornLEDController : ILEDController
    {
        private readonly ICapricornIO m_capricornIO;
        private readonly ICapricornCommandFactory m_commandFactory;
        private readonly IErrorChecker m_errorChecker;

        public CapricornLEDController(ICapricornIO capricornIO, ICapricornCommandFactory commandFactory,
                                      IErrorChecker errorChecker)
        {
            m_capricornIO = capricornIO;
            m_commandFactory = commandFactory;
            m_errorChecker = errorChecker;
        }
    }

    public class IntelliTraxLEDController : ILEDController
    {
    }

    public class CalibrationMonitor
    {
        private readonly ICalibrate m_calibrate;
        private readonly IHandheldConnectionStatus m_connectionStatus;
        private readonly ShowerWaitDialog m_waitDialog;
        private readonly bool m_flag;
        private readonly ILEDController m_ledController;
        private readonly ICapricornMeasurementMode m_measurementMode;
        private readonly PressToolOptionsFromIniFile m_pressToolOptions;

        public CalibrationMonitor(ICalibrate calibrate, IHandheldConnectionStatus connectionStatus,
                                  ShowerWaitDialog waitDialog, bool flag, ILEDController ledController,
                                  ICapricornMeasurementMode measurementMode, PressToolOptionsFromIniFile pressToolOptions)
        {
            m_calibrate = calibrate;
            m_connectionStatus = connectionStatus;
            m_waitDialog = waitDialog;
            m_flag = flag;
            m_ledController = ledController;
            m_measurementMode = measurementMode;
            m_pressToolOptions = pressToolOptions;
        }
    }
}

namespace ATSIICore.CalibrationCheck
{
    public class CalibrationCheckDefaultXPathNavigator
    {
    }

    public class CalibrationCheckFileNamer
    {
    }

    public class CalibrationCheckGenerator
    {
    }

    public class CalibrationCheckXMLConverter
    {
    }

    public class CalibrationCheckFileWriter
    {
        private readonly CalibrationCheckGenerator m_generator;

        public CalibrationCheckFileWriter(CalibrationCheckGenerator generator)
        {
            m_generator = generator;
        }
    }

    public class CalibrationCheckReportGenerator
    {
        private readonly CalibrationCheckDefaultXPathNavigator m_navigator;
        private readonly CalibrationCheckFileNamer m_fileNamer;
        private readonly XSLTProcessor m_processor;
        private readonly CalibrationCheckFileWriter m_fileWriter;
        private readonly CalibrationCheckXMLConverter m_converter;
        private readonly TestableApplicationOptions m_applicationOptions;

        public CalibrationCheckReportGenerator(CalibrationCheckDefaultXPathNavigator navigator,
                                               CalibrationCheckFileNamer fileNamer, XSLTProcessor processor,
                                               CalibrationCheckFileWriter fileWriter, CalibrationCheckXMLConverter converter,
                                               TestableApplicationOptions applicationOptions)
        {
            m_navigator = navigator;
            m_fileNamer = fileNamer;
            m_processor = processor;
            m_fileWriter = fileWriter;
            m_converter = converter;
            m_applicationOptions = applicationOptions;
        }
    }
}
