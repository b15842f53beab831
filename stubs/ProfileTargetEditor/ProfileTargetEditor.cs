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
        public ProfileTargetSecondCreateModel(ProfilingTargetDataSourceFactory factory, ProfileTargetCalculator calculator,
                                              Shower shower)
        {
        }
    }

    public class ProfileTargetSecondCreateConstructor
    {
        public ProfileTargetSecondCreateConstructor(Shower shower)
        {
        }
    }

    public class ProfileTargetSecondCreateLauncher
    {
        public ProfileTargetSecondCreateLauncher(ProfileTargetSecondCreateModel model,
                                                 ProfileTargetSecondCreateConstructor constructor)
        {
        }
    }

    public class ProfileTargetCreateModel
    {
        public ProfileTargetCreateModel(PnlLibrary panel, ProfileTargetSecondCreateLauncher secondLauncher,
                                        ProfilingTargetItem item, EApplicationType applicationType)
        {
        }
    }

    public class ProfileTargetCreateConstructor
    {
        public ProfileTargetCreateConstructor(ATS2IniFile ats2IniFile, Shower shower)
        {
        }
    }

    public class ProfileTargetCreateLauncher
    {
        public ProfileTargetCreateLauncher(ProfileTargetCreateModel model, ProfileTargetCreateConstructor constructor)
        {
        }
    }
}

namespace ProfileTargetEditor
{
    public class ProfileTargetEditorModel
    {
        public ProfileTargetEditorModel(ProfileTargetCreateLauncher createLauncher, ProfilingTargetDataSourceFactory factory)
        {
        }
    }

    public class ProfileTargetEditorController : IReloadList
    {
        public ProfileTargetEditorController(PnlLibrary panel, ProfileTargetEditorModel model, Shower shower,
                                             HelpEvent helpEvent, ATS2IniFile ats2IniFile,
                                             InstrumentOptions instrumentOptions)
        {
        }

        public void ReloadSelectionList()
        {
        }
    }
}
