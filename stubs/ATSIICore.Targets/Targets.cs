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
        private readonly ITargetImportPreProcessor m_preProcessor;

        public TargetSerializer(ITargetImportPreProcessor preProcessor)
        {
            m_preProcessor = preProcessor;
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
        private readonly IDefaultSettingsDataSource m_defaultSettings;
        private readonly IValidPrintContrast m_validPrintContrast;

        public DefaultTargetFactory(IDefaultSettingsDataSource defaultSettings, IValidPrintContrast validPrintContrast)
        {
            m_defaultSettings = defaultSettings;
            m_validPrintContrast = validPrintContrast;
        }
    }

    public class DefaultTargetGenerator
    {
        private readonly DefaultTargetFactory m_factory;
        private readonly TarTolTargetCalculator m_calculator;
        private readonly bool m_isSpectroEye;

        public DefaultTargetGenerator(DefaultTargetFactory factory, TarTolTargetCalculator calculator, bool isSpectroEye)
        {
            m_factory = factory;
            m_calculator = calculator;
            m_isSpectroEye = isSpectroEye;
        }
    }

    public class TargetImportLogic
    {
        private readonly IConfigurationSettings m_configurationSettings;

        public TargetImportLogic(IConfigurationSettings configurationSettings)
        {
            m_configurationSettings = configurationSettings;
        }
    }
}

namespace ATSIICore.TargetTolerance
{
    public class TarTolTargetCalculator
    {
        private readonly double m_factor;

        public TarTolTargetCalculator(double factor)
        {
            m_factor = factor;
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
