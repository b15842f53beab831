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
        private readonly ProjectDataSourceFactory m_factory;
        private readonly IProfilingTargetDataSource m_targetDataSource;
        private readonly IConfigurationSettings m_configurationSettings;
        private readonly PressToolOptionsFromIniFile m_pressToolOptions;
        private readonly ATS2IniFile m_ats2IniFile;

        public ProjectLibraryModel(ProjectDataSourceFactory factory, IProfilingTargetDataSource targetDataSource,
                                   IConfigurationSettings configurationSettings, PressToolOptionsFromIniFile pressToolOptions,
                                   ATS2IniFile ats2IniFile)
        {
            m_factory = factory;
            m_targetDataSource = targetDataSource;
            m_configurationSettings = configurationSettings;
            m_pressToolOptions = pressToolOptions;
            m_ats2IniFile = ats2IniFile;
        }
    }

    public class ProjectLibraryShower
    {
        private readonly IWin32Window m_owner;

        public ProjectLibraryShower(IWin32Window owner)
        {
            m_owner = owner;
        }
    }

    public class ProjectLibraryController : IReloadList
    {
        private readonly PnlLibrary m_panel;
        private readonly ProjectLibraryModel m_model;
        private readonly ProjectLibraryShower m_shower;
        private readonly HelpEvent m_helpEvent;
        private readonly IConfigurationSettings m_configurationSettings;
        private readonly ATS2IniFile m_ats2IniFile;
        private readonly InstrumentOptions m_instrumentOptions;
        private readonly PressToolOptionsFromIniFile m_pressToolOptions;

        public ProjectLibraryController(PnlLibrary panel, ProjectLibraryModel model, ProjectLibraryShower shower,
                                        HelpEvent helpEvent, IConfigurationSettings configurationSettings,
                                        ATS2IniFile ats2IniFile, InstrumentOptions instrumentOptions,
                                        PressToolOptionsFromIniFile pressToolOptions)
        {
            m_panel = panel;
            m_model = model;
            m_shower = shower;
            m_helpEvent = helpEvent;
            m_configurationSettings = configurationSettings;
            m_ats2IniFile = ats2IniFile;
            m_instrumentOptions = instrumentOptions;
            m_pressToolOptions = pressToolOptions;
        }

        public void ReloadSelectionList()
        {
        }
    }
}
