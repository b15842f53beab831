// Plain stand-in for X-Rite's XRite.Utility options and clock wrappers (outside code): TestableApplicationOptions
// (virtual, the controller test mocks it) and IDateTime as IntelliTraxEditorMain and ControllerIntelliTraxEditor use them.
using System;
using XRite.Utility.Application;

namespace XRite.Utility
{
    public class TestableApplicationOptions
    {
        public virtual bool IsCapricorn
        {
            get { return ApplicationOptions.IsCapricorn(); }
        }

        public virtual bool IsDensityOnly
        {
            get { return ApplicationOptions.IsDensityOnly(); }
        }

        public virtual bool IsBelrero
        {
            get { return ApplicationOptions.IsBelrero(); }
        }

        public virtual bool IsProfilingAUIEnabled
        {
            get { return true; }
        }
    }

    public interface IDateTime
    {
    }
}

namespace XRite.Utility.Diagnostics
{
    public class TestableDateTime : IDateTime
    {
    }
}
