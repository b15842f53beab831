// Plain stand-in for X-Rite's XRite.Timers library (outside code): the timer IntelliTraxEditorMain hands to the
// Capricorn keep-alive (it never runs: no instrument).
namespace XRite.Timers
{
    public class SynchronizedTimer
    {
        public SynchronizedTimer(int interval)
        {
        }
    }
}
