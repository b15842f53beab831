/*
 * Declares the wizard's view as the presenter sees it. Events report each user action, some
 * carrying a string or, for ink units, an inkwell index. Mostly set-only properties let the
 * presenter push texts, lists, indices and visibility. There are five ...ModeVisible flags, and
 * enabled and selected flags for five breadcrumbs, fewer than the nine wizard steps. Being an
 * IWin32Window, the view can serve as owner for the model's create and import calls.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using XRite.ColorContainer;
using XRite.Utility;

namespace Editors
{
    /// <summary>
    /// The Project Template Wizard's view, as the presenter drives it.
    /// </summary>
    public interface IEditorWizardView : IWin32Window
    {
        event GenericEventHandler CloseWizardEvent;
        event GenericEventHandler PreviousClickedEvent;
        event GenericEventWithStringHandler ProjectTemplateNameChangedEvent;
        event GenericEventHandler ActionClickedEvent;
        event GenericEventHandler SecondaryActionClickedEvent;
        /// <summary>
        /// Carries an int inkwell index, the parameter that the model's SetProjectInk and
        /// GetInkColor also take.
        /// </summary>
        event InkUnitSelected InkUnitSelectedEvent;
        event GenericEventHandler GoToNextStepClickedEvent;
        event GenericEventHandler RestartWizardClickedEvent;
        event GenericEventHandler QuitEditorsClickedEvent;
        event GenericEventWithStringHandler OptionSelectedEvent;
        event GenericEventWithStringHandler ProjectTemplateSelectedEvent;
        event GenericEventWithStringHandler TopOptionsSelectedEvent;
        event GenericEventWithStringHandler BottomOptionsSelectedEvent;
        event GenericEventWithStringHandler TargetInkLibrarySelectedEvent;
        event GenericEventWithStringHandler TargetInkSelectedEvent;
        event GenericEventHandler CreateInk;
        event GenericEventHandler EmptyInk;
        event GenericEventHandler HelpEvent;
        event GenericEventHandler LaunchOnStartupEvent;

        string Title { set; }
        string Instructions { set; }
        string ActionText { set; }
        List<string> Options { set; }
        /// <summary>
        /// Readable as well as settable, like the top, bottom, target library and inkwell indices,
        /// so the presenter can read back the user's choice. SelectedProjectTemplateIndex and
        /// SelectedTargetInkIndex are set-only.
        /// </summary>
        int SelectedOptionIndex { get; set; }
        List<string> ProjectTemplateOptions { set; }
        void ClearAllProjectTemplateSelections();
        string ProjectTemplateName { set; }
        List<string> MultiOptionsTop { set; }
        int SelectedMultiOptionsTopIndex { get; set; }
        /// <summary>
        /// Takes IColorContainer items rather than strings, as TargetInks does, matching the
        /// model's paper and ink lists.
        /// </summary>
        List<IColorContainer> MultiOptionsBottom { set; }
        int SelectedMultiOptionsBottomIndex { get; set; }
        int SelectedProjectTemplateIndex { set; }
        List<string> TargetLibraries { set; }
        int SelectedTargetLibraryIndex { get; set; }
        List<IColorContainer> TargetInks { set; }
        int SelectedTargetInkIndex { set; }
        int SelectedInkwellIndex { get; set; }
        bool ProjectTemplateBreadCrumbEnabled { set; }
        bool PressBreadCrumbEnabled { set; }
        bool PaperBreadCrumbEnabled { set; }
        bool SelectInksBreadCrumbEnabled { set; }
        bool ColorbarBreadCrumbEnabled { set; }
        bool ProjectTemplateBreadCrumbSelected { set; }
        bool PressBreadCrumbSelected { set; }
        bool PaperBreadCrumbSelected { set; }
        bool SelectInksBreadCrumbSelected { set; }
        bool ColorBarBreadCrumbSelected { set; }
        bool LaunchOnStartupSelected { set; }
        bool LaunchOnStartupVisible { set; }
        bool SecondaryActionVisible { set; }
        string SecondaryActionText { set; }
        bool PreviousButtonVisible { set; }
        bool GoToNextStepButtonVisible { set; }
        bool NextButtonEnabled { set; }
        bool ProjectTemplateOptionsModeVisible { set; }
        bool MultiOptionsModeVisible { set; }
        bool SelectOrCreateModeVisible { set; }
        bool SelectInksModeVisible { set; }
        bool WizardCompletedModeVisible { set; }
        /// <summary>
        /// Has the type of the model's NumberOfFrontInkwells and NumberOfBackInkwells.
        /// SetInkUnitDescription and SetInkUnitColor then address the inkwells by index.
        /// </summary>
        int NumberOfInkwells { set; }
        void CloseWizard();
        void SetInkUnitDescription(int inkwellIndex, int description);
        void SetInkUnitColor(int inkwellIndex, Color color);
    }
}
