// Plain stand-in for X-Rite's ATSIICore.DefaultSettings library (outside code): configuration settings and the
// default-settings data source as IntelliTraxEditorMain calls them.
using XRite.Utility.Application;

namespace ATSIICore.DefaultSettings
{
    public interface IConfigurationSettings
    {
        bool IsDensityOnly();
    }

    public static class ConfigurationSettingsFactory
    {
        public static IConfigurationSettings GetConfigurationSettings(EApplicationType applicationType)
        {
            return new ConfigurationSettings();
        }

        private class ConfigurationSettings : IConfigurationSettings
        {
            public bool IsDensityOnly()
            {
                return false;
            }
        }
    }

    public enum EDeltaECalculation
    {
        CIE76
    }

    public interface IDefaultSettingsDataSource
    {
        EDeltaECalculation DefaultDeltaECalculation { get; }
    }

    public interface IDBDefaultSettingsDataSource : IDefaultSettingsDataSource
    {
    }

    public class DefaultSettingsDataSourceFactory
    {
        public IDBDefaultSettingsDataSource CreateDefaultSettingsDataSource()
        {
            return new DefaultSettingsDataSource();
        }

        private class DefaultSettingsDataSource : IDBDefaultSettingsDataSource
        {
            public EDeltaECalculation DefaultDeltaECalculation
            {
                get { return EDeltaECalculation.CIE76; }
            }
        }
    }

    public class DefaultDensityStatusContainer
    {
    }
}
