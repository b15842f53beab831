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
        private readonly IntelliTraxConnectionConstructor m_constructor;

        public CapricornHandheldConnectionLauncher(IntelliTraxConnectionConstructor constructor)
        {
            m_constructor = constructor;
        }

        public void Launch(IWin32Window owner)
        {
            NoInstrumentMessage.Show(owner);
        }
    }

    public class HandheldConnectionLauncher : IHandheldConnectionLauncher
    {
        private readonly HandheldConnectionConstructor m_constructor;
        private readonly Shower m_shower;

        public HandheldConnectionLauncher(HandheldConnectionConstructor constructor, Shower shower)
        {
            m_constructor = constructor;
            m_shower = shower;
        }

        public void Launch(IWin32Window owner)
        {
            NoInstrumentMessage.Show(owner);
        }
    }

    public class HandheldConnectionConstructor
    {
        private readonly HandheldConnectionModel m_model;
        private readonly HandheldDeviceManager m_handheldManager;
        private readonly Shower m_shower;

        public HandheldConnectionConstructor(HandheldConnectionModel model, HandheldDeviceManager handheldManager, Shower shower)
        {
            m_model = model;
            m_handheldManager = handheldManager;
            m_shower = shower;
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
        private readonly SerialPortSystemInfoDefaults m_defaults;
        private readonly HandheldDeviceManager m_handheldManager;
        private readonly string m_instrumentName;
        private readonly HandheldDeviceManager m_deviceManager;
        private readonly SerialPortCommunicationHandler m_communicationHandler;

        public HandheldConnectionModel(SerialPortSystemInfoDefaults defaults, HandheldDeviceManager handheldManager,
                                       string instrumentName, HandheldDeviceManager deviceManager,
                                       SerialPortCommunicationHandler communicationHandler)
        {
            m_defaults = defaults;
            m_handheldManager = handheldManager;
            m_instrumentName = instrumentName;
            m_deviceManager = deviceManager;
            m_communicationHandler = communicationHandler;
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
        private readonly HandheldDeviceManagerInstanceGetter m_instanceGetter;
        private readonly VirtualHandheldHelperFactory m_helperFactory;

        public HandheldEventHelper(HandheldDeviceManagerInstanceGetter instanceGetter, VirtualHandheldHelperFactory helperFactory)
        {
            m_instanceGetter = instanceGetter;
            m_helperFactory = helperFactory;
        }
    }
}
