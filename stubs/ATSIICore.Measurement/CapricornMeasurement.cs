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
        public ReceiverSpotMeasurementStationButtonPushed(IConfigurationSettings configurationSettings)
        {
        }
    }

    public class ReceiverPaperMeasurementStationButtonPushed
    {
        public ReceiverPaperMeasurementStationButtonPushed(IConfigurationSettings configurationSettings)
        {
        }

        public void AddStationButtonListener(StationButtonPushedHandler listener)
        {
        }
    }

    public class GenericStationButtonReceiverContainer : ICapricornMeasurementMode
    {
        public GenericStationButtonReceiverContainer(IReceiverSpotMeasurementStationButtonPushed spotReceiver,
                                                     ReceiverPaperMeasurementStationButtonPushed paperReceiver)
        {
        }
    }
}

namespace ATSIICore.Measurement.Capricorn
{
    public class CapricornPaperMeasurer
    {
        public CapricornPaperMeasurer(ICapricornCommandFactory commandFactory, ICapricornIO capricornIO,
                                      IErrorChecker errorChecker)
        {
        }
    }

    public class MeasureCapricornPaperInfoVerifier
    {
        public MeasureCapricornPaperInfoVerifier(IHandheldConnectionStatus connectionStatus, IInstrumentOpticsType opticsType)
        {
        }
    }

    public class MeasureCapricornPaperInfoModel
    {
        public MeasureCapricornPaperInfoModel(ICapricornPaperInfoContainer paperInfoContainer, CapricornPaperMeasurer measurer,
                                              MeasureCapricornPaperInfoVerifier verifier, IPaperRefls defaultPaperRefls,
                                              IJobColorSettings jobColorSettings, string unknownPaperMessage,
                                              double maxDeltaE, double maxDensityDifference)
        {
        }

        public void OnMeasurePaperRequestedFromInstrument()
        {
        }
    }

    public class MeasureCapricornPaperInfoLauncher
    {
        public MeasureCapricornPaperInfoLauncher(CalibrationMonitor calibrationMonitor, MeasureCapricornPaperInfoModel model,
                                                 ReceiverPaperMeasurementStationButtonPushed paperReceiver, Shower shower,
                                                 IWin32Window owner, string message)
        {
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
        public CapricornPaperInfoMonitor(ICapricornIO capricornIO, ICapricornPaperInfoContainer paperInfoContainer,
                                         ICapricornMeasurementMode measurementMode, MeasureCapricornPaperInfoLauncher launcher)
        {
        }
    }
}
