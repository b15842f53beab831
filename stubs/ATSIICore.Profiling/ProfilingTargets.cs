// Plain stand-in for X-Rite's ATSIICore.Profiling library (outside code): the profiling target data source,
// item and calculator IntelliTraxEditorMain hands to the Project and Profile Target editors.
namespace ATSIICore.Profiling
{
    public interface IProfilingTargetDataSource
    {
    }

    public class ProfilingTargetDataSourceFactory
    {
        public IProfilingTargetDataSource GetDBTemplateTargetDataSource()
        {
            return new TemplateProfilingTargetDataSource();
        }

        private class TemplateProfilingTargetDataSource : IProfilingTargetDataSource
        {
        }
    }

    public class ProfilingTargetItem
    {
    }

    public class ProfileTargetCalculator
    {
    }
}
