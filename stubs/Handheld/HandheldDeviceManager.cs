// Plain stand-in for X-Rite's Handheld device library (outside code, a device): the connection status and the
// device manager singleton as IntelliTraxEditorMain and ControllerIntelliTraxEditor use them. No device is ever found.
using ATSIICore.Connection.Instrument;

namespace Handheld
{
    public interface IHandheldConnectionStatus
    {
        bool IsDeviceConnected { get; }
    }

    public class HandheldDeviceManager : IHandheldConnectionStatus
    {
        private static readonly HandheldDeviceManager s_instance = new HandheldDeviceManager();

        private HandheldDeviceManager()
        {
        }

        public static HandheldDeviceManager GetInstance()
        {
            return s_instance;
        }

        public void SetInstrumentOptions(InstrumentOptions instrumentOptions)
        {
        }

        public bool IsDeviceConnected
        {
            get { return false; }
        }

        public bool IsHandheldSpectroEye
        {
            get { return false; }
        }

        public bool IsHandheldEnabled()
        {
            return true;
        }

        public void RemoveDevice()
        {
        }
    }
}
