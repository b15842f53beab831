// Plain stand-in for X-Rite's XRite.Utility.Application library (outside code): application type, single-instance check,
// command line and application options as IntelliTraxEditorMain calls them; the build comes from INTELLITRAX_APPLICATION_TYPE.
using System;

namespace XRite.Utility.Application
{
    public enum EApplicationType
    {
        IntelliTrax,
        Capricorn
    }

    public class ApplicationTypeModel
    {
        public EApplicationType ApplicationType
        {
            get { return ApplicationOptions.ApplicationType; }
        }
    }

    public static class UniqueAppEnforcer
    {
        public static void BringOtherToFrontAndExitIfNotUnique()
        {
        }
    }

    public class ApplicationInformation
    {
        public ApplicationInformation(Type type)
        {
        }
    }

    /// <summary>Application wide options: spectral, not Belrero. The build is the one named by the environment
    /// variable INTELLITRAX_APPLICATION_TYPE (IntelliTrax or Capricorn); unset or unknown, the Capricorn build.</summary>
    public static class ApplicationOptions
    {
        public static EApplicationType ApplicationType
        {
            get
            {
                return string.Equals(Environment.GetEnvironmentVariable("INTELLITRAX_APPLICATION_TYPE"), "IntelliTrax",
                                     StringComparison.OrdinalIgnoreCase)
                           ? EApplicationType.IntelliTrax
                           : EApplicationType.Capricorn;
            }
        }

        public static bool IsCapricorn()
        {
            return ApplicationType == EApplicationType.Capricorn;
        }

        public static bool IsBelrero()
        {
            return false;
        }

        public static bool IsDensityOnly()
        {
            return false;
        }
    }

    /// <summary>Command line switches: /nosplash (or -nosplash) turns the splash screen off;
    /// /password:xxx (or -password:xxx) hands a password to the licence check.</summary>
    public class CommandLineParser
    {
        private readonly bool m_displaySplashScreen = true;
        private readonly string m_password = string.Empty;

        public CommandLineParser(string[] args)
        {
            foreach (string arg in args ?? new string[0])
            {
                if (arg.Length < 2 || (arg[0] != '/' && arg[0] != '-'))
                {
                    continue;
                }
                string option = arg.Substring(1);
                if (string.Equals(option, "nosplash", StringComparison.OrdinalIgnoreCase))
                {
                    m_displaySplashScreen = false;
                }
                else if (option.StartsWith("password:", StringComparison.OrdinalIgnoreCase))
                {
                    m_password = option.Substring("password:".Length);
                }
            }
        }

        public bool DisplaySplashScreen()
        {
            return m_displaySplashScreen;
        }

        public bool DisplayAUINagScreen()
        {
            return true;
        }

        public string GetPassword()
        {
            return m_password;
        }
    }
}
