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
        public CapricornCalibrate(ICapricornIO capricornIO, ICapricornIO instrumentIO, IErrorBroadcaster errorBroadcaster,
                                  IErrorChecker errorChecker, IUserErrorAdder errorAdder,
                                  ICommandEncoderFactory encoderFactory, IDateTime dateTime, ApplicationLoader appLoader)
        {
        }
    }

    public interface ILEDController
    {
    }

    public class CapricornLEDController : ILEDController
    {
        public CapricornLEDController(ICapricornIO capricornIO, ICapricornCommandFactory commandFactory,
                                      IErrorChecker errorChecker)
        {
        }
    }

    public class IntelliTraxLEDController : ILEDController
    {
    }

    public class CalibrationMonitor
    {
        public CalibrationMonitor(ICalibrate calibrate, IHandheldConnectionStatus connectionStatus,
                                  ShowerWaitDialog waitDialog, bool flag, ILEDController ledController,
                                  ICapricornMeasurementMode measurementMode, PressToolOptionsFromIniFile pressToolOptions)
        {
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
        public CalibrationCheckFileWriter(CalibrationCheckGenerator generator)
        {
        }
    }

    public class CalibrationCheckReportGenerator
    {
        public CalibrationCheckReportGenerator(CalibrationCheckDefaultXPathNavigator navigator,
                                               CalibrationCheckFileNamer fileNamer, XSLTProcessor processor,
                                               CalibrationCheckFileWriter fileWriter, CalibrationCheckXMLConverter converter,
                                               TestableApplicationOptions applicationOptions)
        {
        }
    }
}
