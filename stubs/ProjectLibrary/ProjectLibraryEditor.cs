// Plain stand-in for X-Rite's Project Editor library (outside code): the model, shower and controller
// IntelliTraxEditorMain builds for the Project editor.
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Connection.Instrument;
using ATSIICore.DefaultSettings;
using ATSIICore.Library;
using ATSIICore.Profiling;
using JobData;
using LibraryUI;
using PressLibrary;
using XRite.Help.UI;

namespace ProjectLibrary
{
    public class ProjectLibraryModel
    {
        public ProjectLibraryModel(ProjectDataSourceFactory factory, IProfilingTargetDataSource targetDataSource,
                                   IConfigurationSettings configurationSettings, PressToolOptionsFromIniFile pressToolOptions,
                                   ATS2IniFile ats2IniFile)
        {
        }
    }

    public class ProjectLibraryShower
    {
        public ProjectLibraryShower(IWin32Window owner)
        {
        }
    }

    public class ProjectLibraryController : IReloadList
    {
        public ProjectLibraryController(PnlLibrary panel, ProjectLibraryModel model, ProjectLibraryShower shower,
                                        HelpEvent helpEvent, IConfigurationSettings configurationSettings,
                                        ATS2IniFile ats2IniFile, InstrumentOptions instrumentOptions,
                                        PressToolOptionsFromIniFile pressToolOptions)
        {
        }

        public void ReloadSelectionList()
        {
        }
    }
}
