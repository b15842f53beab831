/*
 * Shows the editor wizard as a modal dialog and reports afterwards whether the wizard asked the
 * application to exit. It also decides whether the tutorial should open at startup, based on the
 * Belrero flag and an INI setting.
 */
using System.Windows.Forms;
using ATSIICore;
using GenericGUI;

namespace Editors
{
    public class EditorsWizardLauncher : IEditorsWizardLauncher
    {
        private readonly IEditorWizardModel _model;
        private readonly ATS2IniFile _ats2INIFile;
        private readonly bool _isBelrero;
        private bool _exitEditorsRequested;

        public EditorsWizardLauncher(IEditorWizardModel model, ATS2IniFile ats2INIFile, bool isBelrero)
        {
            _model = model;
            _ats2INIFile = ats2INIFile;
            _isBelrero = isBelrero;
            _exitEditorsRequested = false;
        }

        public void LaunchTutorial(IWin32Window owner)
        {
            DlgEditorWizard dlgWizard = new DlgEditorWizard();
            // The presenter is not kept in a field. It only lives through the references the
            // dialog and helpers hold during ShowDialog.
            EditorWizardPresenter presenter = new EditorWizardPresenter(_model, dlgWizard, new Shower(dlgWizard), new WizardHelpLauncher());
            dlgWizard.ShowDialog(owner);
            // This is read only after ShowDialog returns, so it reflects what the wizard left in
            // the model. Before the first launch it stays false.
            _exitEditorsRequested = _model.ExitApplicationOnExit;
        }

        public bool IsLaunchTutorialOnStartup()
        {
            // Short-circuits, so the INI setting is not read when the tutorial is unsupported.
            return IsEditorsTutorialSupported() && _ats2INIFile.IsLaunchEditorsTutorialOnStartup();
        }

        public bool IsExitEditorsRequested()
        {
            return _exitEditorsRequested;
        }

        public bool IsEditorsTutorialSupported()
        {
            if(_isBelrero)
            {
                return false;
            }
            return true;
        }
    }
}
