using System.Windows.Forms;

namespace Editors
{
    /// <summary>
    /// Launches the Editors' Project Template Wizard, where the application supports it.
    /// </summary>
    public interface IEditorsWizardLauncher
    {
        void LaunchTutorial(IWin32Window owner);
        bool IsLaunchTutorialOnStartup();
        bool IsExitEditorsRequested();
        bool IsEditorsTutorialSupported();
    }
}
