/*
 * Connects a step-by-step project template wizard view to its model. Each view event goes to a
 * handler that asks the model for the current step, writes the user's choice or newly created item
 * into the model, and then refreshes the affected lists, selections, Next button state and
 * breadcrumbs. Moving between steps goes through UpdateViewForStep, which sets the page texts and
 * switches the panel modes for that step. Front and back sides of the sheet share most code, with
 * a bool isFront choosing the model call. The constructor fills the view before it subscribes to
 * the view's events.
 */
using System;
using System.Collections.Generic;
using ATSIICore;
using IntelliTraxEditors.Resources;
using XRite.ColorContainer;
using XRite.Utility;

namespace Editors
{
    /// <summary>
    /// Holds no wizard state of its own. The current step and every selection are read back from
    /// the model on each event, so view and model stay in step only through the refresh calls that
    /// each handler makes.
    /// </summary>
    public class EditorWizardPresenter
    {
        /// <summary>
        /// Holds the current step and every project selection. Handlers query it again each time
        /// instead of caching values.
        /// </summary>
        private readonly IEditorWizardModel _model;
        /// <summary>
        /// Raises the user events handled below and receives all list contents, selections and
        /// enable or visibility flags.
        /// </summary>
        private readonly IEditorWizardView _view;
        /// <summary>
        /// Shows the yes/no confirmations and error boxes used by the close, quit, rename and save
        /// paths.
        /// </summary>
        private readonly GenericGUI.Shower _shower;
        /// <summary>
        /// Called with the model's current step and the view whenever help is requested.
        /// </summary>
        private readonly WizardHelpLauncher _wizardHelpLauncher;
        
        /// <summary>
        /// Starts ExitApplicationOnExit as false, and only OnQuitEditorsEvent sets it true. The
        /// view is filled before events are wired, so any events the view raises while it is first
        /// populated reach no handler here.
        /// </summary>
        public EditorWizardPresenter(IEditorWizardModel model, IEditorWizardView view, GenericGUI.Shower shower, WizardHelpLauncher wizardHelpLauncher)
        {
            _model = model;
            _view = view;
            _shower = shower;
            _wizardHelpLauncher = wizardHelpLauncher;
            _model.ExitApplicationOnExit = false;

            InitView();
            AttachListeners();
        }

        #region - Attach listeners to view -
        
        /// <summary>
        /// Subscribes each handler once. OnRestartWizardEvent re-runs only InitView, so a restart
        /// does not subscribe a second time.
        /// </summary>
        private void AttachListeners()
        {
            _view.CloseWizardEvent += OnCloseWizardEvent;
            _view.PreviousClickedEvent += OnPreviousEvent;
            _view.ProjectTemplateNameChangedEvent += OnProjectTemplateNameChanged;
            _view.ActionClickedEvent += OnActionClickedEvent;
            _view.SecondaryActionClickedEvent += OnSecondardyActionClickedEvent;
            _view.OptionSelectedEvent += OnOptionSelectedEvent;
            _view.InkUnitSelectedEvent += OnInkUnitSelectedEvent;
            _view.GoToNextStepClickedEvent += OnGoToNextStepEvent;
            _view.RestartWizardClickedEvent += OnRestartWizardEvent;
            _view.QuitEditorsClickedEvent += OnQuitEditorsEvent;
            _view.TopOptionsSelectedEvent += OnTopOptionsSelectedEvent;
            _view.BottomOptionsSelectedEvent += OnBottomOptionsSelectedEvent;
            _view.ProjectTemplateSelectedEvent += OnProjectTemplateSelectedEvent;
            _view.TargetInkLibrarySelectedEvent += OnTargetLibrarySelected;
            _view.TargetInkSelectedEvent += OnTargetInkSelected;
            _view.CreateInk += OnCreateInkEvent;
            _view.EmptyInk += OnEmptyInkEvent;
            _view.HelpEvent += OnHelpEvent;
            _view.LaunchOnStartupEvent += OnLaunchOnStartupClickedEvent;
        }

        /// <summary>
        /// Flips the model's flag and copies the result to the checkbox, so the model stays the
        /// source of the value. For example, false becomes true and the box is then shown checked.
        /// </summary>
        private void OnLaunchOnStartupClickedEvent()
        {
            _model.LaunchWizardOnStartup = !_model.LaunchWizardOnStartup;
            _view.LaunchOnStartupSelected = _model.LaunchWizardOnStartup;
        }

        private void OnHelpEvent()
        {
            _wizardHelpLauncher.LaunchHelp(_model.CurrentStep, _view);
        }

        /// <summary>
        /// Creates a new target ink in the currently selected library and assigns it to the
        /// selected inkwell. A null result from the model leaves the project and the view
        /// unchanged. Any step other than SelectInks counts as the back side here, including
        /// SelectInksBack.
        /// </summary>
        private void OnCreateInkEvent()
        {
            EEditorWizardStep currentStep = _model.CurrentStep;
            bool isFront = (currentStep == EEditorWizardStep.SelectInks);

            int selectedTargetLibraryIndex = _view.SelectedTargetLibraryIndex;

            TargetNameAndLibraryPair targetInk = _model.CreateInk(_view, selectedTargetLibraryIndex);
            if (targetInk != null)
            {
                int selectedInkwellIndex = _view.SelectedInkwellIndex;
                _model.SetProjectInk(selectedInkwellIndex, isFront, targetInk.Name, targetInk.Library);
                _view.SetInkUnitColor(selectedInkwellIndex, _model.GetInkColor(selectedInkwellIndex, isFront));

                // Move to next ink for selection
                selectedInkwellIndex = IncrementSelectedInkwellIndex(selectedInkwellIndex, isFront);

                // After the advance, the lists follow the newly selected inkwell. If it already
                // has an ink, that ink's library and the ink are selected. Otherwise the inks of
                // the library just used stay listed.
                TargetNameAndLibraryPair newProjectInk = GetProjectInk(isFront, selectedInkwellIndex);
                if (newProjectInk != null)
                {
                    UpdateTargetOptionsView(newProjectInk);
                }
                else
                {
                    UpdateTargetOptionsView(selectedTargetLibraryIndex);
                }

                // Next and the breadcrumbs are refreshed last because both read the ink assignment
                // just written to the model.
                UpdateNextButtonEnabled(currentStep);
                UpdateBreadCrumbs(currentStep);
            }
        }

        /// <summary>
        /// Clears the selected inkwell by storing an empty name and library, repaints it with the
        /// colour the model now reports, then advances the same way as ink creation. Unlike the
        /// create and select paths it has no null or range check, so it always calls SetProjectInk.
        /// </summary>
        private void OnEmptyInkEvent()
        {
            EEditorWizardStep currentStep = _model.CurrentStep;
            bool isFront = (currentStep == EEditorWizardStep.SelectInks);

            int selectedInkwellIndex = _view.SelectedInkwellIndex;
            _model.SetProjectInk(selectedInkwellIndex, isFront, string.Empty, string.Empty);
            _view.SetInkUnitColor(selectedInkwellIndex, _model.GetInkColor(selectedInkwellIndex, isFront));
            
            // Move to next ink for selection
            selectedInkwellIndex = IncrementSelectedInkwellIndex(selectedInkwellIndex, isFront);

            TargetNameAndLibraryPair newProjectInk = GetProjectInk(isFront, selectedInkwellIndex);
            if (newProjectInk != null)
            {
                UpdateTargetOptionsView(newProjectInk);
            }
            else
            {
                UpdateTargetOptionsView(_view.SelectedTargetLibraryIndex);
            }

            UpdateNextButtonEnabled(currentStep);
            UpdateBreadCrumbs(currentStep);
        }

        /// <summary>
        /// Moves the inkwell selection one place forward, wrapping to the first inkwell after the
        /// last, and writes the new index to the view before returning it. Example: with 4 front
        /// inkwells, index 3 becomes 4, which is not below 4, so it wraps to 0. With zero inkwells
        /// the result is also 0.
        /// </summary>
        private int IncrementSelectedInkwellIndex(int currentInkwellIndex, bool isFront)
        {
            currentInkwellIndex++;
            if (currentInkwellIndex >= GetNumberOfInkwells(isFront))
            {
                currentInkwellIndex = 0;
            }

            _view.SelectedInkwellIndex = currentInkwellIndex;
            return currentInkwellIndex;
        }

        /// <summary>
        /// Gives the front or back inkwell count that serves as the wrap limit in
        /// IncrementSelectedInkwellIndex.
        /// </summary>
        private int GetNumberOfInkwells(bool isFront)
        {
            if (isFront)
            {
                return _model.NumberOfFrontInkwells;
            }
            return _model.NumberOfBackInkwells;
        }

        /// <summary>
        /// Assigns the clicked ink, from the chosen library, to the selected inkwell. The library
        /// index is checked against the model's library list. An index below 0 or past the end is
        /// ignored entirely: nothing is stored, advanced or refreshed.
        /// </summary>
        private void OnTargetInkSelected(string selectedInkName)
        {
            List<string> targetLibraryList = _model.GetTargetLibraryList();
            int selectedInkLibraryIndex = _view.SelectedTargetLibraryIndex;
            if (selectedInkLibraryIndex >= 0 && selectedInkLibraryIndex < targetLibraryList.Count)
            {
                string targetInkLibrary = targetLibraryList[selectedInkLibraryIndex];
                EEditorWizardStep currentStep = _model.CurrentStep;
                bool isFront = currentStep == EEditorWizardStep.SelectInks;
                int selectedInkwellIndex = _view.SelectedInkwellIndex;
                _model.SetProjectInk(selectedInkwellIndex, isFront, selectedInkName, targetInkLibrary);
                _view.SetInkUnitColor(selectedInkwellIndex, _model.GetInkColor(selectedInkwellIndex, isFront));

                // Move to next ink for selection
                selectedInkwellIndex = IncrementSelectedInkwellIndex(selectedInkwellIndex, isFront);
                TargetNameAndLibraryPair newProjectInk = GetProjectInk(isFront, selectedInkwellIndex);
                if (newProjectInk != null)
                {
                    UpdateTargetOptionsView(newProjectInk);
                }
                else
                {
                    // Falls back to the library index read before the advance, so the inks of the
                    // library the choice came from stay listed.
                    UpdateTargetOptionsView(selectedInkLibraryIndex);
                }

                UpdateNextButtonEnabled(currentStep);
                UpdateBreadCrumbs(currentStep);
            }
        }

        /// <summary>
        /// Routes to the front or back ink lookup. When the result is null, callers keep the
        /// current library's inks listed instead of selecting an ink.
        /// </summary>
        private TargetNameAndLibraryPair GetProjectInk(bool isFront, int currentInkwellIndex)
        {
            if (isFront)
            {
                return _model.GetProjectInk(currentInkwellIndex);
            }

            return _model.GetProjectInkBack(currentInkwellIndex);
        }

        /// <summary>
        /// Replaces the ink list with the inks of the named library. Nothing is assigned until an
        /// ink is then clicked.
        /// </summary>
        private void OnTargetLibrarySelected(string library)
        {
            _view.TargetInks = _model.GetTargetInksForLibrary(library);
        }

        private void OnTopOptionsSelectedEvent(string selectedOption)
        {
            // update list of papers for the selected library
            EEditorWizardStep currentStep = _model.CurrentStep;
            // The top list holds paper libraries only on the two paper steps, so top selections on
            // any other step are ignored.
            if (currentStep == EEditorWizardStep.Paper || currentStep == EEditorWizardStep.PaperBack)
            {
                _view.MultiOptionsBottom = _model.GetAvailablePapersForLibrary(selectedOption);
            }
        }

        /// <summary>
        /// Stores the clicked paper for the current side. The library name comes from indexing the
        /// model's library list with the view's top index. This matches because the paper pages
        /// fill the top list from the same GetTargetLibraryList call. An index outside the list
        /// leaves the project unchanged.
        /// </summary>
        private void OnBottomOptionsSelectedEvent(string selectedOption)
        {
            EEditorWizardStep currentStep = _model.CurrentStep;
            if (currentStep == EEditorWizardStep.Paper || currentStep == EEditorWizardStep.PaperBack)
            {
                List<string> paperLibraryList = _model.GetTargetLibraryList();
                int selectedTopIndex = _view.SelectedMultiOptionsTopIndex;

                if (selectedTopIndex >= 0 && selectedTopIndex < paperLibraryList.Count)
                {
                    SetProjectPaperForSide(currentStep == EEditorWizardStep.Paper, selectedOption, paperLibraryList[selectedTopIndex]);

                    UpdateNextButtonEnabled(currentStep);
                    UpdateBreadCrumbs(currentStep);
                }
            }
        }

        /// <summary>
        /// The caller passes true for the Paper step and false for PaperBack.
        /// </summary>
        private void SetProjectPaperForSide(bool isFront, string paperName, string paperLibrary)
        {
            if (isFront)
            {
                _model.SetProjectPaper(paperName, paperLibrary);
            }
            else
            {
                _model.SetProjectPaperBack(paperName, paperLibrary);
            }
        }

        #endregion
        
        #region - Listener methods -
        
        /// <summary>
        /// Closes without asking on the template step and on Finish. On any step in between, the
        /// confirmation warns that the template will not be saved, and a No answer keeps the wizard
        /// open.
        /// </summary>
        private void OnCloseWizardEvent()
        {
            EEditorWizardStep currentStep = _model.CurrentStep;
            if (currentStep == EEditorWizardStep.ProjectTemplate || currentStep == EEditorWizardStep.Finish)
            {
                _view.CloseWizard();
            }
            else
            {
                if (_shower.PopupYesNoMessageBox(ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("The current Project Template will not be saved.  Are you sure that you want to close the Project Template Wizard?"), ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("Confirm Close")))
                {
                    _view.CloseWizard();
                }
            }
        }
        
        /// <summary>
        /// Steps back in the model, then redraws the view for whatever step the model now reports.
        /// No selection is cleared or saved.
        /// </summary>
        private void OnPreviousEvent()
        {
            _model.DecrementWizardStep();
            UpdateViewForCurrentStep();
        }

        /// <summary>
        /// Checks a typed template name, on the ProjectTemplate step only. An invalid or already
        /// existing name shows an error and puts the model's current name back into the text box. A
        /// new valid name first clears any loaded project, then stores the name and clears the
        /// view's template selections. Next and the breadcrumbs are refreshed in all three cases.
        /// </summary>
        private void OnProjectTemplateNameChanged(string projectName)
        {
            if (_model.CurrentStep == EEditorWizardStep.ProjectTemplate)
            {
                if (!_model.IsProjectNameValid(projectName))
                {
                    _shower.PopupErrorMessageBox(ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("Invalid Project Template name"), string.Format(ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("The Project Template name [{0}] is invalid."), projectName));
                    _view.ProjectTemplateName = _model.GetProjectTemplateName();
                }
                else if (_model.DoesProjectNameAlreadyExist(projectName))
                {
                    _shower.PopupErrorMessageBox(ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("Project Template name already exists."), string.Format(ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("The Project Template name [{0}] already exists.  Please enter a different name and try again."), projectName));
                    _view.ProjectTemplateName = _model.GetProjectTemplateName();
                }
                else
                {
                    _model.ClearExistingProject();
                    _model.UpdateProjectName(projectName);
                    _view.ClearAllProjectTemplateSelections();
                }

                UpdateNextButtonEnabled(EEditorWizardStep.ProjectTemplate);
                UpdateBreadCrumbs(EEditorWizardStep.ProjectTemplate);
            }
        }
        
        /// <summary>
        /// Runs the create action for the current step. Steps without a create action fall through
        /// the switch, but the breadcrumbs are still refreshed. Each create helper updates Next
        /// itself, and only when something was created.
        /// </summary>
        private void OnActionClickedEvent()
        {
            EEditorWizardStep currentStep = _model.CurrentStep;
            switch (currentStep)
            {
                case EEditorWizardStep.Press:
                    CreateNewPress();
                    break;
                case EEditorWizardStep.Paper:
                    CreateNewPaper();
                    break;
                case EEditorWizardStep.PaperBack:
                    CreateNewPaperBack();
                    break;
                case EEditorWizardStep.Colorbar:
                    CreateColorbar();
                    break;
                case EEditorWizardStep.ColorbarBack:
                    CreateColorbarBack();
                    break;
            }

            UpdateBreadCrumbs(currentStep);
        }
        
        /// <summary>
        /// Only the colorbar steps have a secondary action. It imports a colorbar for the side that
        /// matches the step.
        /// </summary>
        private void OnSecondardyActionClickedEvent()
        {
            EEditorWizardStep currentStep = _model.CurrentStep;
            switch (currentStep)
            {
                case EEditorWizardStep.Colorbar:
                    ImportColorbar();
                    break;
                case EEditorWizardStep.ColorbarBack:
                    ImportColorbarBack();
                    break;
            }

            UpdateBreadCrumbs(currentStep);
        }

        /// <summary>
        /// A null or empty name from the import changes nothing. Otherwise the name becomes the
        /// front colorbar, the list is reloaded so that it contains the import, and the new entry
        /// is selected.
        /// </summary>
        private void ImportColorbar()
        {
            string importedColorbarName = _model.ImportColorbar(_view);
            if (!string.IsNullOrEmpty(importedColorbarName))
            {
                _model.ProjectColorbar = importedColorbarName;
                List<string> options = _model.GetColorbarList();
                _view.Options = options;
                SelectOptionIfSelected(options, importedColorbarName);
                UpdateNextButtonEnabled(EEditorWizardStep.Colorbar);
            }
        }

        /// <summary>
        /// Works like ImportColorbar but stores the result as the back colorbar and checks Next for
        /// the back step. Both sides use the same GetColorbarList for their options.
        /// </summary>
        private void ImportColorbarBack()
        {
            string importedColorbarName = _model.ImportColorbar(_view);
            if (!string.IsNullOrEmpty(importedColorbarName))
            {
                _model.ProjectColorbarBack = importedColorbarName;
                List<string> options = _model.GetColorbarList();
                _view.Options = options;
                SelectOptionIfSelected(options, importedColorbarName);
                UpdateNextButtonEnabled(EEditorWizardStep.ColorbarBack);
            }
        }

        /// <summary>
        /// Creates a colorbar through the model and makes it the front selection. The list is
        /// reloaded before the selection so that the new name can be found in it.
        /// </summary>
        private void CreateColorbar()
        {
            string createdColorbarName = _model.CreateColorbar(_view);
            if (!string.IsNullOrEmpty(createdColorbarName))
            {
                _model.ProjectColorbar = createdColorbarName;
                List<string> options = _model.GetColorbarList();
                _view.Options = options;
                SelectOptionIfSelected(options, createdColorbarName);
                UpdateNextButtonEnabled(EEditorWizardStep.Colorbar);
            }
        }

        /// <summary>
        /// Back-side twin of CreateColorbar, storing into ProjectColorbarBack and checking Next for
        /// ColorbarBack.
        /// </summary>
        private void CreateColorbarBack()
        {
            string createdColorbarName = _model.CreateColorbar(_view);
            if (!string.IsNullOrEmpty(createdColorbarName))
            {
                _model.ProjectColorbarBack = createdColorbarName;
                List<string> options = _model.GetColorbarList();
                _view.Options = options;
                SelectOptionIfSelected(options, createdColorbarName);
                UpdateNextButtonEnabled(EEditorWizardStep.ColorbarBack);
            }
        }

        /// <summary>
        /// Creates a paper, passing the selected library index to the model, and makes the paper
        /// the front paper. The bottom list is reloaded from the library that the created paper
        /// reports, and the new paper is then selected in it. The top library selection is not
        /// changed here.
        /// </summary>
        private void CreateNewPaper()
        {
            int selectedIndex = _view.SelectedMultiOptionsTopIndex;
            TargetNameAndLibraryPair createdPaper = _model.CreatePaper(_view, selectedIndex);
            if (createdPaper != null)
            {
                // Update Project
                _model.SetProjectPaper(createdPaper.Name, createdPaper.Library);

                List<IColorContainer> availablePapersForLibrary = _model.GetAvailablePapersForLibrary(createdPaper.Library);
                _view.MultiOptionsBottom = availablePapersForLibrary;
                SelectOptionsBottomIfSelected(availablePapersForLibrary, createdPaper.Name);

                UpdateNextButtonEnabled(EEditorWizardStep.Paper);
            }
        }

        /// <summary>
        /// Back-side twin of CreateNewPaper, storing the result through SetProjectPaperBack and
        /// checking Next for PaperBack.
        /// </summary>
        private void CreateNewPaperBack()
        {
            int selectedIndex = _view.SelectedMultiOptionsTopIndex;
            TargetNameAndLibraryPair createdPaper = _model.CreatePaper(_view, selectedIndex);
            if (createdPaper != null)
            {
                // Update Project
                _model.SetProjectPaperBack(createdPaper.Name, createdPaper.Library);

                List<IColorContainer> availablePapersForLibrary = _model.GetAvailablePapersForLibrary(createdPaper.Library);
                _view.MultiOptionsBottom = availablePapersForLibrary;
                SelectOptionsBottomIfSelected(availablePapersForLibrary, createdPaper.Name);

                UpdateNextButtonEnabled(EEditorWizardStep.PaperBack);
            }
        }

        /// <summary>
        /// Creates a press, stores it as the project press, reloads the press list and selects it.
        /// A null or empty name leaves the project and the list unchanged.
        /// </summary>
        private void CreateNewPress()
        {
            string createdPressName = _model.CreatePress(_view);
            if (!string.IsNullOrEmpty(createdPressName))
            {
                _model.ProjectPressName = createdPressName;
                List<string> options = _model.GetPressList();
                _view.Options = options;
                SelectOptionIfSelected(options, createdPressName);
                UpdateNextButtonEnabled(EEditorWizardStep.Press);
            }
        }
        
        /// <summary>
        /// Loads the chosen template into the model. Blanking the name box afterwards separates the
        /// two routes on this page: typing a new valid name goes through
        /// OnProjectTemplateNameChanged, which clears the loaded project again.
        /// </summary>
        private void OnProjectTemplateSelectedEvent(string projectTemplate)
        {
            if (_model.CurrentStep == EEditorWizardStep.ProjectTemplate)
            {
                _model.LoadProjectTemplate(projectTemplate);

                // Clear all other selections
                _view.ProjectTemplateName = string.Empty;
                UpdateNextButtonEnabled(EEditorWizardStep.ProjectTemplate);
                UpdateBreadCrumbs(EEditorWizardStep.ProjectTemplate);
            }
        }
        
        /// <summary>
        /// Stores a plain list choice for Press, Colorbar or ColorbarBack and rechecks Next for
        /// that step. On other steps the selection is not stored, but the breadcrumbs are refreshed
        /// anyway.
        /// </summary>
        private void OnOptionSelectedEvent(string selection)
        {
            EEditorWizardStep currentStep = _model.CurrentStep;
            switch (currentStep)
            {
                case EEditorWizardStep.Press:
                    _model.ProjectPressName = selection;
                    UpdateNextButtonEnabled(EEditorWizardStep.Press);
                    break;
                case EEditorWizardStep.Colorbar:
                    _model.ProjectColorbar = selection;
                    UpdateNextButtonEnabled(EEditorWizardStep.Colorbar);
                    break;
                case EEditorWizardStep.ColorbarBack:
                    _model.ProjectColorbarBack = selection;
                    UpdateNextButtonEnabled(EEditorWizardStep.ColorbarBack);
                    break;
            }

            UpdateBreadCrumbs(currentStep);
        }

        /// <summary>
        /// Sets Next from the model's completeness check for the given step. Paper and colorbar
        /// checks take true for front and false for back. Finish has no case, so the button state
        /// is left as it was; the Finish view hides that button.
        /// </summary>
        private void UpdateNextButtonEnabled(EEditorWizardStep currentStep)
        {
            switch (currentStep)
            {
                case EEditorWizardStep.ProjectTemplate:
                    _view.NextButtonEnabled = _model.IsProjectTemplateNameAvailable();
                    break;
                case EEditorWizardStep.Press:
                    _view.NextButtonEnabled = _model.IsPressSelected();
                    break;
                case EEditorWizardStep.Paper:
                    _view.NextButtonEnabled = _model.IsPaperSelected(true);
                    break;
                case EEditorWizardStep.PaperBack:
                    _view.NextButtonEnabled = _model.IsPaperSelected(false);
                    break;
                case EEditorWizardStep.SelectInks:
                    _view.NextButtonEnabled = _model.AreEnoughInkUnitsFilled();
                    break;
                case EEditorWizardStep.SelectInksBack:
                    _view.NextButtonEnabled = _model.AreEnoughInkUnitsFilledBack();
                    break;
                case EEditorWizardStep.Colorbar:
                    _view.NextButtonEnabled = _model.IsColorbarSelected(true);
                    break;
                case EEditorWizardStep.ColorbarBack:
                    _view.NextButtonEnabled = _model.IsColorbarSelected(false);
                    break;
            }
        }
        
        /// <summary>
        /// Shows the clicked inkwell's current ink in the library and ink lists. The index comes
        /// from the event, not from the view's selection. An inkwell with no ink leaves the lists
        /// as they were, and clicks on steps other than the two ink steps are ignored.
        /// </summary>
        private void OnInkUnitSelectedEvent(int inkwellIndex)
        {
            TargetNameAndLibraryPair targetNameAndLibraryPair;
            EEditorWizardStep currentStep = _model.CurrentStep;
            if (currentStep == EEditorWizardStep.SelectInks)
            {
                targetNameAndLibraryPair = _model.GetProjectInk(inkwellIndex);
                UpdateSelectInksForCurrentInk(targetNameAndLibraryPair);
            }
            else if (currentStep == EEditorWizardStep.SelectInksBack)
            {
                targetNameAndLibraryPair = _model.GetProjectInkBack(inkwellIndex);
                UpdateSelectInksForCurrentInk(targetNameAndLibraryPair);
            }
        }

        /// <summary>
        /// A null ink leaves both lists with their current contents.
        /// </summary>
        private void UpdateSelectInksForCurrentInk(TargetNameAndLibraryPair currentInk)
        {
            if (currentInk != null)
            {
                // first select the library
                UpdateTargetOptionsView(currentInk);
            }
        }
        
        /// <summary>
        /// Saves the project when leaving a colorbar page. The front colorbar step saves only when
        /// the model reports a press that is not perfecting; otherwise saving waits for
        /// ColorbarBack. Any exception from the save or the step change shows its message in an
        /// error box. A failed save skips IncrementWizardStep, so the wizard stays on the same
        /// page.
        /// </summary>
        private void OnGoToNextStepEvent()
        {
            try
            {
                // Before moving on, if we're on the colorbar page, make sure we save
                EEditorWizardStep currentStep = _model.CurrentStep;
                if (currentStep == EEditorWizardStep.Colorbar)
                {
                    if (!_model.IsPerfectingPress())
                    {
                        _model.SaveProject();
                    }
                }
                else if (currentStep == EEditorWizardStep.ColorbarBack)
                {
                    _model.SaveProject();
                }

                _model.IncrementWizardStep();
                UpdateViewForCurrentStep();
            }
            catch (Exception e)
            {
                _shower.PopupErrorMessageBox(ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("Error saving Project Template"), e.Message);
            }
        }

        /// <summary>
        /// Reads the step from the model each time, so callers must change the step in the model
        /// before calling this.
        /// </summary>
        private void UpdateViewForCurrentStep()
        {
            UpdateViewForStep(_model.CurrentStep);
        }
        
        /// <summary>
        /// Re-runs InitWizard on the model and redraws for whatever step the model then reports.
        /// Event subscriptions stay as they were.
        /// </summary>
        private void OnRestartWizardEvent()
        {
            InitView();
        }
        
        /// <summary>
        /// The flag is set before CloseWizard, so it already reads true when the view closes. A No
        /// answer leaves both the flag and the wizard untouched.
        /// </summary>
        private void OnQuitEditorsEvent()
        {
            if (_shower.PopupYesNoMessageBox(ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("Are you sure you want to close this application?"), ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("Confirm Close")))
            {
                _model.ExitApplicationOnExit = true;
                _view.CloseWizard();
            }
        }

        #endregion
        
        #region - Initialization helper methods -
        
        /// <summary>
        /// Resets the model, shows the model's template name in the name box and draws the current
        /// step. Both the constructor and restart use this method.
        /// </summary>
        private void InitView()
        {
            _model.InitWizard();
            _view.ProjectTemplateName = _model.GetProjectTemplateName();
            UpdateViewForCurrentStep();
        }
        
        /// <summary>
        /// Sets the page texts, breadcrumbs and startup checkbox for any step, then chooses the
        /// panel setup. Finish, both ink steps and both paper steps have their own setup.
        /// ProjectTemplate, Press and both colorbar steps fall through to the single-option setup.
        /// </summary>
        private void UpdateViewForStep(EEditorWizardStep wizardStep)
        {
            _view.Title = _model.GetTitleFor(wizardStep);
            _view.Instructions = _model.GetInstructionsFor(wizardStep);

            // Breadcrumbs need to be updated after moving to next step
            UpdateBreadCrumbs(wizardStep);
            
            UpdateEnableLaunchOnStartup(wizardStep);

            if (wizardStep == EEditorWizardStep.Finish)
            {
                InitViewForFinishStep();
            }
            else if (wizardStep == EEditorWizardStep.SelectInks)
            {
                InitViewForSelectInksStep();
            }
            else if (wizardStep == EEditorWizardStep.SelectInksBack)
            {
                InitViewForSelectInksBackStep();
            }
            else if (wizardStep == EEditorWizardStep.Paper)
            {
                InitViewForPaperStep();
            }
            else if (wizardStep == EEditorWizardStep.PaperBack)
            {
                InitViewForPaperBackStep();
            }
            else
            {
                InitViewForSingleOptionCreateStep(wizardStep);
            }
        }

        /// <summary>
        /// The launch-on-startup checkbox is shown only on the ProjectTemplate page. It is
        /// re-synced from the model each time that page is drawn.
        /// </summary>
        private void UpdateEnableLaunchOnStartup(EEditorWizardStep wizardStep)
        {
            if (wizardStep == EEditorWizardStep.ProjectTemplate)
            {
                _view.LaunchOnStartupSelected = _model.LaunchWizardOnStartup;
                _view.LaunchOnStartupVisible = true;
            }
            else
            {
                _view.LaunchOnStartupVisible = false;
            }
        }

        /// <summary>
        /// Enabled states come from what the model has filled in, so a crumb turns on once its data
        /// is complete, whatever the current step. Selected states come from the step alone, and
        /// front and back steps share one crumb; on PaperBack, for example, only the paper crumb is
        /// selected.
        /// </summary>
        private void UpdateBreadCrumbs(EEditorWizardStep step)
        {
            _view.ProjectTemplateBreadCrumbEnabled = _model.IsProjectTemplateNameAvailable();
            _view.PressBreadCrumbEnabled = _model.IsPressSelected();
            _view.PaperBreadCrumbEnabled = _model.IsPaperSelectionComplete();
            _view.SelectInksBreadCrumbEnabled = _model.AreInksSelected();
            _view.ColorbarBreadCrumbEnabled = _model.IsColorbarSelectionComplete();
            _view.ProjectTemplateBreadCrumbSelected = step == EEditorWizardStep.ProjectTemplate;
            _view.PressBreadCrumbSelected = step == EEditorWizardStep.Press;
            _view.PaperBreadCrumbSelected = step == EEditorWizardStep.Paper || step == EEditorWizardStep.PaperBack;
            _view.SelectInksBreadCrumbSelected = step == EEditorWizardStep.SelectInks || step == EEditorWizardStep.SelectInksBack;
            _view.ColorBarBreadCrumbSelected = step == EEditorWizardStep.Colorbar || step == EEditorWizardStep.ColorbarBack;
        }

        /// <summary>
        /// Draws the back paper page. With at least one library, the shared paper view does the
        /// work. With none, both lists are emptied, Next is set from the back paper check, the
        /// multi-options panel is made visible, and the select-or-create and ink panels are hidden.
        /// </summary>
        private void InitViewForPaperBackStep()
        {
            _view.ActionText = _model.GetActionTextFor(EEditorWizardStep.PaperBack);

            List<string> paperLibraryList = _model.GetTargetLibraryList();
            if (paperLibraryList.Count > 0)
            {
                TargetNameAndLibraryPair projectPaper = _model.ProjectPaperBack;
                UpdatePaperOptionsView(paperLibraryList, projectPaper, false);
            }
            else
            {
                _view.MultiOptionsTop = new List<string>();
                _view.MultiOptionsBottom = new List<IColorContainer>();
                UpdateNextButtonEnabled(EEditorWizardStep.PaperBack);
                _view.SelectOrCreateModeVisible = false;
                _view.MultiOptionsModeVisible = true;
                _view.SelectInksModeVisible = false;
            }
        }

        /// <summary>
        /// Front twin of InitViewForPaperBackStep. It reads ProjectPaper and uses the front paper
        /// check for Next.
        /// </summary>
        private void InitViewForPaperStep()
        {
            _view.ActionText = _model.GetActionTextFor(EEditorWizardStep.Paper);

            List<string> paperLibraryList = _model.GetTargetLibraryList();
            if (paperLibraryList.Count > 0)
            {
                TargetNameAndLibraryPair projectPaper = _model.ProjectPaper;
                UpdatePaperOptionsView(paperLibraryList, projectPaper, true);
            }
            else
            {
                _view.MultiOptionsTop = new List<string>();
                _view.MultiOptionsBottom = new List<IColorContainer>();
                UpdateNextButtonEnabled(EEditorWizardStep.Paper);
                _view.SelectOrCreateModeVisible = false;
                _view.MultiOptionsModeVisible = true;
                _view.SelectInksModeVisible = false;
            }
        }

        /// <summary>
        /// Needs a non-empty library list, which both callers check, because with no stored paper
        /// it selects index 0 and loads the papers of the first library. With a stored paper, that
        /// paper's library's papers are loaded first, and then the library and the paper are
        /// selected by name. A name not found in its list leaves that selection unchanged.
        /// </summary>
        private void UpdatePaperOptionsView(List<string> paperLibraryList, TargetNameAndLibraryPair projectPaper, bool isFront)
        {
            _view.MultiOptionsTop = paperLibraryList;
            if (projectPaper != null)
            {
                List<IColorContainer> availablePapers = _model.GetAvailablePapersForLibrary(projectPaper.Library);
                _view.MultiOptionsBottom = availablePapers;
                SelectOptionsTopIfSelected(paperLibraryList, projectPaper.Library);
                SelectOptionsBottomIfSelected(availablePapers, projectPaper.Name);
            }
            else
            {
                _view.SelectedMultiOptionsTopIndex = 0;
                _view.MultiOptionsBottom = _model.GetAvailablePapersForLibrary(paperLibraryList[0]);
            }

            // Update button states
            _view.PreviousButtonVisible = true;
            _view.GoToNextStepButtonVisible = true;
            UpdateNextButtonEnabled(isFront ? EEditorWizardStep.Paper : EEditorWizardStep.PaperBack);

            _view.ProjectTemplateOptionsModeVisible = false;
            _view.SelectOrCreateModeVisible = false;
            _view.MultiOptionsModeVisible = true;
            _view.SelectInksModeVisible = false;
            _view.WizardCompletedModeVisible = false;
        }
        
        /// <summary>
        /// Selects the named template if the list contains it. An empty name, or one that is not
        /// found, leaves the selection unchanged.
        /// </summary>
        private void UpdateSelectProjectTemplate(string currentProjectTemplate, IList<string> templateList)
        {
            if (!string.IsNullOrEmpty(currentProjectTemplate))
            {
                int index = templateList.IndexOf(currentProjectTemplate);
                if (index >= 0 && index < templateList.Count)
                {
                    _view.SelectedProjectTemplateIndex = index;
                }
            }
        }

        /// <summary>
        /// Sets up the pages that show one list with a create action: the template picker, press
        /// and both colorbar pages. Each case fills its list, reselects the model's stored choice
        /// if present, sets Previous and Next, and updates Next's enabled state. The panel flags
        /// then show either the template panel or the select-or-create panel. Only the colorbar
        /// pages get the second action button.
        /// </summary>
        private void InitViewForSingleOptionCreateStep(EEditorWizardStep wizardStep)
        {
            _view.ActionText = _model.GetActionTextFor(wizardStep);

            switch (wizardStep)
            {
                case EEditorWizardStep.ProjectTemplate:
                    {
                        List<string> options = _model.GetProjectTemplateList();
                        _view.ProjectTemplateOptions = options;
                        UpdateSelectProjectTemplate( _model.GetProjectTemplateName(), options);
                        _view.PreviousButtonVisible = false;
                        _view.GoToNextStepButtonVisible = true;
                        UpdateNextButtonEnabled(EEditorWizardStep.ProjectTemplate);
                        break;
                    }
                case EEditorWizardStep.Press:
                    {
                        List<string> options = _model.GetPressList();
                        _view.Options = options;
                        string selectedOption = _model.ProjectPressName;
                        SelectOptionIfSelected(options, selectedOption);
                        _view.PreviousButtonVisible = true;
                        _view.GoToNextStepButtonVisible = true;
                        UpdateNextButtonEnabled(EEditorWizardStep.Press);
                        break;
                    }
                case EEditorWizardStep.Colorbar:
                    {
                        List<string> options = _model.GetColorbarList();
                        _view.Options = options;
                        string selectedOption = _model.ProjectColorbar;
                        SelectOptionIfSelected(options, selectedOption);
                        _view.PreviousButtonVisible = true;
                        _view.GoToNextStepButtonVisible = true;
                        UpdateNextButtonEnabled(EEditorWizardStep.Colorbar);
                        break;
                    }
                case EEditorWizardStep.ColorbarBack:
                    {
                        List<string> options = _model.GetColorbarList();
                        _view.Options = options;
                        string selectedOption = _model.ProjectColorbarBack;
                        SelectOptionIfSelected(options, selectedOption);
                        _view.PreviousButtonVisible = true;
                        _view.GoToNextStepButtonVisible = true;
                        UpdateNextButtonEnabled(EEditorWizardStep.ColorbarBack);
                        break;
                    }
            }

            if (wizardStep == EEditorWizardStep.ProjectTemplate)
            {
                _view.ProjectTemplateOptionsModeVisible = true;
                _view.SelectOrCreateModeVisible = false;
                _view.MultiOptionsModeVisible = false;
                _view.SelectInksModeVisible = false;
                _view.WizardCompletedModeVisible = false;
            }
            else
            {
                _view.ProjectTemplateOptionsModeVisible = false;
                _view.SelectOrCreateModeVisible = true;
                _view.MultiOptionsModeVisible = false;
                _view.SelectInksModeVisible = false;
                _view.WizardCompletedModeVisible = false;
            }

            // Handle secondary actions
            if (wizardStep == EEditorWizardStep.Colorbar || wizardStep == EEditorWizardStep.ColorbarBack)
            {
                _view.SecondaryActionVisible = true;
                _view.SecondaryActionText = _model.GetSecondaryActionTextFor(wizardStep);
            }
            else
            {
                _view.SecondaryActionVisible = false;
            }
        }
        
        /// <summary>
        /// Shows the library list together with the inks for one inkwell. With an ink assigned,
        /// that ink's library's inks are listed and both the library and the ink are selected by
        /// name. Without one, the first library is selected and its inks listed, so the library
        /// list must not be empty.
        /// </summary>
        private void UpdateInkOptionsView(List<string> targetLibraries, TargetNameAndLibraryPair currentInk)
        {
            _view.TargetLibraries = targetLibraries;
            if (currentInk != null)
            {
                List<IColorContainer> targetInkList = _model.GetTargetInksForLibrary(currentInk.Library);
                _view.TargetInks = targetInkList;
                SelectTargetInkLibraryIfSelected(targetLibraries, currentInk.Library);
                SelectInkIfSelected(targetInkList, currentInk.Name);
            }
            else
            {
                _view.SelectedTargetLibraryIndex = 0;
                _view.TargetInks = _model.GetTargetInksForLibrary(targetLibraries[0]);
            }
        }

        /// <summary>
        /// Draws the front ink page. It sets the inkwell count, then each inkwell's description and
        /// colour, selects inkwell 0 and shows that inkwell's ink in the lists before setting the
        /// buttons and panels.
        /// </summary>
        private void InitViewForSelectInksStep()
        {
            int numberOfInkwells = _model.NumberOfFrontInkwells;
            _view.NumberOfInkwells = numberOfInkwells;
            for (int index = 0; index < numberOfInkwells; index++)
            {
                _view.SetInkUnitDescription(index, _model.GetInkUnitDescription(index, true));
                _view.SetInkUnitColor(index, _model.GetInkColor(index, true));
            }

            _view.SelectedInkwellIndex = 0;
            TargetNameAndLibraryPair selectedInk = _model.GetProjectInk(0);
            UpdateTargetOptionsView(selectedInk);

            // Update button states
            _view.PreviousButtonVisible = true;
            _view.GoToNextStepButtonVisible = true;
            UpdateNextButtonEnabled(EEditorWizardStep.SelectInks);

            _view.ProjectTemplateOptionsModeVisible = false;
            _view.SelectOrCreateModeVisible = false;
            _view.MultiOptionsModeVisible = false;
            _view.SelectInksModeVisible = true;
            _view.WizardCompletedModeVisible = false;
        }

        /// <summary>
        /// Refreshes both lists for a given ink. With no libraries at all both lists are emptied,
        /// which also keeps UpdateInkOptionsView from reading the first entry of an empty list.
        /// </summary>
        private void UpdateTargetOptionsView(TargetNameAndLibraryPair selectedInk)
        {
            List<string> targetLibraryList = _model.GetTargetLibraryList();
            if (targetLibraryList.Count > 0)
            {
                UpdateInkOptionsView(targetLibraryList, selectedInk);
            }
            else
            {
                _view.TargetLibraries = new List<string>();
                _view.TargetInks = new List<IColorContainer>();
            }
        }

        /// <summary>
        /// Reloads only the ink list for a library index and leaves the library selection alone. An
        /// index outside the list empties the ink list; with 3 libraries, for example, index 3 and
        /// index -1 both give an empty list.
        /// </summary>
        private void UpdateTargetOptionsView(int selectedLibraryIndex)
        {
            List<string> targetLibraryList = _model.GetTargetLibraryList();
            if (selectedLibraryIndex >= 0 && targetLibraryList.Count > selectedLibraryIndex)
            {
                _view.TargetInks = _model.GetTargetInksForLibrary(targetLibraryList[selectedLibraryIndex]);
            }
            else
            {
                _view.TargetInks = new List<IColorContainer>();
            }
        }

        /// <summary>
        /// Selects a library by name. An empty name or a miss keeps the view's current selection.
        /// </summary>
        private void SelectTargetInkLibraryIfSelected(IList<string> optionList, string selectedOption)
        {
            if (!string.IsNullOrEmpty(selectedOption))
            {
                int index = optionList.IndexOf(selectedOption);
                if (index >= 0)
                {
                    _view.SelectedTargetLibraryIndex = index;
                }
            }
        }

        /// <summary>
        /// Searches for the first ink whose colour name equals the wanted name, using
        /// case-sensitive ordinal string equality, and selects it. No match keeps the current ink
        /// selection.
        /// </summary>
        private void SelectInkIfSelected(IList<IColorContainer> optionList, string selectedOption)
        {
            if (!string.IsNullOrEmpty(selectedOption))
            {
                int index = -1;
                for (int i = 0; i < optionList.Count; i++)
                {
                    if (optionList[i].GetColorName().Equals(selectedOption))
                    {
                        index = i;
                        break;
                    }
                }

                if (index >= 0)
                {
                    _view.SelectedTargetInkIndex = index;
                }
            }
        }
        
        /// <summary>
        /// Back twin of InitViewForSelectInksStep. It uses the back inkwell count, back
        /// descriptions and colours, and GetProjectInkBack(0).
        /// </summary>
        private void InitViewForSelectInksBackStep()
        {
            int numberOfInkwells = _model.NumberOfBackInkwells;
            _view.NumberOfInkwells = numberOfInkwells;
            for (int index = 0; index < numberOfInkwells; index++)
            {
                _view.SetInkUnitDescription(index, _model.GetInkUnitDescription(index, false));
                _view.SetInkUnitColor(index, _model.GetInkColor(index, false));
            }

            _view.SelectedInkwellIndex = 0;
            TargetNameAndLibraryPair selectedInk = _model.GetProjectInkBack(0);
            UpdateTargetOptionsView(selectedInk);

            // Update button states
            _view.PreviousButtonVisible = true;
            _view.GoToNextStepButtonVisible = true;
            UpdateNextButtonEnabled(EEditorWizardStep.SelectInksBack);

            _view.ProjectTemplateOptionsModeVisible = false;
            _view.SelectOrCreateModeVisible = false;
            _view.MultiOptionsModeVisible = false;
            _view.SelectInksModeVisible = true;
            _view.WizardCompletedModeVisible = false;
        }

        /// <summary>
        /// Hides Previous and Next and shows the completion panel in place of the other four
        /// panels.
        /// </summary>
        private void InitViewForFinishStep()
        {
            _view.PreviousButtonVisible = false;
            _view.GoToNextStepButtonVisible = false;
            _view.ProjectTemplateOptionsModeVisible = false;
            _view.SelectOrCreateModeVisible = false;
            _view.MultiOptionsModeVisible = false;
            _view.SelectInksModeVisible = false;
            _view.WizardCompletedModeVisible = true;
        }

        /// <summary>
        /// Selects a plain list entry by exact match. Empty names and misses leave the selection
        /// unchanged.
        /// </summary>
        private void SelectOptionIfSelected(IList<string> optionList, string selectedOption)
        {
            if (!string.IsNullOrEmpty(selectedOption))
            {
                int index = optionList.IndexOf(selectedOption);
                if (index >= 0)
                {
                    _view.SelectedOptionIndex = index;
                }
            }
        }

        /// <summary>
        /// Applies the same rule to the paper library list in the top multi-options control.
        /// </summary>
        private void SelectOptionsTopIfSelected(IList<string> optionList, string selectedOption)
        {
            if (!string.IsNullOrEmpty(selectedOption))
            {
                int index = optionList.IndexOf(selectedOption);
                if (index >= 0)
                {
                    _view.SelectedMultiOptionsTopIndex = index;
                }
            }
        }

        /// <summary>
        /// Uses the same first-match colour name search as SelectInkIfSelected, applied to the
        /// paper list in the bottom multi-options control.
        /// </summary>
        private void SelectOptionsBottomIfSelected(IList<IColorContainer> optionList, string selectedOption)
        {
            if (!string.IsNullOrEmpty(selectedOption))
            {
                int index = -1;
                for (int i = 0; i < optionList.Count; i++)
                {
                    if (optionList[i].GetColorName().Equals(selectedOption))
                    {
                        index = i;
                        break;
                    }
                }

                if (index >= 0)
                {
                    _view.SelectedMultiOptionsBottomIndex = index;
                }
            }
        }

        #endregion
    }
}
