// Plain stand-in for X-Rite's handheld connection library (outside code, a device): launchers, constructors and
// helpers IntelliTraxEditorMain and ControllerIntelliTraxEditor use. No instrument is ever found.
using System.Windows.Forms;
using ATSIICore.Calibration;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Connection.Instrument;
using ATSIICore.DefaultSettings;
using ATSIICore.Driver.Commands;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using GenericGUI;
using Handheld;

namespace ATSIICore.Connection.Handheld
{
    public interface IHandheldConnectionLauncher
    {
        void Launch(IWin32Window owner);
    }

    internal static class NoInstrumentMessage
    {
        public static void Show(IWin32Window owner)
        {
            MessageBox.Show(owner, "No instrument was found. Check that the instrument is connected and switched on.",
                            "Instrument connection", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    public class CapricornHandheldConnectionLauncher : IHandheldConnectionLauncher
    {
        public CapricornHandheldConnectionLauncher(IntelliTraxConnectionConstructor constructor)
        {
        }

        public void Launch(IWin32Window owner)
        {
            NoInstrumentMessage.Show(owner);
        }
    }

    public class HandheldConnectionLauncher : IHandheldConnectionLauncher
    {
        public HandheldConnectionLauncher(HandheldConnectionConstructor constructor, Shower shower)
        {
        }

        public void Launch(IWin32Window owner)
        {
            NoInstrumentMessage.Show(owner);
        }
    }

    public class HandheldConnectionConstructor
    {
        public HandheldConnectionConstructor(HandheldConnectionModel model, HandheldDeviceManager handheldManager, Shower shower)
        {
        }
    }

    public class SerialPortSystemInfoDefaults
    {
    }

    public class SerialPortCommunicationHandler
    {
    }

    public class HandheldConnectionModel
    {
        public HandheldConnectionModel(SerialPortSystemInfoDefaults defaults, HandheldDeviceManager handheldManager,
                                       string instrumentName, HandheldDeviceManager deviceManager,
                                       SerialPortCommunicationHandler communicationHandler)
        {
        }
    }

    public static class HandheldCapricornConfigurer
    {
        public static void Configure(ICapricornIO capricornIO, ICapricornCommandFactory commandFactory, IWin32Window owner,
                                     IReceiverSpotMeasurementStationButtonPushed spotReceiver, Shower shower, bool flag,
                                     CalibrationMonitor calibrationMonitor, DefaultDensityStatusContainer densityStatusContainer,
                                     ICapricornPaperInfoContainer paperInfoContainer, CapricornPaperInfoMonitor paperInfoMonitor,
                                     CapricornConnectionCreator connectionCreator)
        {
        }
    }

    public class HandheldDeviceManagerInstanceGetter
    {
    }

    public class VirtualHandheldHelperFactory
    {
    }

    public class HandheldEventHelper
    {
        public HandheldEventHelper(HandheldDeviceManagerInstanceGetter instanceGetter, VirtualHandheldHelperFactory helperFactory)
        {
        }
    }
}
