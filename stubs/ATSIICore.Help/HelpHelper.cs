// Replacement for X-Rite's ATSIICore.Help (outside code): small working version written from its callers.
// HelpEvent here is the XRite.Help.UI one under the name callers with only "using ATSIICore.Help" see.
using System;
using System.Windows.Forms;

namespace ATSIICore.Help
{
    public class HelpEvent : XRite.Help.UI.HelpEvent
    {
        public HelpEvent(IWin32Window owner, string topicFile) : base(owner, topicFile)
        {
        }
    }

    public static class HelpHelper
    {
        /// <summary>The help event for a topic file of the help that belongs with the given type.</summary>
        public static HelpEvent CreateHelpEvent(Type type, IWin32Window owner, string topicFile)
        {
            return new HelpEvent(owner, topicFile);
        }
    }
}

namespace ATSIICore.Help
{
    /// <summary>The help shower the Capricorn connection is given (the project's files call only its constructor).</summary>
    public class HelpShower
    {
        public HelpShower(IWin32Window owner, bool isBelrero)
        {
        }
    }
}
