using System.Windows.Forms;

namespace Editors
{
    /// <summary>
    /// This launcher shows no tutorial and reports no startup launch, exit request or tutorial
    /// support.
    /// </summary>
    public class EditorsWizardLauncherIntelliTrax : IEditorsWizardLauncher
    {
        /// <summary>
        /// Launches the Editor's Tutorial
        /// </summary>
        /// <param name="owner">Parent window - not used for IntelliTrax</param>
        public void LaunchTutorial(IWin32Window owner)
        {
        }

        public bool IsLaunchTutorialOnStartup()
        {
            return false;
        }

        public bool IsExitEditorsRequested()
        {
            return false;
        }

        public bool IsEditorsTutorialSupported()
        {
            return false;
        }
    }
}
