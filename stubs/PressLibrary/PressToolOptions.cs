// Plain stand-in for X-Rite's PressLibrary press-tool options (outside code): built by IntelliTraxEditorMain from the
// ini file factory and handed on to the project factory; the wizard reads none of them.
using XRite.Utility.IniFile;

namespace PressLibrary
{
    public class PressToolOptionsFromIniFile
    {
        public PressToolOptionsFromIniFile(INIFileFactory iniFileFactory)
        {
        }
    }

    public class PressToolGraphOptions
    {
        public PressToolGraphOptions(PressToolOptionsFromIniFile pressToolOptions)
        {
        }
    }
}
