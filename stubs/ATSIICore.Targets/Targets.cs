// Plain stand-in for X-Rite's ATSIICore targets library (ATSIICore.Targets, ATSIICore.Data, ATSIICore.TargetTolerance,
// TargetLibrary.Data; outside code): target serializers, default target generation and the template target data
// source as IntelliTraxEditorMain calls them.
using ATSIICore.Data;
using ATSIICore.Data.ImportPreprocessor;
using ATSIICore.DefaultSettings;
using ATSIICore.TargetTolerance;
using XRite.ColorEnumerations;
using XRite.Utility.Application;

namespace ATSIICore.Targets
{
    public class Target
    {
    }

    public interface ITargetSerializer<T>
    {
    }

    public class TargetSerializer<T> : ITargetSerializer<T>
    {
        public TargetSerializer(ITargetImportPreProcessor preProcessor)
        {
        }
    }

    public interface IValidPrintContrast
    {
    }

    public class DefaultValidPrintContrast : IValidPrintContrast
    {
    }

    public class DefaultTargetFactory
    {
        public DefaultTargetFactory(IDefaultSettingsDataSource defaultSettings, IValidPrintContrast validPrintContrast)
        {
        }
    }

    public class DefaultTargetGenerator
    {
        public DefaultTargetGenerator(DefaultTargetFactory factory, TarTolTargetCalculator calculator, bool isSpectroEye)
        {
        }
    }

    public class TargetImportLogic
    {
        public TargetImportLogic(IConfigurationSettings configurationSettings)
        {
        }
    }
}

namespace ATSIICore.TargetTolerance
{
    public class TarTolTargetCalculator
    {
        public TarTolTargetCalculator(double factor)
        {
        }
    }
}

namespace ATSIICore.Data
{
    public interface ITargetDataSource
    {
    }
}

namespace TargetLibrary.Data
{
    public class TargetDataSourceFactory
    {
        /// <summary>
        /// In this stub all five arguments are ignored, and the data source returned has no
        /// members, whatever illuminant, density status or application type is asked for.
        /// </summary>
        public ITargetDataSource CreateTemplateTargetDataSource(EDeltaECalculation deltaECalculation, EIllumObs illumObs,
                                                                EDensityStatus densityStatus,
                                                                ATSIICore.Targets.IValidPrintContrast validPrintContrast,
                                                                EApplicationType applicationType)
        {
            return new TemplateTargetDataSource();
        }

        private class TemplateTargetDataSource : ITargetDataSource
        {
        }
    }
}
