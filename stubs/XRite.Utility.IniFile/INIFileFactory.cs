// Replacement for X-Rite's XRite.Utility.IniFile.INIFileFactory (outside code): small working version written from its callers.
// The ini file lives in the data folder (see ATSIICore.FileLocationHelper); ATS2IniFile reads and writes it.
using ATSIICore;

namespace XRite.Utility.IniFile
{
    public class INIFileFactory
    {
        public INIFileFactory(FileLocationHelper fileLocationHelper)
        {
        }
    }
}
