// Plain stand-in for X-Rite's XRite.Utility.Logging scan logger (outside code): warnings go to the console.
using System;

namespace XRite.Utility.Logging
{
    public static class ATSIIScanLogger
    {
        public static void LogWarning(string message)
        {
            Console.Out.WriteLine("Warning: " + message);
        }

        public static void TurnOffLogger()
        {
        }
    }
}
