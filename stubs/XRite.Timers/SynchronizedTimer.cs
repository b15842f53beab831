// Plain stand-in for X-Rite's XRite.Timers library (outside code): the timer IntelliTraxEditorMain hands to the
// Capricorn keep-alive (it never runs: no instrument).
namespace XRite.Timers
{
    public class SynchronizedTimer
    {
        private readonly int m_interval;

        public SynchronizedTimer(int interval)
        {
            m_interval = interval;
        }
    }
}
