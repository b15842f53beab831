/*
 * Declares the wizard's model: the current step and its texts, and the press, paper, ink and
 * colorbar choices being built, with front and back variants. It also gives the lists those
 * choices are drawn from. Papers and inks carry a name with its library, while press and colorbar
 * are plain strings. The create and import members take a window owner, which the view, being an
 * IWin32Window, can supply.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using XRite.ColorContainer;

namespace Editors
{
    /// <summary>
    /// The Project Template Wizard's model: the template being built and the data it is built from.
    /// </summary>
    public interface IEditorWizardModel
    {
        void ClearExistingProject();
        void InitWizard();
        /// <summary>
        /// Has no setter, so callers move through the steps with IncrementWizardStep and
        /// DecrementWizardStep.
        /// </summary>
        EEditorWizardStep CurrentStep { get; }
        String GetTitleFor(EEditorWizardStep editorWizardStep);
        String GetInstructionsFor(EEditorWizardStep editorWizardStep);
        String GetActionTextFor(EEditorWizardStep editorWizardStep);
        String GetSecondaryActionTextFor(EEditorWizardStep editorWizardStep);
        Boolean IsProjectNameValid(String projectName);
        Boolean DoesProjectNameAlreadyExist(String projectName);
        /// <summary>
        /// One setter serves both sides through isFront, while reading splits into GetProjectInk
        /// and GetProjectInkBack.
        /// </summary>
        void SetProjectInk(int inkwellIndex, Boolean isFront, String name, String library);
        TargetNameAndLibraryPair GetProjectInk(int inkIndex);
        TargetNameAndLibraryPair GetProjectInkBack(int inkIndex);
        Boolean AreEnoughInkUnitsFilled();
        Boolean AreEnoughInkUnitsFilledBack();
        Int32 NumberOfFrontInkwells { get; }
        Int32 NumberOfBackInkwells { get; }
        Boolean LaunchWizardOnStartup { get; set; }
        void UpdateProjectName(String projectName);
        void IncrementWizardStep();
        void DecrementWizardStep();
        String ProjectPressName { get; set; }
        Boolean IsPerfectingPress();
        /// <summary>
        /// Read-only here, and the pair's fields cannot change once built, so callers set the paper
        /// through SetProjectPaper, as SetProjectPaperBack does for ProjectPaperBack.
        /// </summary>
        TargetNameAndLibraryPair ProjectPaper { get; }
        void SetProjectPaper(String name, String libraryName);
        TargetNameAndLibraryPair ProjectPaperBack { get; }
        void SetProjectPaperBack(String name, String libraryName);
        String ProjectColorbar { get; set; }
        String ProjectColorbarBack { get; set; }
        List<String> GetProjectTemplateList();
        List<String> GetPressList();
        List<String> GetTargetLibraryList();
        /// <summary>
        /// Gives IColorContainer lists, the element type of the view's MultiOptionsBottom and
        /// TargetInks.
        /// </summary>
        List<IColorContainer> GetAvailablePapersForLibrary(String libraryName);
        List<IColorContainer> GetTargetInksForLibrary(String library);
        List<String> GetColorbarList();
        Boolean ExitApplicationOnExit { get; set; }
        /// <summary>
        /// The Int32 has the type of the description argument of the view's SetInkUnitDescription,
        /// as GetInkColor's Color has that of SetInkUnitColor.
        /// </summary>
        Int32 GetInkUnitDescription(Int32 inkwellIndex, Boolean isFront);
        Color GetInkColor(Int32 inkwellIndex, Boolean isFront);
        String GetProjectTemplateName();
        Boolean IsProjectTemplateNameAvailable();
        Boolean IsPressSelected();
        Boolean IsPaperSelected(Boolean isFront);
        Boolean AreInksSelected();
        Boolean IsColorbarSelected(Boolean isFront);
        Boolean IsPaperSelectionComplete();
        Boolean IsColorbarSelectionComplete();
        void SaveProject();
        void LoadProjectTemplate(String projectTemplateName);
        String CreatePress(IWin32Window owner);
        /// <summary>
        /// Takes the library by index, unlike GetAvailablePapersForLibrary, which takes its name.
        /// </summary>
        TargetNameAndLibraryPair CreatePaper(IWin32Window owner, Int32 selectedPaperLibraryIndex);
        TargetNameAndLibraryPair CreateInk(IWin32Window owner, Int32 selectedTargetLibraryIndex);
        String ImportColorbar(IWin32Window owner);
        String CreateColorbar(IWin32Window owner);
    }
}
