// Plain stand-in for X-Rite's Profile Target Editor (outside code): the create models, constructors and launchers,
// the editor model and controller IntelliTraxEditorMain builds for the Profile Target editor.
using ATSIICore;
using ATSIICore.Connection.Instrument;
using ATSIICore.Library;
using ATSIICore.Profiling;
using GenericGUI;
using LibraryUI;
using ProfileTargetEditor.Create;
using XRite.Help.UI;
using XRite.Utility.Application;

namespace ProfileTargetEditor.Create
{
    public class ProfileTargetSecondCreateModel
    {
        private readonly ProfilingTargetDataSourceFactory m_factory;
        private readonly ProfileTargetCalculator m_calculator;
        private readonly Shower m_shower;

        public ProfileTargetSecondCreateModel(ProfilingTargetDataSourceFactory factory, ProfileTargetCalculator calculator,
                                              Shower shower)
        {
            m_factory = factory;
            m_calculator = calculator;
            m_shower = shower;
        }
    }

    public class ProfileTargetSecondCreateConstructor
    {
        private readonly Shower m_shower;

        public ProfileTargetSecondCreateConstructor(Shower shower)
        {
            m_shower = shower;
        }
    }

    public class ProfileTargetSecondCreateLauncher
    {
        private readonly ProfileTargetSecondCreateModel m_model;
        private readonly ProfileTargetSecondCreateConstructor m_constructor;

        public ProfileTargetSecondCreateLauncher(ProfileTargetSecondCreateModel model,
                                                 ProfileTargetSecondCreateConstructor constructor)
        {
            m_model = model;
            m_constructor = constructor;
        }
    }

    public class ProfileTargetCreateModel
    {
        private readonly PnlLibrary m_panel;
        private readonly ProfileTargetSecondCreateLauncher m_secondLauncher;
        private readonly ProfilingTargetItem m_item;
        private readonly EApplicationType m_applicationType;

        public ProfileTargetCreateModel(PnlLibrary panel, ProfileTargetSecondCreateLauncher secondLauncher,
                                        ProfilingTargetItem item, EApplicationType applicationType)
        {
            m_panel = panel;
            m_secondLauncher = secondLauncher;
            m_item = item;
            m_applicationType = applicationType;
        }
    }

    public class ProfileTargetCreateConstructor
    {
        private readonly ATS2IniFile m_ats2IniFile;
        private readonly Shower m_shower;

        public ProfileTargetCreateConstructor(ATS2IniFile ats2IniFile, Shower shower)
        {
            m_ats2IniFile = ats2IniFile;
            m_shower = shower;
        }
    }

    public class ProfileTargetCreateLauncher
    {
        private readonly ProfileTargetCreateModel m_model;
        private readonly ProfileTargetCreateConstructor m_constructor;

        public ProfileTargetCreateLauncher(ProfileTargetCreateModel model, ProfileTargetCreateConstructor constructor)
        {
            m_model = model;
            m_constructor = constructor;
        }
    }
}

namespace ProfileTargetEditor
{
    public class ProfileTargetEditorModel
    {
        private readonly ProfileTargetCreateLauncher m_createLauncher;
        private readonly ProfilingTargetDataSourceFactory m_factory;

        public ProfileTargetEditorModel(ProfileTargetCreateLauncher createLauncher, ProfilingTargetDataSourceFactory factory)
        {
            m_createLauncher = createLauncher;
            m_factory = factory;
        }
    }

    public class ProfileTargetEditorController : IReloadList
    {
        private readonly PnlLibrary m_panel;
        private readonly ProfileTargetEditorModel m_model;
        private readonly Shower m_shower;
        private readonly HelpEvent m_helpEvent;
        private readonly ATS2IniFile m_ats2IniFile;
        private readonly InstrumentOptions m_instrumentOptions;

        public ProfileTargetEditorController(PnlLibrary panel, ProfileTargetEditorModel model, Shower shower,
                                             HelpEvent helpEvent, ATS2IniFile ats2IniFile,
                                             InstrumentOptions instrumentOptions)
        {
            m_panel = panel;
            m_model = model;
            m_shower = shower;
            m_helpEvent = helpEvent;
            m_ats2IniFile = ats2IniFile;
            m_instrumentOptions = instrumentOptions;
        }

        public void ReloadSelectionList()
        {
        }
    }
}
