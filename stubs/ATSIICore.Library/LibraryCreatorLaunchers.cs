// Replacement for X-Rite's ATSIICore.Library launcher interfaces and container (outside code): small working version
// written from its callers. The press, target and colour-bar editors' controllers create new items for the wizard.
using System.Windows.Forms;

namespace ATSIICore.Library
{
    public interface IReloadList
    {
        void ReloadSelectionList();
    }

    public interface ILibraryCreatorLauncher
    {
        /// <summary>Creates an item; gives its name, or null when cancelled.</summary>
        string LaunchCreateSequence(IWin32Window owner);
    }

    public interface ITargetLibraryCreatorLauncher
    {
        string LaunchPaperCreateSequence(IWin32Window owner, int libraryIndex);

        string LaunchSolidInkCreateSequence(IWin32Window owner, int libraryIndex);
    }

    public interface ILibraryImporterLauncher
    {
        string LaunchImportColorbarSequence(IWin32Window owner);
    }

    public class LibraryCreatorLauncherContainer
    {
        public virtual ILibraryCreatorLauncher PressCreator { get; set; }

        public virtual ITargetLibraryCreatorLauncher TargetCreator { get; set; }

        public virtual ILibraryImporterLauncher ColorbarImporter { get; set; }

        public virtual ILibraryCreatorLauncher ColorbarCreator { get; set; }
    }
}
