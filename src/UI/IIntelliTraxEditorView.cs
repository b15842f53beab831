/*
 * Declares the main editors window as its controller drives it. It has two events, set-only flags
 * for the wizard launcher and handheld controls, and listener methods for help, handheld
 * connection and editor selection. Its AddControl and SelectControl have the signatures of
 * PnlSwitchable's panel switching.
 */
using System.Windows.Forms;
using XRite.UI.Scalable.Form;
using XRite.Utility;

namespace IntelliTraxEditors.UI
{
    /// <summary>
    /// The main editors window, as its controller drives it.
    /// </summary>
    public interface IIntelliTraxEditorView : IWin32Window
    {
        event GenericEventHandler EditorsViewShown;
        event GenericEventHandler LaunchProjectTemplateWizard;
        bool LaunchProjectTemplateWizardVisible { set; }
        bool ProfileTargetEditorEnabled { get; set; }
        bool HandheldConnected { set; }
        bool ShowCapricornHandheldButton { set; }
        bool IsProfileTargetEditorHidden { set; }
        bool HandheldVisible { set; }
        Cursor Cursor { get; set; }
        void CloseApplication();
        void AddHelpListener(DlgTemplate.OnHelpEvent helpEvent);
        void AddHandheldConnectionListener(GenericEventHandler del);
        void AddControl(Control ctrl);
        void SelectControl(int iIndex);
        void AddEditorSelectedListener(EditorSelectedDelegate del);
    }
}
