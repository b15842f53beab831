/*
 * Tests an editor wizard presenter by driving it through its event handlers against recorded mocks
 * of its model, its view, a message-box shower and a help launcher. Each test checks which model
 * calls and view updates a user action produces. Setup records the constructor's expectations and
 * keeps a raiser for each view event. Each test adds the expectations for one or more events, then
 * raises those events inside ReplayAndVerify. Shared helpers describe the full view redraw for a
 * step, the breadcrumb refresh and the launch-on-startup checkbox, and tests combine them to
 * follow the presenter from reading the model's current step to updating the view. Because the
 * mocks are strict, leaving an expectation out means the presenter must not make that call.
 */
namespace Editors
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using ATSIICore;
    using GenericGUI;
    using NUnit.Framework;
    using Rhino.Mocks;
    using Rhino.Mocks.Interfaces;
    using XRite.ColorContainer;
    using XRite.Utility.Rhino;

    /// <summary>
    /// Tests for the editor wizard presenter
    /// </summary>
    [TestFixture]
    public class TestEditorWizardPresenter : MockTestClass
    {
        /// <summary>
        /// The presenter reads wizard state, names and lists from this model mock and writes
        /// titles, lists, selections and button states to the view mock. No real model or form is
        /// involved.
        /// </summary>
        private IEditorWizardModel modelMock;
        private IEditorWizardView viewMock;
        /// <summary>
        /// Answers the presenter's yes/no and error pop-ups. Tests script its boolean answers to
        /// choose between the confirm path and the cancel path.
        /// </summary>
        private Shower showerMock;
        /// <summary>
        /// Receives the current step and the view whenever help is requested. The presenter does
        /// not choose the help content itself.
        /// </summary>
        private WizardHelpLauncher helpLauncherMock;
        /// <summary>
        /// These raisers are captured when the presenter subscribes to the view's events in
        /// ExpectAttachViewListeners. Raising one runs the presenter's handler as if the user had
        /// acted in the view. They stay null until setup has recorded the subscriptions.
        /// </summary>
        private IEventRaiser closeWizardEventRaiser;
        private IEventRaiser previousClickedEventRaiser;
        private IEventRaiser projectTemplateNameChangedEventRaiser;
        private IEventRaiser actionClickedEventRaiser;
        private IEventRaiser secondardyActionClickedEventRaiser;
        private IEventRaiser optionSelectedEventRaiser;
        private IEventRaiser inkUnitSelectedEventRaiser;
        private IEventRaiser goToNextStepEventRaiser;
        private IEventRaiser restartWizardClickedEventRaiser;
        private IEventRaiser quitEditorsClickedEventRaiser;
        private IEventRaiser topOptionsSelectedEventRaiser;
        private IEventRaiser bottomOptionsSelectedEventRaiser;
        private IEventRaiser projectTemplateSelectedEventRaiser;
        private IEventRaiser targetInkLibrarySelectedEventRaiser;
        private IEventRaiser targetInkSelectedEventRaiser;
        private IEventRaiser createInkEventRaiser;
        private IEventRaiser emptyInkEventRaiser;
        /// <summary>
        /// These four color containers are used as papers or inks. Each test scripts their
        /// GetColorName answers so that the presenter's search by name lands on a chosen index.
        /// </summary>
        private IColorContainer colorContainerMock1;
        private IColorContainer colorContainerMock2;
        private IColorContainer colorContainerMock3;
        private IColorContainer colorContainerMock4;
        /// <summary>
        /// The raisers for the help button and for the launch-on-startup checkbox. They are filled
        /// in by the same subscription recording as the raisers above.
        /// </summary>
        private IEventRaiser helpEventRaiser;
        private IEventRaiser launchOnStartupEventRaiser;

        /// <summary>
        /// Creates fresh strict mocks for each test and records everything the presenter's
        /// constructor is expected to do. It then gives MockTestClass a lambda that builds the
        /// presenter from the four mocks. The constructor's calls are checked together with each
        /// test's own expectations, so every test starts with the ProjectTemplate step drawn and
        /// all view events subscribed.
        /// </summary>
        protected override void SetupImpl()
        {
            modelMock = Mocks.CreateMock<IEditorWizardModel>();
            viewMock = Mocks.CreateMock<IEditorWizardView>();
            showerMock = Mocks.CreateMock<Shower>();
            helpLauncherMock = Mocks.CreateMock<WizardHelpLauncher>();
            colorContainerMock1 = Mocks.CreateMock<IColorContainer>();
            colorContainerMock2 = Mocks.CreateMock<IColorContainer>();
            colorContainerMock3 = Mocks.CreateMock<IColorContainer>();
            colorContainerMock4 = Mocks.CreateMock<IColorContainer>();
            // The constructor expectations must be recorded here, before any test adds its own.
            // The event raisers they capture are what the tests later fire.
            ExpectConstructor();
            StoreConstructor(() =>
            {
                // The new presenter is not assigned anywhere. Tests reach it only by raising the
                // view events it subscribed to.
                new EditorWizardPresenter(modelMock, viewMock, showerMock, helpLauncherMock);
            });
        }

        /// <summary>
        /// Replays with an empty action, so the only expectations checked are the ones recorded in
        /// setup. These are the cleared exit flag, the initial ProjectTemplate view and the event
        /// subscriptions.
        /// </summary>
        [Test]
        public void TestConstructor()
        {
            ReplayAndVerify(() => { });
        }

        /// <summary>
        /// Restarting repeats the whole initial view build, starting with InitWizard on the model,
        /// exactly as ExpectInitView records it for construction.
        /// </summary>
        [Test]
        public void TestRestartWizardEvent()
        {
            ExpectInitView();
            ReplayAndVerify(() => restartWizardClickedEventRaiser.Raise());
        }

        /// <summary>
        /// When the user answers yes to the quit prompt, the presenter tells the model to exit the
        /// application when the wizard closes, then closes the wizard view.
        /// </summary>
        [Test]
        public void TestQuitEditorsEventYes()
        {
            // The prompt text and title must match these strings exactly, because recorded
            // arguments are compared during replay.
            Expect.Call(showerMock.PopupYesNoMessageBox("Are you sure you want to close this application?", "Confirm Close")).Return(true);
            // Setting a model property while recording turns that assignment of true into an
            // expected call.
            modelMock.ExitApplicationOnExit = true;
            viewMock.CloseWizard();
            ReplayAndVerify(() => quitEditorsClickedEventRaiser.Raise());
        }

        /// <summary>
        /// When the user answers no, nothing after the prompt is expected. The wizard stays open
        /// and the exit flag is left untouched.
        /// </summary>
        [Test]
        public void TestQuitEditorsEventNo()
        {
            Expect.Call(showerMock.PopupYesNoMessageBox("Are you sure you want to close this application?", "Confirm Close")).Return(false);
            ReplayAndVerify(() => quitEditorsClickedEventRaiser.Raise());
        }

        /// <summary>
        /// Going back asks the model to step back, then rebuilds the view for whatever step the
        /// model now reports. Here the helper makes the model report Press with a press selected,
        /// so Next ends up enabled.
        /// </summary>
        [Test]
        public void TestPreviousClickedEvent()
        {
            modelMock.DecrementWizardStep();
            ExpectUpdateViewForPressStep(true);
            ReplayAndVerify(() => previousClickedEventRaiser.Raise());
        }

        /// <summary>
        /// Stepping back to the first step refills the template list and preselects the project's
        /// template by its position. GetProjectTemplateName returns Template 1, which is at index 1
        /// of Default Template, Template 1, Template 2, so SelectedProjectTemplateIndex becomes 1.
        /// </summary>
        [Test]
        public void TestPreviousClickedEventNowProjectTemplateStepProjectSelected()
        {
            modelMock.DecrementWizardStep();
            // The CurrentStep read after DecrementWizardStep decides the layout. The presenter
            // does not work out the previous step itself.
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ProjectTemplate);
            Expect.Call(modelMock.GetTitleFor(EEditorWizardStep.ProjectTemplate)).Return("Some Title");
            viewMock.Title = "Some Title";
            Expect.Call(modelMock.GetInstructionsFor(EEditorWizardStep.ProjectTemplate)).Return("Some Instructions");
            viewMock.Instructions = "Some Instructions";
            ExpectUpdateBreadCrumbs(EEditorWizardStep.ProjectTemplate);
            ExpectUpdateEnableLaunchOnStartup(EEditorWizardStep.ProjectTemplate);
            Expect.Call(modelMock.GetActionTextFor(EEditorWizardStep.ProjectTemplate)).Return("Create...");
            viewMock.ActionText = "Create...";
            List<string> templates = new List<string>();
            templates.Add("Default Template");
            templates.Add("Template 1");
            templates.Add("Template 2");
            Expect.Call(modelMock.GetProjectTemplateList()).Return(templates);
            viewMock.ProjectTemplateOptions = templates;
            Expect.Call(modelMock.GetProjectTemplateName()).Return("Template 1");
            viewMock.SelectedProjectTemplateIndex = 1;
            // Previous is hidden on the first step, while Next stays visible. Whether Next is
            // enabled follows IsProjectTemplateNameAvailable.
            viewMock.PreviousButtonVisible = false;
            viewMock.GoToNextStepButtonVisible = true;
            Expect.Call(modelMock.IsProjectTemplateNameAvailable()).Return(true);
            viewMock.NextButtonEnabled = true;
            // Exactly one mode panel is shown per step. For ProjectTemplate it is the template
            // options panel, and the four others are hidden.
            viewMock.ProjectTemplateOptionsModeVisible = true;
            viewMock.SelectOrCreateModeVisible = false;
            viewMock.MultiOptionsModeVisible = false;
            viewMock.SelectInksModeVisible = false;
            viewMock.WizardCompletedModeVisible = false;
            viewMock.SecondaryActionVisible = false;
            ReplayAndVerify(() => previousClickedEventRaiser.Raise());
        }

        /// <summary>
        /// Returning to the front paper step restores both lists from the project's paper. Its
        /// library, Library 2, is at index 1 of the library list, so the top list selects 1 and the
        /// bottom list is filled with that library's papers.
        /// </summary>
        [Test]
        public void TestPreviousClickedEventLoadPaperPaperHasBeenSelected()
        {
            modelMock.DecrementWizardStep();
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Paper);
            Expect.Call(modelMock.GetTitleFor(EEditorWizardStep.Paper)).Return("Some Title");
            viewMock.Title = "Some Title";
            Expect.Call(modelMock.GetInstructionsFor(EEditorWizardStep.Paper)).Return("Some Instructions");
            viewMock.Instructions = "Some Instructions";
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Paper);
            ExpectUpdateEnableLaunchOnStartup(EEditorWizardStep.Paper);
            Expect.Call(modelMock.GetActionTextFor(EEditorWizardStep.Paper)).Return("The Action");
            viewMock.ActionText = "The Action";
            List<string> libraries = new List<string>();
            libraries.Add("Library 1");
            libraries.Add("Library 2");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            // A TargetNameAndLibraryPair is built name first, then library. The presenter uses the
            // library part to choose the top list and the name part to choose the bottom list.
            TargetNameAndLibraryPair projectPaper = new TargetNameAndLibraryPair("Paper 3", "Library 2");
            Expect.Call(modelMock.ProjectPaper).Return(projectPaper);
            viewMock.MultiOptionsTop = libraries;
            viewMock.SelectedMultiOptionsTopIndex = 1;
            List<IColorContainer> papers = new List<IColorContainer>();
            papers.Add(colorContainerMock1);
            papers.Add(colorContainerMock2);
            papers.Add(colorContainerMock3);
            papers.Add(colorContainerMock4);
            // Only the papers of the selected library are requested, using the library name taken
            // from the project paper.
            Expect.Call(modelMock.GetAvailablePapersForLibrary("Library 2")).Return(papers);
            viewMock.MultiOptionsBottom = papers;
            // The presenter reads paper names in order and stops at the first match. Paper 3 is
            // found at index 2, so the fourth container's name is never asked for and no
            // expectation is recorded for it.
            Expect.Call(colorContainerMock1.GetColorName()).Return("Paper 1");
            Expect.Call(colorContainerMock2.GetColorName()).Return("Paper 2");
            Expect.Call(colorContainerMock3.GetColorName()).Return("Paper 3");
            viewMock.SelectedMultiOptionsBottomIndex = 2;
            viewMock.PreviousButtonVisible = true;
            viewMock.GoToNextStepButtonVisible = true;
            // The argument true selects the front side. IsPaperSelected(true) decides whether Next
            // is enabled.
            Expect.Call(modelMock.IsPaperSelected(true)).Return(true);
            viewMock.NextButtonEnabled = true;
            viewMock.ProjectTemplateOptionsModeVisible = false;
            viewMock.SelectOrCreateModeVisible = false;
            viewMock.MultiOptionsModeVisible = true;
            viewMock.SelectInksModeVisible = false;
            viewMock.WizardCompletedModeVisible = false;
            ReplayAndVerify(() => previousClickedEventRaiser.Raise());
        }

        /// <summary>
        /// Same restore for the back side: it reads ProjectPaperBack and decides Next with
        /// IsPaperSelected(false).
        /// </summary>
        [Test]
        public void TestPreviousClickedEventLoadPaperBackPaperBackHasBeenSelected()
        {
            modelMock.DecrementWizardStep();
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.PaperBack);
            Expect.Call(modelMock.GetTitleFor(EEditorWizardStep.PaperBack)).Return("Some Title");
            viewMock.Title = "Some Title";
            Expect.Call(modelMock.GetInstructionsFor(EEditorWizardStep.PaperBack)).Return("Some Instructions");
            viewMock.Instructions = "Some Instructions";
            ExpectUpdateBreadCrumbs(EEditorWizardStep.PaperBack);
            ExpectUpdateEnableLaunchOnStartup(EEditorWizardStep.PaperBack);
            Expect.Call(modelMock.GetActionTextFor(EEditorWizardStep.PaperBack)).Return("The Action");
            viewMock.ActionText = "The Action";
            List<string> libraries = new List<string>();
            libraries.Add("Library 1");
            libraries.Add("Library 2");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            TargetNameAndLibraryPair projectPaperBack = new TargetNameAndLibraryPair("Paper 4", "Library 2");
            Expect.Call(modelMock.ProjectPaperBack).Return(projectPaperBack);
            viewMock.MultiOptionsTop = libraries;
            viewMock.SelectedMultiOptionsTopIndex = 1;
            List<IColorContainer> papers = new List<IColorContainer>();
            papers.Add(colorContainerMock1);
            papers.Add(colorContainerMock2);
            papers.Add(colorContainerMock3);
            papers.Add(colorContainerMock4);
            Expect.Call(modelMock.GetAvailablePapersForLibrary("Library 2")).Return(papers);
            viewMock.MultiOptionsBottom = papers;
            // Paper 4 is the last entry, so all four names are read before index 3 is chosen.
            Expect.Call(colorContainerMock1.GetColorName()).Return("Paper 1");
            Expect.Call(colorContainerMock2.GetColorName()).Return("Paper 2");
            Expect.Call(colorContainerMock3.GetColorName()).Return("Paper 3");
            Expect.Call(colorContainerMock4.GetColorName()).Return("Paper 4");
            viewMock.SelectedMultiOptionsBottomIndex = 3;
            viewMock.PreviousButtonVisible = true;
            viewMock.GoToNextStepButtonVisible = true;
            Expect.Call(modelMock.IsPaperSelected(false)).Return(true);
            viewMock.NextButtonEnabled = true;
            viewMock.ProjectTemplateOptionsModeVisible = false;
            viewMock.SelectOrCreateModeVisible = false;
            viewMock.MultiOptionsModeVisible = true;
            viewMock.SelectInksModeVisible = false;
            viewMock.WizardCompletedModeVisible = false;
            ReplayAndVerify(() => previousClickedEventRaiser.Raise());
        }

        /// <summary>
        /// Press step restore. The project's press, Press 2, is at index 1 of the three presses, so
        /// SelectedOptionIndex becomes 1. This step uses the select-or-create panel and hides the
        /// secondary action.
        /// </summary>
        [Test]
        public void TestPreviousClickedEventPressHasBeenSelected()
        {
            modelMock.DecrementWizardStep();
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Press);
            Expect.Call(modelMock.GetTitleFor(EEditorWizardStep.Press)).Return("Some Title");
            viewMock.Title = "Some Title";
            Expect.Call(modelMock.GetInstructionsFor(EEditorWizardStep.Press)).Return("Some Instructions");
            viewMock.Instructions = "Some Instructions";
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Press);
            ExpectUpdateEnableLaunchOnStartup(EEditorWizardStep.Press);
            Expect.Call(modelMock.GetActionTextFor(EEditorWizardStep.Press)).Return("Create...");
            viewMock.ActionText = "Create...";
            List<string> presses = new List<string>();
            presses.Add("Press 1");
            presses.Add("Press 2");
            presses.Add("Press 3");
            Expect.Call(modelMock.GetPressList()).Return(presses);
            viewMock.Options = presses;
            // The press is matched by its name string, not by an index stored in the model.
            Expect.Call(modelMock.ProjectPressName).Return("Press 2");
            viewMock.SelectedOptionIndex = 1;
            viewMock.PreviousButtonVisible = true;
            viewMock.GoToNextStepButtonVisible = true;
            Expect.Call(modelMock.IsPressSelected()).Return(true);
            viewMock.NextButtonEnabled = true;
            viewMock.ProjectTemplateOptionsModeVisible = false;
            viewMock.SelectOrCreateModeVisible = true;
            viewMock.MultiOptionsModeVisible = false;
            viewMock.SelectInksModeVisible = false;
            viewMock.WizardCompletedModeVisible = false;
            viewMock.SecondaryActionVisible = false;
            ReplayAndVerify(() => previousClickedEventRaiser.Raise());
        }

        /// <summary>
        /// The stored press name, Press 4, is not in the list, so no SelectedOptionIndex is
        /// recorded and the presenter must leave the list unselected. Next follows IsPressSelected,
        /// which is false here.
        /// </summary>
        [Test]
        public void TestPreviousClickedEventPressHasBeenSelectedNotFound()
        {
            modelMock.DecrementWizardStep();
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Press);
            Expect.Call(modelMock.GetTitleFor(EEditorWizardStep.Press)).Return("Some Title");
            viewMock.Title = "Some Title";
            Expect.Call(modelMock.GetInstructionsFor(EEditorWizardStep.Press)).Return("Some Instructions");
            viewMock.Instructions = "Some Instructions";
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Press);
            ExpectUpdateEnableLaunchOnStartup(EEditorWizardStep.Press);
            Expect.Call(modelMock.GetActionTextFor(EEditorWizardStep.Press)).Return("Create...");
            viewMock.ActionText = "Create...";
            List<string> presses = new List<string>();
            presses.Add("Press 1");
            presses.Add("Press 2");
            presses.Add("Press 3");
            Expect.Call(modelMock.GetPressList()).Return(presses);
            viewMock.Options = presses;
            Expect.Call(modelMock.ProjectPressName).Return("Press 4");
            viewMock.PreviousButtonVisible = true;
            viewMock.GoToNextStepButtonVisible = true;
            Expect.Call(modelMock.IsPressSelected()).Return(false);
            viewMock.NextButtonEnabled = false;
            viewMock.ProjectTemplateOptionsModeVisible = false;
            viewMock.SelectOrCreateModeVisible = true;
            viewMock.MultiOptionsModeVisible = false;
            viewMock.SelectInksModeVisible = false;
            viewMock.WizardCompletedModeVisible = false;
            viewMock.SecondaryActionVisible = false;
            ReplayAndVerify(() => previousClickedEventRaiser.Raise());
        }

        /// <summary>
        /// A valid name that no existing project uses is accepted. The model drops any loaded
        /// project and takes the new name, and the view clears every template selection. Next and
        /// the breadcrumbs are then refreshed.
        /// </summary>
        [Test]
        public void TestProjectTemplateNameChanged()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ProjectTemplate);
            // Validity is checked before existence. The invalid-name test records no existence
            // check, so DoesProjectNameAlreadyExist is reached only for names that pass
            // IsProjectNameValid.
            Expect.Call(modelMock.IsProjectNameValid("The New Name")).Return(true);
            Expect.Call(modelMock.DoesProjectNameAlreadyExist("The New Name")).Return(false);
            modelMock.ClearExistingProject();
            modelMock.UpdateProjectName("The New Name");
            viewMock.ClearAllProjectTemplateSelections();
            Expect.Call(modelMock.IsProjectTemplateNameAvailable()).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.ProjectTemplate);
            ReplayAndVerify(() => projectTemplateNameChangedEventRaiser.Raise("The New Name"));
        }

        /// <summary>
        /// An invalid name is rejected with an error pop-up, and the name box is reset to the
        /// model's current name. UpdateProjectName is never called. Next and the breadcrumbs are
        /// still refreshed afterwards.
        /// </summary>
        [Test]
        public void TestProjectTemplateNameChangedInvalidName()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ProjectTemplate);
            Expect.Call(modelMock.IsProjectNameValid("The New Name")).Return(false);
            // The rejected name appears in square brackets inside the pop-up text.
            showerMock.PopupErrorMessageBox("Invalid Project Template name", "The Project Template name [The New Name] is invalid.");
            Expect.Call(modelMock.GetProjectTemplateName()).Return("The old good name");
            viewMock.ProjectTemplateName = "The old good name";
            Expect.Call(modelMock.IsProjectTemplateNameAvailable()).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.ProjectTemplate);
            ReplayAndVerify(() => projectTemplateNameChangedEventRaiser.Raise("The New Name"));
        }

        /// <summary>
        /// A name that already exists takes the same revert path with a different message. Neither
        /// ClearExistingProject nor UpdateProjectName is expected.
        /// </summary>
        [Test]
        public void TestProjectTemplateNameChangedNameAlreadyExists()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ProjectTemplate);
            Expect.Call(modelMock.IsProjectNameValid("The New Name")).Return(true);
            Expect.Call(modelMock.DoesProjectNameAlreadyExist("The New Name")).Return(true);
            showerMock.PopupErrorMessageBox("Project Template name already exists.", "The Project Template name [The New Name] already exists.  Please enter a different name and try again.");
            Expect.Call(modelMock.GetProjectTemplateName()).Return("The old good name");
            viewMock.ProjectTemplateName = "The old good name";
            Expect.Call(modelMock.IsProjectTemplateNameAvailable()).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.ProjectTemplate);
            ReplayAndVerify(() => projectTemplateNameChangedEventRaiser.Raise("The New Name"));
        }

        /// <summary>
        /// The eight recorded CurrentStep answers are used one per raised event, in the order
        /// recorded, so each later step is tried once. With nothing else expected, the presenter
        /// must ignore name edits outside the ProjectTemplate step.
        /// </summary>
        [Test]
        public void TestProjectTemplateNameChangedNameInvalidStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Press);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Paper);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.PaperBack);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInks);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInksBack);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ColorbarBack);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Finish);
            ReplayAndVerify(() =>
            {
                projectTemplateNameChangedEventRaiser.Raise("So what?");
                projectTemplateNameChangedEventRaiser.Raise("So what?");
                projectTemplateNameChangedEventRaiser.Raise("So what?");
                projectTemplateNameChangedEventRaiser.Raise("So what?");
                projectTemplateNameChangedEventRaiser.Raise("So what?");
                projectTemplateNameChangedEventRaiser.Raise("So what?");
                projectTemplateNameChangedEventRaiser.Raise("So what?");
                projectTemplateNameChangedEventRaiser.Raise("So what?");
            });
        }

        /// <summary>
        /// On the ProjectTemplate step the action button does nothing except refresh the
        /// breadcrumbs. Every action click in these tests ends with that refresh.
        /// </summary>
        [Test]
        public void TestActionClickedEventProjectTemplateStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ProjectTemplate);
            ExpectUpdateBreadCrumbs(EEditorWizardStep.ProjectTemplate);
            ReplayAndVerify(() => actionClickedEventRaiser.Raise());
        }

        /// <summary>
        /// CreatePress receives the view. A non-empty returned name becomes the project press, the
        /// list is reloaded, and the new name is located in it at index 1. Next is then
        /// re-evaluated with IsPressSelected.
        /// </summary>
        [Test]
        public void TestActionClickedEventPressStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Press);
            // The view itself is the argument CreatePress receives, so the model gets access to
            // the view.
            Expect.Call(modelMock.CreatePress(viewMock)).Return("My New Press Name");
            modelMock.ProjectPressName = "My New Press Name";
            List<string> presses = new List<string>();
            presses.Add("Old");
            presses.Add("My New Press Name");
            presses.Add("Older");
            Expect.Call(modelMock.GetPressList()).Return(presses);
            viewMock.Options = presses;
            viewMock.SelectedOptionIndex = 1;
            Expect.Call(modelMock.IsPressSelected()).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Press);
            ReplayAndVerify(() => actionClickedEventRaiser.Raise());
        }

        /// <summary>
        /// An empty name from CreatePress means nothing was created. The project press is left
        /// alone and only the breadcrumbs refresh.
        /// </summary>
        [Test]
        public void TestActionClickedEventPressStepNoPressCreated()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Press);
            Expect.Call(modelMock.CreatePress(viewMock)).Return(string.Empty);
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Press);
            ReplayAndVerify(() => actionClickedEventRaiser.Raise());
        }

        /// <summary>
        /// The library chosen in the top list, index 1, is passed to CreatePaper. The returned pair
        /// sets the front paper, and the bottom list is reloaded from the pair's own library rather
        /// than from the selected index.
        /// </summary>
        [Test]
        public void TestActionClickedEventPaperStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Paper);
            // The top index is read from the view when the click happens.
            Expect.Call(viewMock.SelectedMultiOptionsTopIndex).Return(1);
            TargetNameAndLibraryPair createdPaper = new TargetNameAndLibraryPair("My Paper", "My Library");
            Expect.Call(modelMock.CreatePaper(viewMock, 1)).Return(createdPaper);
            modelMock.SetProjectPaper("My Paper", "My Library");
            List<IColorContainer> papers = new List<IColorContainer>();
            papers.Add(colorContainerMock1);
            papers.Add(colorContainerMock2);
            papers.Add(colorContainerMock3);
            Expect.Call(modelMock.GetAvailablePapersForLibrary("My Library")).Return(papers);
            viewMock.MultiOptionsBottom = papers;
            // The name search stops at My Paper, index 1, so the third container is never asked
            // for its name.
            Expect.Call(colorContainerMock1.GetColorName()).Return("My old Paper");
            Expect.Call(colorContainerMock2.GetColorName()).Return("My Paper");
            viewMock.SelectedMultiOptionsBottomIndex = 1;
            Expect.Call(modelMock.IsPaperSelected(true)).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Paper);
            ReplayAndVerify(() => actionClickedEventRaiser.Raise());
        }

        /// <summary>
        /// A null pair from CreatePaper ends the handler after the breadcrumbs. No paper is set and
        /// both lists keep their contents.
        /// </summary>
        [Test]
        public void TestActionClickedEventPaperStepNothingCreated()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Paper);
            Expect.Call(viewMock.SelectedMultiOptionsTopIndex).Return(1);
            Expect.Call(modelMock.CreatePaper(viewMock, 1)).Return(null);
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Paper);
            ReplayAndVerify(() => actionClickedEventRaiser.Raise());
        }

        /// <summary>
        /// Back-side version of paper creation: the pair goes to SetProjectPaperBack and Next
        /// follows IsPaperSelected(false).
        /// </summary>
        [Test]
        public void TestActionClickedEventPaperBackStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.PaperBack);
            Expect.Call(viewMock.SelectedMultiOptionsTopIndex).Return(1);
            TargetNameAndLibraryPair createdPaper = new TargetNameAndLibraryPair("My Paper", "My Library");
            Expect.Call(modelMock.CreatePaper(viewMock, 1)).Return(createdPaper);
            modelMock.SetProjectPaperBack("My Paper", "My Library");
            List<IColorContainer> papers = new List<IColorContainer>();
            papers.Add(colorContainerMock1);
            papers.Add(colorContainerMock2);
            papers.Add(colorContainerMock3);
            Expect.Call(modelMock.GetAvailablePapersForLibrary("My Library")).Return(papers);
            viewMock.MultiOptionsBottom = papers;
            Expect.Call(colorContainerMock1.GetColorName()).Return("My old Paper");
            Expect.Call(colorContainerMock2.GetColorName()).Return("My Paper");
            viewMock.SelectedMultiOptionsBottomIndex = 1;
            Expect.Call(modelMock.IsPaperSelected(false)).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.PaperBack);
            ReplayAndVerify(() => actionClickedEventRaiser.Raise());
        }

        /// <summary>
        /// Index 2 is passed to CreatePaper unchanged, which shows that the presenter forwards
        /// whatever top index the view reports.
        /// </summary>
        [Test]
        public void TestActionClickedEventPaperBackStepNothingCreated()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.PaperBack);
            Expect.Call(viewMock.SelectedMultiOptionsTopIndex).Return(2);
            Expect.Call(modelMock.CreatePaper(viewMock, 2)).Return(null);
            ExpectUpdateBreadCrumbs(EEditorWizardStep.PaperBack);
            ReplayAndVerify(() => actionClickedEventRaiser.Raise());
        }

        /// <summary>
        /// The name returned by CreateColorbar becomes the front colorbar and is found at index 2
        /// of the reloaded list. IsColorbarSelected(true) then sets Next.
        /// </summary>
        [Test]
        public void TestActionClickedEventColorbarStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            Expect.Call(modelMock.CreateColorbar(viewMock)).Return("created colorbar name");
            modelMock.ProjectColorbar = "created colorbar name";
            List<string> colorbars = new List<string>();
            colorbars.Add("Old");
            colorbars.Add("Older");
            colorbars.Add("created colorbar name");
            Expect.Call(modelMock.GetColorbarList()).Return(colorbars);
            viewMock.Options = colorbars;
            viewMock.SelectedOptionIndex = 2;
            Expect.Call(modelMock.IsColorbarSelected(true)).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Colorbar);
            ReplayAndVerify(() => actionClickedEventRaiser.Raise());
        }

        /// <summary>
        /// An empty name from CreateColorbar means nothing was created, so only the breadcrumbs
        /// refresh and ProjectColorbar is not assigned.
        /// </summary>
        [Test]
        public void TestActionClickedEventColorbarStepNothingImported()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            Expect.Call(modelMock.CreateColorbar(viewMock)).Return(string.Empty);
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Colorbar);
            ReplayAndVerify(() => actionClickedEventRaiser.Raise());
        }

        /// <summary>
        /// The secondary button imports instead of creating, but the returned name is handled the
        /// same way as a created one. It is stored as the front colorbar, located in the list and
        /// used to re-evaluate Next.
        /// </summary>
        [Test]
        public void TestSecondaryActionClickedEventColorbarStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            Expect.Call(modelMock.ImportColorbar(viewMock)).Return("imported colorbar name");
            modelMock.ProjectColorbar = "imported colorbar name";
            List<string> colorbars = new List<string>();
            colorbars.Add("Old");
            colorbars.Add("Older");
            colorbars.Add("imported colorbar name");
            Expect.Call(modelMock.GetColorbarList()).Return(colorbars);
            viewMock.Options = colorbars;
            viewMock.SelectedOptionIndex = 2;
            Expect.Call(modelMock.IsColorbarSelected(true)).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Colorbar);
            ReplayAndVerify(() => secondardyActionClickedEventRaiser.Raise());
        }

        /// <summary>
        /// An empty result from ImportColorbar leaves the front colorbar unset, and only the
        /// breadcrumbs refresh.
        /// </summary>
        [Test]
        public void TestSecondaryActionClickedEventColorbarStepNothingImported()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            Expect.Call(modelMock.ImportColorbar(viewMock)).Return(string.Empty);
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Colorbar);
            ReplayAndVerify(() => secondardyActionClickedEventRaiser.Raise());
        }

        /// <summary>
        /// On ColorbarBack the created name is stored as ProjectColorbarBack, and Next follows
        /// IsColorbarSelected(false).
        /// </summary>
        [Test]
        public void TestActionClickedEventColorbarBackStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ColorbarBack);
            Expect.Call(modelMock.CreateColorbar(viewMock)).Return("created colorbar name");
            modelMock.ProjectColorbarBack = "created colorbar name";
            List<string> colorbars = new List<string>();
            colorbars.Add("Old");
            colorbars.Add("Older");
            colorbars.Add("created colorbar name");
            Expect.Call(modelMock.GetColorbarList()).Return(colorbars);
            viewMock.Options = colorbars;
            viewMock.SelectedOptionIndex = 2;
            Expect.Call(modelMock.IsColorbarSelected(false)).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.ColorbarBack);
            ReplayAndVerify(() => actionClickedEventRaiser.Raise());
        }

        /// <summary>
        /// If nothing is created on the back colorbar step, the back colorbar stays unchanged.
        /// </summary>
        [Test]
        public void TestActionClickedEventColorbarBackStepNothingImported()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ColorbarBack);
            Expect.Call(modelMock.CreateColorbar(viewMock)).Return(string.Empty);
            ExpectUpdateBreadCrumbs(EEditorWizardStep.ColorbarBack);
            ReplayAndVerify(() => actionClickedEventRaiser.Raise());
        }

        /// <summary>
        /// Import on the back colorbar step mirrors the front step but writes ProjectColorbarBack
        /// and checks the back side for Next.
        /// </summary>
        [Test]
        public void TestSecondaryActionClickedEventColorbarBackStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ColorbarBack);
            Expect.Call(modelMock.ImportColorbar(viewMock)).Return("imported colorbar name");
            modelMock.ProjectColorbarBack = "imported colorbar name";
            List<string> colorbars = new List<string>();
            colorbars.Add("Old");
            colorbars.Add("Older");
            colorbars.Add("imported colorbar name");
            Expect.Call(modelMock.GetColorbarList()).Return(colorbars);
            viewMock.Options = colorbars;
            viewMock.SelectedOptionIndex = 2;
            Expect.Call(modelMock.IsColorbarSelected(false)).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.ColorbarBack);
            ReplayAndVerify(() => secondardyActionClickedEventRaiser.Raise());
        }

        /// <summary>
        /// An empty import on the back colorbar step stores nothing.
        /// </summary>
        [Test]
        public void TestSecondaryActionClickedEventColorbarBackStepNothingImported()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ColorbarBack);
            Expect.Call(modelMock.ImportColorbar(viewMock)).Return(string.Empty);
            ExpectUpdateBreadCrumbs(EEditorWizardStep.ColorbarBack);
            ReplayAndVerify(() => secondardyActionClickedEventRaiser.Raise());
        }

        /// <summary>
        /// From SelectInks the presenter advances the model and redraws. The next step is decided
        /// by the model and read back through CurrentStep, here Colorbar.
        /// </summary>
        [Test]
        public void TestGoToNextStepEvent()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInks);
            // IncrementWizardStep takes no argument, so the model moves itself to the next step.
            modelMock.IncrementWizardStep();
            ExpectUpdateViewForColorbarStep();
            ReplayAndVerify(() => goToNextStepEventRaiser.Raise());
        }

        /// <summary>
        /// SelectInksBack advances the same way, with no save.
        /// </summary>
        [Test]
        public void TestGoToNextStepEventSelectInksBack()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInksBack);
            modelMock.IncrementWizardStep();
            ExpectUpdateViewForColorbarStep();
            ReplayAndVerify(() => goToNextStepEventRaiser.Raise());
        }

        /// <summary>
        /// On the front colorbar step of a press that is not perfecting, the project is saved
        /// before advancing. The view is then redrawn for the step the model reports.
        /// </summary>
        [Test]
        public void TestGoToNextStepEventColorbarStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            Expect.Call(modelMock.IsPerfectingPress()).Return(false);
            // Saving comes before the step change, so a failed save leaves the model on Colorbar.
            modelMock.SaveProject();
            modelMock.IncrementWizardStep();
            ExpectUpdateViewForColorbarStep();
            ReplayAndVerify(() => goToNextStepEventRaiser.Raise());
        }

        /// <summary>
        /// If SaveProject throws, its message becomes the body of an error pop-up and the handler
        /// stops. No IncrementWizardStep and no view refresh are expected, so the wizard stays on
        /// the colorbar step.
        /// </summary>
        [Test]
        public void TestGoToNextStepEventColorbarStepSaveFails()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            Expect.Call(modelMock.IsPerfectingPress()).Return(false);
            modelMock.SaveProject();
            // LastCall.Throw makes the SaveProject call just recorded throw during replay.
            LastCall.Throw(new Exception("crash!"));
            // The user sees the exception's message text, here crash!, under a fixed title.
            showerMock.PopupErrorMessageBox("Error saving Project Template", "crash!");
            ReplayAndVerify(() => goToNextStepEventRaiser.Raise());
        }

        /// <summary>
        /// A perfecting press skips the save on the front colorbar step and moves on to the back
        /// colorbar step, where the save then happens.
        /// </summary>
        [Test]
        public void TestGoToNextStepEventColorbarStepIsPerfecting()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            Expect.Call(modelMock.IsPerfectingPress()).Return(true);
            modelMock.IncrementWizardStep();
            ExpectUpdateViewForColorbarBackStep();
            ReplayAndVerify(() => goToNextStepEventRaiser.Raise());
        }

        /// <summary>
        /// The back colorbar step saves without asking IsPerfectingPress, advances, and shows the
        /// finished view.
        /// </summary>
        [Test]
        public void TestGoToNextStepEventColorbarBackStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ColorbarBack);
            modelMock.SaveProject();
            modelMock.IncrementWizardStep();
            ExpectUpdateViewForFinishedStep();
            ReplayAndVerify(() => goToNextStepEventRaiser.Raise());
        }

        /// <summary>
        /// A save failure on the back colorbar step is reported the same way and also stops before
        /// advancing.
        /// </summary>
        [Test]
        public void TestGoToNextStepEventColorbarBackStepSaveFails()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ColorbarBack);
            modelMock.SaveProject();
            LastCall.Throw(new Exception("crasho!"));
            showerMock.PopupErrorMessageBox("Error saving Project Template", "crasho!");
            ReplayAndVerify(() => goToNextStepEventRaiser.Raise());
        }

        /// <summary>
        /// Starts on SelectInks like the plain next-step test, but here the model reports
        /// SelectInksBack after advancing, so the back-side inks view is built. The presenter
        /// follows the model rather than choosing the next step.
        /// </summary>
        [Test]
        public void TestGoToNextStepEventSelectInksPerfecting()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInks);
            modelMock.IncrementWizardStep();
            ExpectUpdateViewForSelectInksBackStep();
            ReplayAndVerify(() => goToNextStepEventRaiser.Raise());
        }

        /// <summary>
        /// Leaving the ProjectTemplate step shows the press view with Next disabled, because no
        /// press is selected yet.
        /// </summary>
        [Test]
        public void TestGoToNextStepEventProjectTemplate()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ProjectTemplate);
            modelMock.IncrementWizardStep();
            ExpectUpdateViewForPressStep(false);
            ReplayAndVerify(() => goToNextStepEventRaiser.Raise());
        }

        /// <summary>
        /// From Press the paper view follows, with no paper chosen, so Next is disabled.
        /// </summary>
        [Test]
        public void TestGoToNextStepEventPress()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Press);
            modelMock.IncrementWizardStep();
            ExpectUpdateViewForPaperStep(false);
            ReplayAndVerify(() => goToNextStepEventRaiser.Raise());
        }

        /// <summary>
        /// Takes a press that is not perfecting from naming to finish, in the order of the raises
        /// below: name, next, create press, next, create paper, next, pick an ink, next, create
        /// colorbar, next. Each block of expectations matches one raise, and the CurrentStep
        /// answers are used in that order.
        /// </summary>
        [Test]
        public void TestSimulateAllStepsNonPerfecting()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ProjectTemplate);
            Expect.Call(modelMock.IsProjectNameValid("My New Project")).Return(true);
            Expect.Call(modelMock.DoesProjectNameAlreadyExist("My New Project")).Return(false);
            modelMock.ClearExistingProject();
            modelMock.UpdateProjectName("My New Project");
            viewMock.ClearAllProjectTemplateSelections();
            Expect.Call(modelMock.IsProjectTemplateNameAvailable()).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.ProjectTemplate);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ProjectTemplate);
            modelMock.IncrementWizardStep();
            ExpectUpdateViewForPressStep(false);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Press);
            Expect.Call(modelMock.CreatePress(viewMock)).Return("Some Press");
            modelMock.ProjectPressName = "Some Press";
            List<string> presses = new List<string>();
            presses.Add("Old");
            presses.Add("Older");
            presses.Add("Some Press");
            Expect.Call(modelMock.GetPressList()).Return(presses);
            viewMock.Options = presses;
            // Some Press is the third entry of the reloaded list, so index 2 is selected.
            viewMock.SelectedOptionIndex = 2;
            Expect.Call(modelMock.IsPressSelected()).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Press);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Press);
            modelMock.IncrementWizardStep();
            ExpectUpdateViewForPaperStep(false);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Paper);
            // Top index 0 is passed to CreatePaper. The created paper, Name, matches the first
            // container, so only one name is read and index 0 is selected.
            Expect.Call(viewMock.SelectedMultiOptionsTopIndex).Return(0);
            TargetNameAndLibraryPair paper = new TargetNameAndLibraryPair("Name", "Lib");
            Expect.Call(modelMock.CreatePaper(viewMock, 0)).Return(paper);
            modelMock.SetProjectPaper("Name", "Lib");
            List<IColorContainer> papers = new List<IColorContainer>();
            papers.Add(colorContainerMock1);
            papers.Add(colorContainerMock2);
            papers.Add(colorContainerMock3);
            Expect.Call(modelMock.GetAvailablePapersForLibrary("Lib")).Return(papers);
            viewMock.MultiOptionsBottom = papers;
            Expect.Call(colorContainerMock1.GetColorName()).Return("Name");
            viewMock.SelectedMultiOptionsBottomIndex = 0;
            Expect.Call(modelMock.IsPaperSelected(true)).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Paper);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Paper);
            modelMock.IncrementWizardStep();
            ExpectUpdateViewForSelectInksStep();
            // The front-side ink pick recorded by the shared helper. It ends with enough inkwells
            // filled to enable Next.
            ExpectOnTargetInkSelectedEventSelectInks("Green");
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInks);
            modelMock.IncrementWizardStep();
            ExpectUpdateViewForColorbarStep();
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            Expect.Call(modelMock.CreateColorbar(viewMock)).Return("created colorbar name");
            modelMock.ProjectColorbar = "created colorbar name";
            List<string> colorbars = new List<string>();
            colorbars.Add("created colorbar name");
            colorbars.Add("Older");
            colorbars.Add("some other dude");
            Expect.Call(modelMock.GetColorbarList()).Return(colorbars);
            viewMock.Options = colorbars;
            viewMock.SelectedOptionIndex = 0;
            Expect.Call(modelMock.IsColorbarSelected(true)).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Colorbar);
            // On the colorbar step, the answer that the press is not perfecting sends the
            // presenter through SaveProject before the finished view.
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            modelMock.IncrementWizardStep();
            Expect.Call(modelMock.IsPerfectingPress()).Return(false);
            modelMock.SaveProject();
            ExpectUpdateViewForFinishedStep();
            ReplayAndVerify(() =>
            {
                projectTemplateNameChangedEventRaiser.Raise("My New Project");
                goToNextStepEventRaiser.Raise();
                actionClickedEventRaiser.Raise();
                goToNextStepEventRaiser.Raise();
                actionClickedEventRaiser.Raise();
                goToNextStepEventRaiser.Raise();
                targetInkSelectedEventRaiser.Raise("Green");
                goToNextStepEventRaiser.Raise();
                actionClickedEventRaiser.Raise();
                goToNextStepEventRaiser.Raise();
            });
        }

        /// <summary>
        /// Perfecting walk: the back paper follows the front paper, and the back inks follow the
        /// front inks. The front colorbar is imported with the secondary button and a back colorbar
        /// is then created. Only the back colorbar step saves.
        /// </summary>
        [Test]
        public void TestSimulateAllStepsPerfecting()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ProjectTemplate);
            Expect.Call(modelMock.IsProjectNameValid("My New Perfecting Project")).Return(true);
            Expect.Call(modelMock.DoesProjectNameAlreadyExist("My New Perfecting Project")).Return(false);
            modelMock.ClearExistingProject();
            modelMock.UpdateProjectName("My New Perfecting Project");
            viewMock.ClearAllProjectTemplateSelections();
            Expect.Call(modelMock.IsProjectTemplateNameAvailable()).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.ProjectTemplate);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ProjectTemplate);
            modelMock.IncrementWizardStep();
            ExpectUpdateViewForPressStep(false);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Press);
            Expect.Call(modelMock.CreatePress(viewMock)).Return("Some Press");
            modelMock.ProjectPressName = "Some Press";
            List<string> presses = new List<string>();
            presses.Add("Some Press");
            presses.Add("Older");
            presses.Add("some other dude");
            Expect.Call(modelMock.GetPressList()).Return(presses);
            viewMock.Options = presses;
            viewMock.SelectedOptionIndex = 0;
            Expect.Call(modelMock.IsPressSelected()).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Press);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Press);
            modelMock.IncrementWizardStep();
            ExpectUpdateViewForPaperStep(false);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Paper);
            Expect.Call(viewMock.SelectedMultiOptionsTopIndex).Return(1);
            TargetNameAndLibraryPair paper = new TargetNameAndLibraryPair("Name", "Lib");
            Expect.Call(modelMock.CreatePaper(viewMock, 1)).Return(paper);
            modelMock.SetProjectPaper("Name", "Lib");
            List<IColorContainer> papers = new List<IColorContainer>();
            papers.Add(colorContainerMock1);
            papers.Add(colorContainerMock2);
            papers.Add(colorContainerMock3);
            Expect.Call(modelMock.GetAvailablePapersForLibrary("Lib")).Return(papers);
            viewMock.MultiOptionsBottom = papers;
            Expect.Call(colorContainerMock1.GetColorName()).Return("My old Paper");
            Expect.Call(colorContainerMock2.GetColorName()).Return("Name");
            viewMock.SelectedMultiOptionsBottomIndex = 1;
            Expect.Call(modelMock.IsPaperSelected(true)).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Paper);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Paper);
            modelMock.IncrementWizardStep();
            // After the front paper the model reports PaperBack, a step the walk for a press that
            // is not perfecting never visits.
            ExpectUpdateViewForPaperBackStep(false);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.PaperBack);
            Expect.Call(viewMock.SelectedMultiOptionsTopIndex).Return(1);
            TargetNameAndLibraryPair paperBack = new TargetNameAndLibraryPair("Name2", "Lib");
            // The same top index, 1, goes to CreatePaper for the back side. The returned pair is
            // stored with SetProjectPaperBack.
            Expect.Call(modelMock.CreatePaper(viewMock, 1)).Return(paperBack);
            modelMock.SetProjectPaperBack("Name2", "Lib");
            papers = new List<IColorContainer>();
            papers.Add(colorContainerMock1);
            papers.Add(colorContainerMock2);
            papers.Add(colorContainerMock3);
            Expect.Call(modelMock.GetAvailablePapersForLibrary("Lib")).Return(papers);
            viewMock.MultiOptionsBottom = papers;
            Expect.Call(colorContainerMock1.GetColorName()).Return("Name2");
            viewMock.SelectedMultiOptionsBottomIndex = 0;
            Expect.Call(modelMock.IsPaperSelected(false)).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.PaperBack);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.PaperBack);
            modelMock.IncrementWizardStep();
            ExpectUpdateViewForSelectInksStep();
            ExpectOnTargetInkSelectedEventSelectInks("Green");
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInks);
            modelMock.IncrementWizardStep();
            ExpectUpdateViewForSelectInksBackStep();
            // The back-side ink pick fills inkwell 4 with Brown from Lib 2, then moves to inkwell
            // 5 of 6.
            ExpectOnTargetInkSelectedBackSide("Brown");
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInksBack);
            modelMock.IncrementWizardStep();
            ExpectUpdateViewForColorbarStep();
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            Expect.Call(modelMock.ImportColorbar(viewMock)).Return("imported colorbar name");
            modelMock.ProjectColorbar = "imported colorbar name";
            List<string> colorbars = new List<string>();
            colorbars.Add("zubbazubba");
            colorbars.Add("Older");
            colorbars.Add("imported colorbar name");
            Expect.Call(modelMock.GetColorbarList()).Return(colorbars);
            viewMock.Options = colorbars;
            viewMock.SelectedOptionIndex = 2;
            Expect.Call(modelMock.IsColorbarSelected(true)).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Colorbar);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            // IsPerfectingPress answers true, so no save is expected before the back colorbar
            // step.
            Expect.Call(modelMock.IsPerfectingPress()).Return(true);
            modelMock.IncrementWizardStep();
            ExpectUpdateViewForColorbarBackStep();
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ColorbarBack);
            Expect.Call(modelMock.CreateColorbar(viewMock)).Return("some created dude");
            modelMock.ProjectColorbarBack = "some created dude";
            colorbars = new List<string>();
            colorbars.Add("imported colorbar name");
            colorbars.Add("Older");
            colorbars.Add("some other dude");
            colorbars.Add("some created dude");
            Expect.Call(modelMock.GetColorbarList()).Return(colorbars);
            viewMock.Options = colorbars;
            // some created dude is the fourth entry, so index 3 is selected.
            viewMock.SelectedOptionIndex = 3;
            Expect.Call(modelMock.IsColorbarSelected(false)).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.ColorbarBack);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ColorbarBack);
            // The only save in the perfecting walk happens when leaving ColorbarBack.
            modelMock.SaveProject();
            modelMock.IncrementWizardStep();
            ExpectUpdateViewForFinishedStep();
            ReplayAndVerify(() =>
            {
                projectTemplateNameChangedEventRaiser.Raise("My New Perfecting Project");
                goToNextStepEventRaiser.Raise();
                actionClickedEventRaiser.Raise();
                goToNextStepEventRaiser.Raise();
                actionClickedEventRaiser.Raise();
                goToNextStepEventRaiser.Raise();
                actionClickedEventRaiser.Raise();
                goToNextStepEventRaiser.Raise();
                targetInkSelectedEventRaiser.Raise("Green");
                goToNextStepEventRaiser.Raise();
                targetInkSelectedEventRaiser.Raise("Brown");
                goToNextStepEventRaiser.Raise();
                secondardyActionClickedEventRaiser.Raise();
                goToNextStepEventRaiser.Raise();
                actionClickedEventRaiser.Raise();
                goToNextStepEventRaiser.Raise();
            });
        }

        /// <summary>
        /// On the ProjectTemplate step, picking from the plain option list changes nothing except
        /// the breadcrumbs. Templates are chosen through ProjectTemplateSelectedEvent instead.
        /// </summary>
        [Test]
        public void TestOptionSelectedEventProjectTemplateStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ProjectTemplate);
            ExpectUpdateBreadCrumbs(EEditorWizardStep.ProjectTemplate);
            ReplayAndVerify(() => optionSelectedEventRaiser.Raise("I shouldn't be doing this"));
        }

        /// <summary>
        /// Choosing an existing template loads it into the model and blanks the name box. Next and
        /// the breadcrumbs are then refreshed.
        /// </summary>
        [Test]
        public void TestProjectTemplateOptionSelectedEvent()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ProjectTemplate);
            modelMock.LoadProjectTemplate("Some Project Template");
            // The name box is set to the empty string after the load; the model's template name is
            // not copied into it.
            viewMock.ProjectTemplateName = string.Empty;
            Expect.Call(modelMock.IsProjectTemplateNameAvailable()).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.ProjectTemplate);
            ReplayAndVerify(() => projectTemplateSelectedEventRaiser.Raise("Some Project Template"));
        }

        /// <summary>
        /// Template picks are ignored on each of the seven other steps recorded here. For each
        /// raise only CurrentStep is read.
        /// </summary>
        [Test]
        public void TestProjectTemplateOptionSelectedEventNotProjectTemplateStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Press);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Paper);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.PaperBack);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInks);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ColorbarBack);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Finish);
            ReplayAndVerify(() =>
            {
                projectTemplateSelectedEventRaiser.Raise("Some Project Template");
                projectTemplateSelectedEventRaiser.Raise("Some Project Template");
                projectTemplateSelectedEventRaiser.Raise("Some Project Template");
                projectTemplateSelectedEventRaiser.Raise("Some Project Template");
                projectTemplateSelectedEventRaiser.Raise("Some Project Template");
                projectTemplateSelectedEventRaiser.Raise("Some Project Template");
                projectTemplateSelectedEventRaiser.Raise("Some Project Template");
            });
        }

        /// <summary>
        /// On the press step the picked option becomes the project press by name, and Next follows
        /// IsPressSelected.
        /// </summary>
        [Test]
        public void TestOptionSelectedEventPressStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Press);
            modelMock.ProjectPressName = "Some Press";
            Expect.Call(modelMock.IsPressSelected()).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Press);
            ReplayAndVerify(() => optionSelectedEventRaiser.Raise("Some Press"));
        }

        /// <summary>
        /// On the front paper step the plain option list is not acted on; only the breadcrumbs
        /// refresh.
        /// </summary>
        [Test]
        public void TestOptionSelectedEventPaperStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Paper);
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Paper);
            ReplayAndVerify(() => optionSelectedEventRaiser.Raise("Say What?!"));
        }

        /// <summary>
        /// The same holds on the back paper step.
        /// </summary>
        [Test]
        public void TestOptionSelectedEventPaperBackStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.PaperBack);
            ExpectUpdateBreadCrumbs(EEditorWizardStep.PaperBack);
            ReplayAndVerify(() => optionSelectedEventRaiser.Raise("Say What?!"));
        }

        /// <summary>
        /// On the front inks step the plain option list is not acted on; inks arrive through the
        /// target ink events instead.
        /// </summary>
        [Test]
        public void TestOptionSelectedEventSelectInksStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInks);
            ExpectUpdateBreadCrumbs(EEditorWizardStep.SelectInks);
            ReplayAndVerify(() => optionSelectedEventRaiser.Raise("Say What?!"));
        }

        /// <summary>
        /// On Finish an option pick only refreshes the breadcrumbs.
        /// </summary>
        [Test]
        public void TestOptionSelectedEventFinishedStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Finish);
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Finish);
            ReplayAndVerify(() => optionSelectedEventRaiser.Raise("Say What?!"));
        }

        /// <summary>
        /// On the front colorbar step the picked name becomes ProjectColorbar, and Next follows
        /// IsColorbarSelected(true).
        /// </summary>
        [Test]
        public void TestOptionSelectedEventSelectColorbarStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            modelMock.ProjectColorbar = "The Brown Colorbar";
            Expect.Call(modelMock.IsColorbarSelected(true)).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Colorbar);
            ReplayAndVerify(() => optionSelectedEventRaiser.Raise("The Brown Colorbar"));
        }

        /// <summary>
        /// On the back colorbar step the picked name becomes ProjectColorbarBack, and Next follows
        /// IsColorbarSelected(false).
        /// </summary>
        [Test]
        public void TestOptionSelectedEventSelectColorbarBackStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ColorbarBack);
            modelMock.ProjectColorbarBack = "Yep";
            Expect.Call(modelMock.IsColorbarSelected(false)).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.ColorbarBack);
            ReplayAndVerify(() => optionSelectedEventRaiser.Raise("Yep"));
        }

        /// <summary>
        /// On the paper step, choosing a library in the top list reloads the bottom list with that
        /// library's papers. No paper is chosen, so neither the project paper nor Next is touched.
        /// </summary>
        [Test]
        public void TestTopOptionListOptionSelectedPaperStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Paper);
            List<string> libraries = new List<string>();
            libraries.Add("Library 1");
            libraries.Add("Library 2");
            libraries.Add("Library 3");
            List<IColorContainer> papers = new List<IColorContainer>();
            papers.Add(colorContainerMock1);
            papers.Add(colorContainerMock2);
            papers.Add(colorContainerMock3);
            // The raised library name goes straight to GetAvailablePapersForLibrary. No index
            // lookup is involved.
            Expect.Call(modelMock.GetAvailablePapersForLibrary("Library 2")).Return(papers);
            viewMock.MultiOptionsBottom = papers;
            ReplayAndVerify(() => topOptionsSelectedEventRaiser.Raise("Library 2"));
        }

        /// <summary>
        /// The back paper step reacts to a top-list pick in the same way.
        /// </summary>
        [Test]
        public void TestTopOptionListOptionSelectedPaperBackStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.PaperBack);
            List<string> libraries = new List<string>();
            libraries.Add("Library 1");
            libraries.Add("Library 2");
            libraries.Add("Library 3");
            List<IColorContainer> papers = new List<IColorContainer>();
            papers.Add(colorContainerMock1);
            papers.Add(colorContainerMock2);
            papers.Add(colorContainerMock3);
            Expect.Call(modelMock.GetAvailablePapersForLibrary("Library 2")).Return(papers);
            viewMock.MultiOptionsBottom = papers;
            ReplayAndVerify(() => topOptionsSelectedEventRaiser.Raise("Library 2"));
        }

        /// <summary>
        /// Top-list picks are ignored outside the two paper steps. Colorbar appears twice among the
        /// seven answers, once for each of two raises.
        /// </summary>
        [Test]
        public void TestTopOptionListOptionSelectedNonPaperStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ColorbarBack);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Finish);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Press);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ProjectTemplate);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInks);
            ReplayAndVerify(() =>
            {
                topOptionsSelectedEventRaiser.Raise("Library 2");
                topOptionsSelectedEventRaiser.Raise("Library 2");
                topOptionsSelectedEventRaiser.Raise("Library 2");
                topOptionsSelectedEventRaiser.Raise("Library 2");
                topOptionsSelectedEventRaiser.Raise("Library 2");
                topOptionsSelectedEventRaiser.Raise("Library 2");
                topOptionsSelectedEventRaiser.Raise("Library 2");
            });
        }

        /// <summary>
        /// A paper pick reads the top list's index to find its library. Index 2 of Library 1..3 is
        /// Library 3, so the project paper becomes Paper 3 in Library 3 and Next follows
        /// IsPaperSelected(true).
        /// </summary>
        [Test]
        public void TestBottomOptionListOptionSelectedPaperStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Paper);
            List<string> libraries = new List<string>();
            libraries.Add("Library 1");
            libraries.Add("Library 2");
            libraries.Add("Library 3");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            // The index comes from the view at the moment of the pick, not from the stored project
            // paper.
            Expect.Call(viewMock.SelectedMultiOptionsTopIndex).Return(2);
            modelMock.SetProjectPaper("Paper 3", "Library 3");
            Expect.Call(modelMock.IsPaperSelected(true)).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Paper);
            ReplayAndVerify(() => bottomOptionsSelectedEventRaiser.Raise("Paper 3"));
        }

        /// <summary>
        /// Back side: index 0 gives Library 1, which is stored through SetProjectPaperBack.
        /// </summary>
        [Test]
        public void TestBottomOptionListOptionSelectedPaperBackStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.PaperBack);
            List<string> libraries = new List<string>();
            libraries.Add("Library 1");
            libraries.Add("Library 2");
            libraries.Add("Library 3");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            Expect.Call(viewMock.SelectedMultiOptionsTopIndex).Return(0);
            modelMock.SetProjectPaperBack("Paper 1", "Library 1");
            Expect.Call(modelMock.IsPaperSelected(false)).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.PaperBack);
            ReplayAndVerify(() => bottomOptionsSelectedEventRaiser.Raise("Paper 1"));
        }

        /// <summary>
        /// With no library selected the index is -1, and the handler stops after reading it.
        /// Nothing is stored, and Next and the breadcrumbs are not refreshed.
        /// </summary>
        [Test]
        public void TestBottomOptionListOptionSelectedBadLibraryIndexNotSelected()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Paper);
            List<string> libraries = new List<string>();
            libraries.Add("Library 1");
            libraries.Add("Library 2");
            libraries.Add("Library 3");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            Expect.Call(viewMock.SelectedMultiOptionsTopIndex).Return(-1);
            ReplayAndVerify(() => bottomOptionsSelectedEventRaiser.Raise("Paper 1"));
        }

        /// <summary>
        /// Index 3 equals the count of the three-entry library list, one past the end, and is
        /// rejected the same way. Accepted indexes therefore run from 0 to Count - 1.
        /// </summary>
        [Test]
        public void TestBottomOptionListOptionSelectedBadLibraryIndexInvalid()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Paper);
            List<string> libraries = new List<string>();
            libraries.Add("Library 1");
            libraries.Add("Library 2");
            libraries.Add("Library 3");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            Expect.Call(viewMock.SelectedMultiOptionsTopIndex).Return(3);
            ReplayAndVerify(() => bottomOptionsSelectedEventRaiser.Raise("Paper 1"));
        }

        /// <summary>
        /// Bottom-list picks are ignored outside the two paper steps. Only CurrentStep is read for
        /// each of the seven raises.
        /// </summary>
        [Test]
        public void TestBottomOptionListOptionSelectedNonPaperStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ColorbarBack);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Finish);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Press);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ProjectTemplate);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInks);
            ReplayAndVerify(() =>
            {
                bottomOptionsSelectedEventRaiser.Raise("wha?");
                bottomOptionsSelectedEventRaiser.Raise("wha?");
                bottomOptionsSelectedEventRaiser.Raise("wha?");
                bottomOptionsSelectedEventRaiser.Raise("wha?");
                bottomOptionsSelectedEventRaiser.Raise("wha?");
                bottomOptionsSelectedEventRaiser.Raise("wha?");
                bottomOptionsSelectedEventRaiser.Raise("wha?");
            });
        }

        /// <summary>
        /// On the ProjectTemplate step the wizard closes without a prompt.
        /// </summary>
        [Test]
        public void TestCloseWizardEventProjectTemplateStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ProjectTemplate);
            viewMock.CloseWizard();
            ReplayAndVerify(() => closeWizardEventRaiser.Raise());
        }

        /// <summary>
        /// On each middle step tried, closing first asks the user to confirm that the current
        /// project template will not be saved, and closes on yes. The six raises use the six step
        /// answers in order.
        /// </summary>
        [Test]
        public void TestCloseWizardEventMiddleSteps()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Press);
            Expect.Call(showerMock.PopupYesNoMessageBox("The current Project Template will not be saved.  Are you sure that you want to close the Project Template Wizard?", "Confirm Close")).Return(true);
            viewMock.CloseWizard();
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            Expect.Call(showerMock.PopupYesNoMessageBox("The current Project Template will not be saved.  Are you sure that you want to close the Project Template Wizard?", "Confirm Close")).Return(true);
            viewMock.CloseWizard();
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ColorbarBack);
            Expect.Call(showerMock.PopupYesNoMessageBox("The current Project Template will not be saved.  Are you sure that you want to close the Project Template Wizard?", "Confirm Close")).Return(true);
            viewMock.CloseWizard();
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Paper);
            Expect.Call(showerMock.PopupYesNoMessageBox("The current Project Template will not be saved.  Are you sure that you want to close the Project Template Wizard?", "Confirm Close")).Return(true);
            viewMock.CloseWizard();
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.PaperBack);
            Expect.Call(showerMock.PopupYesNoMessageBox("The current Project Template will not be saved.  Are you sure that you want to close the Project Template Wizard?", "Confirm Close")).Return(true);
            viewMock.CloseWizard();
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInks);
            Expect.Call(showerMock.PopupYesNoMessageBox("The current Project Template will not be saved.  Are you sure that you want to close the Project Template Wizard?", "Confirm Close")).Return(true);
            viewMock.CloseWizard();
            ReplayAndVerify(() =>
            {
                closeWizardEventRaiser.Raise();
                closeWizardEventRaiser.Raise();
                closeWizardEventRaiser.Raise();
                closeWizardEventRaiser.Raise();
                closeWizardEventRaiser.Raise();
                closeWizardEventRaiser.Raise();
            });
        }

        /// <summary>
        /// Answering no at the prompt leaves the wizard open, so CloseWizard is not expected.
        /// </summary>
        [Test]
        public void TestCloseWizardEventMiddleStepCancel()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.PaperBack);
            Expect.Call(showerMock.PopupYesNoMessageBox("The current Project Template will not be saved.  Are you sure that you want to close the Project Template Wizard?", "Confirm Close")).Return(false);
            ReplayAndVerify(() => closeWizardEventRaiser.Raise());
        }

        /// <summary>
        /// On Finish the wizard closes without a prompt.
        /// </summary>
        [Test]
        public void TestCloseWizardEventFinishedStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Finish);
            viewMock.CloseWizard();
            ReplayAndVerify(() => closeWizardEventRaiser.Raise());
        }

        /// <summary>
        /// Ink unit clicks are ignored outside the two ink steps. The clicked unit number is never
        /// passed on.
        /// </summary>
        [Test]
        public void TestSelectInkEventInvalidStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ProjectTemplate);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Press);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Paper);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.PaperBack);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ColorbarBack);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Finish);
            ReplayAndVerify(() =>
            {
                inkUnitSelectedEventRaiser.Raise(1);
                inkUnitSelectedEventRaiser.Raise(3);
                inkUnitSelectedEventRaiser.Raise(3);
                inkUnitSelectedEventRaiser.Raise(3);
                inkUnitSelectedEventRaiser.Raise(3);
                inkUnitSelectedEventRaiser.Raise(3);
                inkUnitSelectedEventRaiser.Raise(3);
            });
        }

        /// <summary>
        /// Clicking ink unit 3 on the front inks step shows that unit's stored ink. Its library,
        /// Lib 3, is index 2 in the library list, and Some Ink is index 2 among that library's
        /// inks, found by name after reading three names.
        /// </summary>
        [Test]
        public void TestSelectInkEvent()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInks);
            TargetNameAndLibraryPair projectInk = new TargetNameAndLibraryPair("Some Ink", "Lib 3");
            // The unit number from the event is used directly as the index into the project inks.
            Expect.Call(modelMock.GetProjectInk(3)).Return(projectInk);
            List<string> libraries = new List<string>();
            libraries.Add("Lib 1");
            libraries.Add("Lib 2");
            libraries.Add("Lib 3");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            viewMock.TargetLibraries = libraries;
            List<IColorContainer> inks = new List<IColorContainer>();
            inks.Add(colorContainerMock1);
            inks.Add(colorContainerMock2);
            inks.Add(colorContainerMock3);
            inks.Add(colorContainerMock4);
            Expect.Call(modelMock.GetTargetInksForLibrary("Lib 3")).Return(inks);
            viewMock.TargetInks = inks;
            viewMock.SelectedTargetLibraryIndex = 2;
            Expect.Call(colorContainerMock1.GetColorName()).Return("Wrong Ink");
            Expect.Call(colorContainerMock2.GetColorName()).Return("Wrong Ink");
            Expect.Call(colorContainerMock3.GetColorName()).Return("Some Ink");
            viewMock.SelectedTargetInkIndex = 2;
            ReplayAndVerify(() => inkUnitSelectedEventRaiser.Raise(3));
        }

        /// <summary>
        /// For a unit with no stored ink, GetProjectInk returns null and the library and ink lists
        /// are left as they are.
        /// </summary>
        [Test]
        public void TestSelectInkEventNoInkSelected()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInks);
            Expect.Call(modelMock.GetProjectInk(5)).Return(null);
            ReplayAndVerify(() => inkUnitSelectedEventRaiser.Raise(5));
        }

        /// <summary>
        /// The back side uses GetProjectInkBack. Red in Lib 1 gives library index 0 and ink index
        /// 1, found after two names.
        /// </summary>
        [Test]
        public void TestSelectInkBackEvent()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInksBack);
            TargetNameAndLibraryPair projectInk = new TargetNameAndLibraryPair("Red", "Lib 1");
            Expect.Call(modelMock.GetProjectInkBack(7)).Return(projectInk);
            List<string> libraries = new List<string>();
            libraries.Add("Lib 1");
            libraries.Add("Lib 2");
            libraries.Add("Lib 3");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            viewMock.TargetLibraries = libraries;
            List<IColorContainer> inks = new List<IColorContainer>();
            inks.Add(colorContainerMock1);
            inks.Add(colorContainerMock2);
            inks.Add(colorContainerMock3);
            inks.Add(colorContainerMock4);
            Expect.Call(modelMock.GetTargetInksForLibrary("Lib 1")).Return(inks);
            viewMock.TargetInks = inks;
            viewMock.SelectedTargetLibraryIndex = 0;
            Expect.Call(colorContainerMock1.GetColorName()).Return("Wrong Ink");
            Expect.Call(colorContainerMock2.GetColorName()).Return("Red");
            viewMock.SelectedTargetInkIndex = 1;
            ReplayAndVerify(() => inkUnitSelectedEventRaiser.Raise(7));
        }

        /// <summary>
        /// A null back ink likewise leaves the lists alone.
        /// </summary>
        [Test]
        public void TestSelectInkBackEventNoInkSelected()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInksBack);
            Expect.Call(modelMock.GetProjectInkBack(1)).Return(null);
            ReplayAndVerify(() => inkUnitSelectedEventRaiser.Raise(1));
        }

        /// <summary>
        /// Changing the ink library reloads the ink list for the named library without reading the
        /// current step, so the handler acts the same on any step.
        /// </summary>
        [Test]
        public void TestOnTargetInkLibrarySelectedEvent()
        {
            List<IColorContainer> inks = new List<IColorContainer>();
            inks.Add(colorContainerMock1);
            inks.Add(colorContainerMock2);
            inks.Add(colorContainerMock3);
            inks.Add(colorContainerMock4);
            Expect.Call(modelMock.GetTargetInksForLibrary("User Colors")).Return(inks);
            viewMock.TargetInks = inks;
            ReplayAndVerify(() => targetInkLibrarySelectedEventRaiser.Raise("User Colors"));
        }

        /// <summary>
        /// Runs the front-side pick recorded by the shared helper with the ink name Red 123.
        /// </summary>
        [Test]
        public void TestOnTargetInkSelectedEventSelectInks()
        {
            ExpectOnTargetInkSelectedEventSelectInks("Red 123");
            ReplayAndVerify(() => targetInkSelectedEventRaiser.Raise("Red 123"));
        }

        /// <summary>
        /// Same flow as the helper, but library index 2 gives Lib 3, inkwell 1 of 4 moves the
        /// selection to 2, and too few inkwells are filled, so Next is disabled.
        /// </summary>
        [Test]
        public void TestOnTargetInkSelectedEventSelectInksNotEnoughToEnableNextStep()
        {
            List<string> libraries = new List<string>();
            libraries.Add("Lib 1");
            libraries.Add("Lib 2");
            libraries.Add("Lib 3");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            Expect.Call(viewMock.SelectedTargetLibraryIndex).Return(2);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInks);
            Expect.Call(viewMock.SelectedInkwellIndex).Return(1);
            // Lib 3 here comes from library index 2.
            modelMock.SetProjectInk(1, true, "Blue 456", "Lib 3");
            Expect.Call(modelMock.GetInkColor(1, true)).Return(Color.Blue);
            viewMock.SetInkUnitColor(1, Color.Blue);
            Expect.Call(modelMock.NumberOfFrontInkwells).Return(4);
            viewMock.SelectedInkwellIndex = 2;
            TargetNameAndLibraryPair projectInk = new TargetNameAndLibraryPair("Some Name", "Lib 1");
            Expect.Call(modelMock.GetProjectInk(2)).Return(projectInk);
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            viewMock.TargetLibraries = libraries;
            List<IColorContainer> inks = new List<IColorContainer>();
            inks.Add(colorContainerMock1);
            inks.Add(colorContainerMock2);
            inks.Add(colorContainerMock3);
            inks.Add(colorContainerMock4);
            Expect.Call(modelMock.GetTargetInksForLibrary("Lib 1")).Return(inks);
            viewMock.TargetInks = inks;
            viewMock.SelectedTargetLibraryIndex = 0;
            Expect.Call(colorContainerMock1.GetColorName()).Return("Wrong Ink");
            Expect.Call(colorContainerMock2.GetColorName()).Return("Wrong Ink");
            Expect.Call(colorContainerMock3.GetColorName()).Return("Some Name");
            viewMock.SelectedTargetInkIndex = 2;
            Expect.Call(modelMock.AreEnoughInkUnitsFilled()).Return(false);
            viewMock.NextButtonEnabled = false;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.SelectInks);
            ReplayAndVerify(() => targetInkSelectedEventRaiser.Raise("Blue 456"));
        }

        /// <summary>
        /// Runs the back-side pick recorded by the shared helper.
        /// </summary>
        [Test]
        public void TestOnTargetInkSelectedEventSelectInksBack()
        {
            ExpectOnTargetInkSelectedBackSide("Red 123");
            ReplayAndVerify(() => targetInkSelectedEventRaiser.Raise("Red 123"));
        }

        /// <summary>
        /// Records a front-side ink pick. The ink is stored in the selected inkwell with the
        /// library at the view's selected library index, and that inkwell's swatch is recoloured.
        /// The selection then moves to the next inkwell, whose stored ink sets the library and ink
        /// lists. The library list is fetched twice: once to name the chosen library and once to
        /// refill the view for the next inkwell.
        /// </summary>
        private void ExpectOnTargetInkSelectedEventSelectInks(string selectedInk)
        {
            List<string> libraries = new List<string>();
            libraries.Add("Lib 1");
            libraries.Add("Lib 2");
            libraries.Add("Lib 3");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            // Library index 1 names Lib 2, which is stored together with the picked ink.
            Expect.Call(viewMock.SelectedTargetLibraryIndex).Return(1);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInks);
            // Inkwell 4 receives the ink. The value true marks the front side in both
            // SetProjectInk and GetInkColor.
            Expect.Call(viewMock.SelectedInkwellIndex).Return(4);
            modelMock.SetProjectInk(4, true, selectedInk, "Lib 2");
            Expect.Call(modelMock.GetInkColor(4, true)).Return(Color.Red);
            viewMock.SetInkUnitColor(4, Color.Red);
            // The next inkwell is the selected one plus 1, wrapping to 0 once that reaches the
            // inkwell count. Here 4 + 1 = 5 is not below 4, so the selection returns to 0. The
            // other tests fit the same rule: 1 of 4 goes to 2, and 4 of 5 goes to 0.
            Expect.Call(modelMock.NumberOfFrontInkwells).Return(4);
            viewMock.SelectedInkwellIndex = 0;
            // Inkwell 0 already holds Some Name from Lib 1. The lists therefore switch to Lib 1 at
            // index 0, and the ink list selects index 2, where that name is found.
            TargetNameAndLibraryPair projectInk = new TargetNameAndLibraryPair("Some Name", "Lib 1");
            Expect.Call(modelMock.GetProjectInk(0)).Return(projectInk);
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            viewMock.TargetLibraries = libraries;
            List<IColorContainer> inks = new List<IColorContainer>();
            inks.Add(colorContainerMock1);
            inks.Add(colorContainerMock2);
            inks.Add(colorContainerMock3);
            inks.Add(colorContainerMock4);
            Expect.Call(modelMock.GetTargetInksForLibrary("Lib 1")).Return(inks);
            viewMock.TargetInks = inks;
            viewMock.SelectedTargetLibraryIndex = 0;
            Expect.Call(colorContainerMock1.GetColorName()).Return("Wrong Ink");
            Expect.Call(colorContainerMock2.GetColorName()).Return("Wrong Ink");
            Expect.Call(colorContainerMock3.GetColorName()).Return("Some Name");
            viewMock.SelectedTargetInkIndex = 2;
            // Next follows whether enough front inkwells are filled overall, not only the one just
            // set.
            Expect.Call(modelMock.AreEnoughInkUnitsFilled()).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.SelectInks);
        }

        /// <summary>
        /// Back-side version of the pick. The value false is passed as the side, the inkwell count
        /// comes from NumberOfBackInkwells, and the next inkwell's ink comes from
        /// GetProjectInkBack. Inkwell 4 of 6 moves to 5 without wrapping.
        /// </summary>
        private void ExpectOnTargetInkSelectedBackSide(string inkName)
        {
            List<string> libraries = new List<string>();
            libraries.Add("Lib 1");
            libraries.Add("Lib 2");
            libraries.Add("Lib 3");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            Expect.Call(viewMock.SelectedTargetLibraryIndex).Return(1);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInksBack);
            Expect.Call(viewMock.SelectedInkwellIndex).Return(4);
            modelMock.SetProjectInk(4, false, inkName, "Lib 2");
            Expect.Call(modelMock.GetInkColor(4, false)).Return(Color.Red);
            viewMock.SetInkUnitColor(4, Color.Red);
            Expect.Call(modelMock.NumberOfBackInkwells).Return(6);
            viewMock.SelectedInkwellIndex = 5;
            TargetNameAndLibraryPair projectInk = new TargetNameAndLibraryPair("Some Name", "Lib 1");
            Expect.Call(modelMock.GetProjectInkBack(5)).Return(projectInk);
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            viewMock.TargetLibraries = libraries;
            List<IColorContainer> inks = new List<IColorContainer>();
            inks.Add(colorContainerMock1);
            inks.Add(colorContainerMock2);
            inks.Add(colorContainerMock3);
            inks.Add(colorContainerMock4);
            Expect.Call(modelMock.GetTargetInksForLibrary("Lib 1")).Return(inks);
            viewMock.TargetInks = inks;
            viewMock.SelectedTargetLibraryIndex = 0;
            Expect.Call(colorContainerMock1.GetColorName()).Return("Wrong Ink");
            Expect.Call(colorContainerMock2.GetColorName()).Return("Wrong Ink");
            Expect.Call(colorContainerMock3.GetColorName()).Return("Some Name");
            viewMock.SelectedTargetInkIndex = 2;
            // The back side has its own fill check for enabling Next.
            Expect.Call(modelMock.AreEnoughInkUnitsFilledBack()).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.SelectInksBack);
        }

        /// <summary>
        /// Back-side pick where library index 2 gives Lib 3, inkwell 1 of 4 moves to 2, and too few
        /// back inkwells are filled to enable Next.
        /// </summary>
        [Test]
        public void TestOnTargetInkSelectedEventSelectInksBackNotEnoughToEnableNextStep()
        {
            List<string> libraries = new List<string>();
            libraries.Add("Lib 1");
            libraries.Add("Lib 2");
            libraries.Add("Lib 3");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            Expect.Call(viewMock.SelectedTargetLibraryIndex).Return(2);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInksBack);
            Expect.Call(viewMock.SelectedInkwellIndex).Return(1);
            modelMock.SetProjectInk(1, false, "Blue 456", "Lib 3");
            Expect.Call(modelMock.GetInkColor(1, false)).Return(Color.Blue);
            viewMock.SetInkUnitColor(1, Color.Blue);
            Expect.Call(modelMock.NumberOfBackInkwells).Return(4);
            viewMock.SelectedInkwellIndex = 2;
            TargetNameAndLibraryPair projectInk = new TargetNameAndLibraryPair("Some Name", "Lib 1");
            Expect.Call(modelMock.GetProjectInkBack(2)).Return(projectInk);
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            viewMock.TargetLibraries = libraries;
            List<IColorContainer> inks = new List<IColorContainer>();
            inks.Add(colorContainerMock1);
            inks.Add(colorContainerMock2);
            inks.Add(colorContainerMock3);
            inks.Add(colorContainerMock4);
            Expect.Call(modelMock.GetTargetInksForLibrary("Lib 1")).Return(inks);
            viewMock.TargetInks = inks;
            viewMock.SelectedTargetLibraryIndex = 0;
            Expect.Call(colorContainerMock1.GetColorName()).Return("Wrong Ink");
            Expect.Call(colorContainerMock2.GetColorName()).Return("Wrong Ink");
            Expect.Call(colorContainerMock3.GetColorName()).Return("Some Name");
            viewMock.SelectedTargetInkIndex = 2;
            Expect.Call(modelMock.AreEnoughInkUnitsFilledBack()).Return(false);
            viewMock.NextButtonEnabled = false;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.SelectInksBack);
            ReplayAndVerify(() => targetInkSelectedEventRaiser.Raise("Blue 456"));
        }

        /// <summary>
        /// Creating an ink passes the view and the selected library index, 2, to CreateInk. The
        /// result is stored in the selected inkwell 4, recoloured, and the selection moves to
        /// inkwell 0 as after a pick. Inkwell 0 is empty, so the library list is not reassigned,
        /// and the ink list is refilled for the library at index 2, Lib 3.
        /// </summary>
        [Test]
        public void TestCreateInk()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInks);
            Expect.Call(viewMock.SelectedTargetLibraryIndex).Return(2);
            TargetNameAndLibraryPair createdInk = new TargetNameAndLibraryPair("My Ink", "My Library");
            // CreateInk receives the view and the library index read just before.
            Expect.Call(modelMock.CreateInk(viewMock, 2)).Return(createdInk);
            Expect.Call(viewMock.SelectedInkwellIndex).Return(4);
            modelMock.SetProjectInk(4, true, "My Ink", "My Library");
            Expect.Call(modelMock.GetInkColor(4, true)).Return(Color.Orchid);
            viewMock.SetInkUnitColor(4, Color.Orchid);
            Expect.Call(modelMock.NumberOfFrontInkwells).Return(4);
            viewMock.SelectedInkwellIndex = 0;
            Expect.Call(modelMock.GetProjectInk(0)).Return(null);
            List<string> libraries = new List<string>();
            libraries.Add("Lib 1");
            libraries.Add("Lib 2");
            libraries.Add("Lib 3");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            List<IColorContainer> inks = new List<IColorContainer>();
            // Lib 3 comes from the library index 2 read before CreateInk. It is not read from the
            // view a second time.
            Expect.Call(modelMock.GetTargetInksForLibrary("Lib 3")).Return(inks);
            viewMock.TargetInks = inks;
            Expect.Call(modelMock.AreEnoughInkUnitsFilled()).Return(false);
            viewMock.NextButtonEnabled = false;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.SelectInks);
            ReplayAndVerify(() => createInkEventRaiser.Raise());
        }

        /// <summary>
        /// A null from CreateInk ends the handler at once. Unlike the other create handlers, it
        /// does not even refresh the breadcrumbs.
        /// </summary>
        [Test]
        public void TestCreateInkNothingCreated()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInks);
            Expect.Call(viewMock.SelectedTargetLibraryIndex).Return(2);
            Expect.Call(modelMock.CreateInk(viewMock, 2)).Return(null);
            ReplayAndVerify(() => createInkEventRaiser.Raise());
        }

        /// <summary>
        /// Back-side creation: the ink is stored with false as the side, inkwell 1 of 4 moves to 2,
        /// and the empty inkwell 2 refills the ink list for Lib 3.
        /// </summary>
        [Test]
        public void TestCreateInkBack()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInksBack);
            Expect.Call(viewMock.SelectedTargetLibraryIndex).Return(2);
            TargetNameAndLibraryPair createdInk = new TargetNameAndLibraryPair("My Ink", "My Library");
            Expect.Call(modelMock.CreateInk(viewMock, 2)).Return(createdInk);
            Expect.Call(viewMock.SelectedInkwellIndex).Return(1);
            modelMock.SetProjectInk(1, false, "My Ink", "My Library");
            Expect.Call(modelMock.GetInkColor(1, false)).Return(Color.Orange);
            viewMock.SetInkUnitColor(1, Color.Orange);
            Expect.Call(modelMock.NumberOfBackInkwells).Return(4);
            viewMock.SelectedInkwellIndex = 2;
            Expect.Call(modelMock.GetProjectInkBack(2)).Return(null);
            List<string> libraries = new List<string>();
            libraries.Add("Lib 1");
            libraries.Add("Lib 2");
            libraries.Add("Lib 3");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            List<IColorContainer> inks = new List<IColorContainer>();
            Expect.Call(modelMock.GetTargetInksForLibrary("Lib 3")).Return(inks);
            viewMock.TargetInks = inks;
            Expect.Call(modelMock.AreEnoughInkUnitsFilledBack()).Return(false);
            viewMock.NextButtonEnabled = false;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.SelectInksBack);
            ReplayAndVerify(() => createInkEventRaiser.Raise());
        }

        /// <summary>
        /// A null from CreateInk on the back side also ends the handler immediately.
        /// </summary>
        [Test]
        public void TestCreateInkBackNothingCreated()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInksBack);
            Expect.Call(viewMock.SelectedTargetLibraryIndex).Return(2);
            Expect.Call(modelMock.CreateInk(viewMock, 2)).Return(null);
            ReplayAndVerify(() => createInkEventRaiser.Raise());
        }

        /// <summary>
        /// Emptying an ink writes an empty name and library into the selected inkwell and recolours
        /// it with Color.Empty. The selection then moves on as after a pick, from inkwell 2 of 4 to
        /// 3. Inkwell 3 is empty, so the view's library index, 1, names Lib 2 for the ink list.
        /// </summary>
        [Test]
        public void TestOnEmptyInkEvent()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInks);
            Expect.Call(viewMock.SelectedInkwellIndex).Return(2);
            // Emptying is done through SetProjectInk with both name and library empty; there is no
            // separate clear call.
            modelMock.SetProjectInk(2, true, string.Empty, string.Empty);
            Expect.Call(modelMock.GetInkColor(2, true)).Return(Color.Empty);
            viewMock.SetInkUnitColor(2, Color.Empty);
            Expect.Call(modelMock.NumberOfFrontInkwells).Return(4);
            viewMock.SelectedInkwellIndex = 3;
            Expect.Call(modelMock.GetProjectInk(3)).Return(null);
            // The view's library index is read only after the next inkwell turns out to be empty.
            // It names the library whose inks fill the list.
            Expect.Call(viewMock.SelectedTargetLibraryIndex).Return(1);
            List<string> libraries = new List<string>();
            libraries.Add("Lib 1");
            libraries.Add("Lib 2");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            List<IColorContainer> inks = new List<IColorContainer>();
            Expect.Call(modelMock.GetTargetInksForLibrary("Lib 2")).Return(inks);
            viewMock.TargetInks = inks;
            Expect.Call(modelMock.AreEnoughInkUnitsFilled()).Return(false);
            viewMock.NextButtonEnabled = false;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.SelectInks);
            ReplayAndVerify(() => emptyInkEventRaiser.Raise());
        }

        /// <summary>
        /// Inkwell 4 of 5 wraps to 0, which holds Some Ink from Lib 2. The lists switch to Lib 2 at
        /// index 1 with ink index 2, and enough inkwells remain filled to enable Next.
        /// </summary>
        [Test]
        public void TestOnEmptyInkEventStillEnoughInks()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInks);
            Expect.Call(viewMock.SelectedInkwellIndex).Return(4);
            modelMock.SetProjectInk(4, true, string.Empty, string.Empty);
            Expect.Call(modelMock.GetInkColor(4, true)).Return(Color.Empty);
            viewMock.SetInkUnitColor(4, Color.Empty);
            Expect.Call(modelMock.NumberOfFrontInkwells).Return(5);
            viewMock.SelectedInkwellIndex = 0;
            Expect.Call(modelMock.GetProjectInk(0)).Return(new TargetNameAndLibraryPair("Some Ink", "Lib 2"));
            List<string> libraries = new List<string>();
            libraries.Add("Lib 1");
            libraries.Add("Lib 2");
            libraries.Add("Lib 3");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            viewMock.TargetLibraries = libraries;
            List<IColorContainer> inks = new List<IColorContainer>();
            inks.Add(colorContainerMock1);
            inks.Add(colorContainerMock2);
            inks.Add(colorContainerMock3);
            inks.Add(colorContainerMock4);
            Expect.Call(modelMock.GetTargetInksForLibrary("Lib 2")).Return(inks);
            viewMock.TargetInks = inks;
            viewMock.SelectedTargetLibraryIndex = 1;
            Expect.Call(colorContainerMock1.GetColorName()).Return("Wrong Ink");
            Expect.Call(colorContainerMock2.GetColorName()).Return("Wrong Ink");
            Expect.Call(colorContainerMock3.GetColorName()).Return("Some Ink");
            viewMock.SelectedTargetInkIndex = 2;
            Expect.Call(modelMock.AreEnoughInkUnitsFilled()).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.SelectInks);
            ReplayAndVerify(() => emptyInkEventRaiser.Raise());
        }

        /// <summary>
        /// On the back side, inkwell 2 of 4 moves to the empty inkwell 3. Library index 0 of a
        /// one-entry list gives Lib 1.
        /// </summary>
        [Test]
        public void TestOnEmptyInkEventBackSide()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInksBack);
            Expect.Call(viewMock.SelectedInkwellIndex).Return(2);
            modelMock.SetProjectInk(2, false, string.Empty, string.Empty);
            Expect.Call(modelMock.GetInkColor(2, false)).Return(Color.Empty);
            viewMock.SetInkUnitColor(2, Color.Empty);
            Expect.Call(modelMock.NumberOfBackInkwells).Return(4);
            viewMock.SelectedInkwellIndex = 3;
            Expect.Call(modelMock.GetProjectInkBack(3)).Return(null);
            Expect.Call(viewMock.SelectedTargetLibraryIndex).Return(0);
            List<string> libraries = new List<string>();
            libraries.Add("Lib 1");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            List<IColorContainer> inks = new List<IColorContainer>();
            Expect.Call(modelMock.GetTargetInksForLibrary("Lib 1")).Return(inks);
            viewMock.TargetInks = inks;
            Expect.Call(modelMock.AreEnoughInkUnitsFilledBack()).Return(false);
            viewMock.NextButtonEnabled = false;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.SelectInksBack);
            ReplayAndVerify(() => emptyInkEventRaiser.Raise());
        }

        /// <summary>
        /// On the back side, inkwell 4 of 5 wraps to 0. It holds Some Ink from Lib 2, which sets
        /// library index 1 and ink index 2.
        /// </summary>
        [Test]
        public void TestOnEmptyInkEventBackSideStillEnoughInks()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInksBack);
            Expect.Call(viewMock.SelectedInkwellIndex).Return(4);
            modelMock.SetProjectInk(4, false, string.Empty, string.Empty);
            Expect.Call(modelMock.GetInkColor(4, false)).Return(Color.Empty);
            viewMock.SetInkUnitColor(4, Color.Empty);
            Expect.Call(modelMock.NumberOfBackInkwells).Return(5);
            viewMock.SelectedInkwellIndex = 0;
            Expect.Call(modelMock.GetProjectInkBack(0)).Return(new TargetNameAndLibraryPair("Some Ink", "Lib 2"));
            List<string> libraries = new List<string>();
            libraries.Add("Lib 1");
            libraries.Add("Lib 2");
            libraries.Add("Lib 3");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            viewMock.TargetLibraries = libraries;
            List<IColorContainer> inks = new List<IColorContainer>();
            inks.Add(colorContainerMock1);
            inks.Add(colorContainerMock2);
            inks.Add(colorContainerMock3);
            inks.Add(colorContainerMock4);
            Expect.Call(modelMock.GetTargetInksForLibrary("Lib 2")).Return(inks);
            viewMock.TargetInks = inks;
            viewMock.SelectedTargetLibraryIndex = 1;
            Expect.Call(colorContainerMock1.GetColorName()).Return("Wrong Ink");
            Expect.Call(colorContainerMock2.GetColorName()).Return("Wrong Ink");
            Expect.Call(colorContainerMock3.GetColorName()).Return("Some Ink");
            viewMock.SelectedTargetInkIndex = 2;
            Expect.Call(modelMock.AreEnoughInkUnitsFilledBack()).Return(true);
            viewMock.NextButtonEnabled = true;
            ExpectUpdateBreadCrumbs(EEditorWizardStep.SelectInksBack);
            ReplayAndVerify(() => emptyInkEventRaiser.Raise());
        }

        /// <summary>
        /// Help opens for whatever step the model reports at each request, together with the view.
        /// The three raises use Paper, PaperBack and Colorbar in turn.
        /// </summary>
        [Test]
        public void TestHelpEvent()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Paper);
            helpLauncherMock.LaunchHelp(EEditorWizardStep.Paper, viewMock);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.PaperBack);
            helpLauncherMock.LaunchHelp(EEditorWizardStep.PaperBack, viewMock);
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            helpLauncherMock.LaunchHelp(EEditorWizardStep.Colorbar, viewMock);
            ReplayAndVerify(() =>
            {
                helpEventRaiser.Raise();
                helpEventRaiser.Raise();
                helpEventRaiser.Raise();
            });
        }

        /// <summary>
        /// Each click flips the model's launch-on-startup flag, then copies the new value into the
        /// checkbox. The first raise reads false, writes true and reads true again for the view;
        /// the second goes from true back to false.
        /// </summary>
        [Test]
        public void TestLaunchWizardOnStartupEvent()
        {
            Expect.Call(modelMock.LaunchWizardOnStartup).Return(false);
            modelMock.LaunchWizardOnStartup = true;
            Expect.Call(modelMock.LaunchWizardOnStartup).Return(true);
            viewMock.LaunchOnStartupSelected = true;
            Expect.Call(modelMock.LaunchWizardOnStartup).Return(true);
            modelMock.LaunchWizardOnStartup = false;
            Expect.Call(modelMock.LaunchWizardOnStartup).Return(false);
            viewMock.LaunchOnStartupSelected = false;
            ReplayAndVerify(() =>
            {
                launchOnStartupEventRaiser.Raise();
                launchOnStartupEventRaiser.Raise();
            });
        }

        /// <summary>
        /// Records the constructor's work: the exit-on-close flag is cleared, the first view is
        /// built, and the presenter subscribes to the view events. The subscriptions also capture
        /// the raisers that the tests fire.
        /// </summary>
        private void ExpectConstructor()
        {
            // The presenter starts with the application staying open when the wizard closes. A
            // confirmed quit sets this flag to true.
            modelMock.ExitApplicationOnExit = false;
            ExpectInitView();
            ExpectAttachViewListeners();
        }

        /// <summary>
        /// Records the start or restart of the wizard: the model is initialised, the name box is
        /// filled from the model, and the ProjectTemplate step is drawn. The model's template name
        /// is asked for twice, once for the box and once to find a template to select. It is empty
        /// here, matches no template, and so no SelectedProjectTemplateIndex is expected.
        /// </summary>
        private void ExpectInitView()
        {
            modelMock.InitWizard();
            Expect.Call(modelMock.GetProjectTemplateName()).Return(string.Empty);
            viewMock.ProjectTemplateName = string.Empty;
            // The step is read from the model after InitWizard, so the first view matches the
            // model's starting step.
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ProjectTemplate);
            Expect.Call(modelMock.GetTitleFor(EEditorWizardStep.ProjectTemplate)).Return("Some Title");
            viewMock.Title = "Some Title";
            Expect.Call(modelMock.GetInstructionsFor(EEditorWizardStep.ProjectTemplate)).Return("Some Instructions");
            viewMock.Instructions = "Some Instructions";
            ExpectUpdateBreadCrumbs(EEditorWizardStep.ProjectTemplate);
            ExpectUpdateEnableLaunchOnStartup(EEditorWizardStep.ProjectTemplate);
            Expect.Call(modelMock.GetActionTextFor(EEditorWizardStep.ProjectTemplate)).Return("Create...");
            viewMock.ActionText = "Create...";
            List<string> templates = new List<string>();
            templates.Add("Default Template");
            templates.Add("Template 1");
            templates.Add("Template 2");
            Expect.Call(modelMock.GetProjectTemplateList()).Return(templates);
            viewMock.ProjectTemplateOptions = templates;
            Expect.Call(modelMock.GetProjectTemplateName()).Return(string.Empty);
            viewMock.PreviousButtonVisible = false;
            viewMock.GoToNextStepButtonVisible = true;
            // No name is available yet, so Next starts disabled.
            Expect.Call(modelMock.IsProjectTemplateNameAvailable()).Return(false);
            viewMock.NextButtonEnabled = false;
            viewMock.ProjectTemplateOptionsModeVisible = true;
            viewMock.SelectOrCreateModeVisible = false;
            viewMock.MultiOptionsModeVisible = false;
            viewMock.SelectInksModeVisible = false;
            viewMock.WizardCompletedModeVisible = false;
            // The secondary action is hidden on this step. The colorbar steps are where it is
            // shown.
            viewMock.SecondaryActionVisible = false;
        }

        /// <summary>
        /// Records the breadcrumb refresh. Each crumb's enabled state comes from one model query
        /// about whether that part of the project is complete, and the selected crumb comes from
        /// the step. Front and back steps share one crumb, so Paper and PaperBack both select the
        /// paper crumb, and Finish selects none. The fixed answers here only need to match what the
        /// presenter copies to the view.
        /// </summary>
        private void ExpectUpdateBreadCrumbs(EEditorWizardStep currentStep)
        {
            Expect.Call(modelMock.IsProjectTemplateNameAvailable()).Return(true);
            viewMock.ProjectTemplateBreadCrumbEnabled = true;
            Expect.Call(modelMock.IsPressSelected()).Return(true);
            viewMock.PressBreadCrumbEnabled = true;
            Expect.Call(modelMock.IsPaperSelectionComplete()).Return(false);
            viewMock.PaperBreadCrumbEnabled = false;
            Expect.Call(modelMock.AreInksSelected()).Return(false);
            viewMock.SelectInksBreadCrumbEnabled = false;
            Expect.Call(modelMock.IsColorbarSelectionComplete()).Return(true);
            viewMock.ColorbarBreadCrumbEnabled = true;
            viewMock.ProjectTemplateBreadCrumbSelected = currentStep == EEditorWizardStep.ProjectTemplate;
            viewMock.PressBreadCrumbSelected = currentStep == EEditorWizardStep.Press;
            // Paper and PaperBack map to one crumb; the inks and colorbar crumbs below pair their
            // front and back steps in the same way.
            viewMock.PaperBreadCrumbSelected = currentStep == EEditorWizardStep.Paper || currentStep == EEditorWizardStep.PaperBack;
            viewMock.SelectInksBreadCrumbSelected = currentStep == EEditorWizardStep.SelectInks || currentStep == EEditorWizardStep.SelectInksBack;
            viewMock.ColorBarBreadCrumbSelected = currentStep == EEditorWizardStep.Colorbar || currentStep == EEditorWizardStep.ColorbarBack;
        }

        /// <summary>
        /// The launch-on-startup checkbox is shown and synced to the model flag only on the
        /// ProjectTemplate step. Other steps hide it without reading the flag.
        /// </summary>
        private void ExpectUpdateEnableLaunchOnStartup(EEditorWizardStep currentStep)
        {
            if (currentStep == EEditorWizardStep.ProjectTemplate)
            {
                Expect.Call(modelMock.LaunchWizardOnStartup).Return(true);
                viewMock.LaunchOnStartupSelected = true;
                viewMock.LaunchOnStartupVisible = true;
                return;
            }

            viewMock.LaunchOnStartupVisible = false;
        }

        /// <summary>
        /// Records the presenter's subscription to each view event. Adding null stands for the
        /// presenter's handler, IgnoreArguments lets any handler match, and GetEventRaiser returns
        /// an object that invokes the attached handler. This lets tests fire view events without a
        /// real form.
        /// </summary>
        private void ExpectAttachViewListeners()
        {
            viewMock.CloseWizardEvent += null;
            closeWizardEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.PreviousClickedEvent += null;
            previousClickedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.ProjectTemplateNameChangedEvent += null;
            projectTemplateNameChangedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.ActionClickedEvent += null;
            actionClickedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.SecondaryActionClickedEvent += null;
            secondardyActionClickedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.OptionSelectedEvent += null;
            optionSelectedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.InkUnitSelectedEvent += null;
            inkUnitSelectedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.GoToNextStepClickedEvent += null;
            goToNextStepEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.RestartWizardClickedEvent += null;
            restartWizardClickedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.QuitEditorsClickedEvent += null;
            quitEditorsClickedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.TopOptionsSelectedEvent += null;
            topOptionsSelectedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.BottomOptionsSelectedEvent += null;
            bottomOptionsSelectedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.ProjectTemplateSelectedEvent += null;
            projectTemplateSelectedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.TargetInkLibrarySelectedEvent += null;
            targetInkLibrarySelectedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.TargetInkSelectedEvent += null;
            targetInkSelectedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.CreateInk += null;
            createInkEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.EmptyInk += null;
            emptyInkEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.HelpEvent += null;
            helpEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
            viewMock.LaunchOnStartupEvent += null;
            launchOnStartupEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();
        }

        /// <summary>
        /// Records the drawing of the press step: title, instructions, breadcrumbs, hidden startup
        /// checkbox, action text and the press list. With an empty project press name, no option is
        /// selected. isNextEnabled is both what IsPressSelected answers and what Next must show, so
        /// callers choose the case.
        /// </summary>
        private void ExpectUpdateViewForPressStep(bool isNextEnabled)
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Press);
            Expect.Call(modelMock.GetTitleFor(EEditorWizardStep.Press)).Return("Some Title");
            viewMock.Title = "Some Title";
            Expect.Call(modelMock.GetInstructionsFor(EEditorWizardStep.Press)).Return("Some Instructions");
            viewMock.Instructions = "Some Instructions";
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Press);
            ExpectUpdateEnableLaunchOnStartup(EEditorWizardStep.Press);
            Expect.Call(modelMock.GetActionTextFor(EEditorWizardStep.Press)).Return("Create...");
            viewMock.ActionText = "Create...";
            List<string> presses = new List<string>();
            presses.Add("Press 1");
            presses.Add("Press 2");
            Expect.Call(modelMock.GetPressList()).Return(presses);
            // With an empty project press name there is nothing to match in the list, so no
            // SelectedOptionIndex is recorded.
            Expect.Call(modelMock.ProjectPressName).Return(string.Empty);
            viewMock.Options = presses;
            viewMock.PreviousButtonVisible = true;
            viewMock.GoToNextStepButtonVisible = true;
            Expect.Call(modelMock.IsPressSelected()).Return(isNextEnabled);
            viewMock.NextButtonEnabled = isNextEnabled;
            viewMock.ProjectTemplateOptionsModeVisible = false;
            viewMock.SelectOrCreateModeVisible = true;
            viewMock.MultiOptionsModeVisible = false;
            viewMock.SelectInksModeVisible = false;
            viewMock.WizardCompletedModeVisible = false;
            viewMock.SecondaryActionVisible = false;
        }

        /// <summary>
        /// Records the drawing of the front colorbar step. Unlike the press step, it shows the
        /// secondary action with text from the model. The empty project colorbar leaves the list
        /// unselected and Next disabled.
        /// </summary>
        private void ExpectUpdateViewForColorbarStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Colorbar);
            Expect.Call(modelMock.GetTitleFor(EEditorWizardStep.Colorbar)).Return("Some Title");
            viewMock.Title = "Some Title";
            Expect.Call(modelMock.GetInstructionsFor(EEditorWizardStep.Colorbar)).Return("Some Instructions");
            viewMock.Instructions = "Some Instructions";
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Colorbar);
            ExpectUpdateEnableLaunchOnStartup(EEditorWizardStep.Colorbar);
            Expect.Call(modelMock.GetActionTextFor(EEditorWizardStep.Colorbar)).Return("Create...");
            viewMock.ActionText = "Create...";
            List<string> colorbars = new List<string>();
            colorbars.Add("Color bar 1");
            colorbars.Add("Color bar 2");
            Expect.Call(modelMock.GetColorbarList()).Return(colorbars);
            Expect.Call(modelMock.ProjectColorbar).Return(string.Empty);
            viewMock.Options = colorbars;
            viewMock.PreviousButtonVisible = true;
            viewMock.GoToNextStepButtonVisible = true;
            Expect.Call(modelMock.IsColorbarSelected(true)).Return(false);
            viewMock.NextButtonEnabled = false;
            viewMock.ProjectTemplateOptionsModeVisible = false;
            viewMock.SelectOrCreateModeVisible = true;
            viewMock.MultiOptionsModeVisible = false;
            viewMock.SelectInksModeVisible = false;
            viewMock.WizardCompletedModeVisible = false;
            viewMock.SecondaryActionVisible = true;
            // The secondary button's text is asked for per step, just like the main action text.
            Expect.Call(modelMock.GetSecondaryActionTextFor(EEditorWizardStep.Colorbar)).Return("Import...");
            viewMock.SecondaryActionText = "Import...";
        }

        /// <summary>
        /// Records the drawing of the back colorbar step. It reads ProjectColorbarBack and
        /// IsColorbarSelected(false), and also shows the secondary action.
        /// </summary>
        private void ExpectUpdateViewForColorbarBackStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.ColorbarBack);
            Expect.Call(modelMock.GetTitleFor(EEditorWizardStep.ColorbarBack)).Return("Some Title");
            viewMock.Title = "Some Title";
            Expect.Call(modelMock.GetInstructionsFor(EEditorWizardStep.ColorbarBack)).Return("Some Instructions");
            viewMock.Instructions = "Some Instructions";
            ExpectUpdateBreadCrumbs(EEditorWizardStep.ColorbarBack);
            ExpectUpdateEnableLaunchOnStartup(EEditorWizardStep.ColorbarBack);
            Expect.Call(modelMock.GetActionTextFor(EEditorWizardStep.ColorbarBack)).Return("Create...");
            viewMock.ActionText = "Create...";
            List<string> colorbars = new List<string>();
            colorbars.Add("Color bar 1");
            colorbars.Add("Color bar 2");
            Expect.Call(modelMock.GetColorbarList()).Return(colorbars);
            Expect.Call(modelMock.ProjectColorbarBack).Return(string.Empty);
            viewMock.Options = colorbars;
            viewMock.PreviousButtonVisible = true;
            viewMock.GoToNextStepButtonVisible = true;
            Expect.Call(modelMock.IsColorbarSelected(false)).Return(false);
            viewMock.NextButtonEnabled = false;
            viewMock.ProjectTemplateOptionsModeVisible = false;
            viewMock.SelectOrCreateModeVisible = true;
            viewMock.MultiOptionsModeVisible = false;
            viewMock.SelectInksModeVisible = false;
            viewMock.WizardCompletedModeVisible = false;
            viewMock.SecondaryActionVisible = true;
            Expect.Call(modelMock.GetSecondaryActionTextFor(EEditorWizardStep.ColorbarBack)).Return("Import...");
            viewMock.SecondaryActionText = "Import...";
        }

        /// <summary>
        /// Records the finished view: no action text, no list, both navigation buttons hidden and
        /// only the completed panel visible. SecondaryActionVisible is not set here, so the
        /// presenter must not touch it on Finish.
        /// </summary>
        private void ExpectUpdateViewForFinishedStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Finish);
            Expect.Call(modelMock.GetTitleFor(EEditorWizardStep.Finish)).Return("Some Title");
            viewMock.Title = "Some Title";
            Expect.Call(modelMock.GetInstructionsFor(EEditorWizardStep.Finish)).Return("Some Instructions");
            viewMock.Instructions = "Some Instructions";
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Finish);
            ExpectUpdateEnableLaunchOnStartup(EEditorWizardStep.Finish);
            viewMock.PreviousButtonVisible = false;
            viewMock.GoToNextStepButtonVisible = false;
            viewMock.ProjectTemplateOptionsModeVisible = false;
            viewMock.SelectOrCreateModeVisible = false;
            viewMock.MultiOptionsModeVisible = false;
            viewMock.SelectInksModeVisible = false;
            viewMock.WizardCompletedModeVisible = true;
        }

        /// <summary>
        /// Records the drawing of the front paper step with no project paper. The top list selects
        /// index 0 and the bottom list gets the papers of Library 1, the first library. With no
        /// paper to look for, no bottom index is set and no color name is read. isPaperSelected is
        /// both the IsPaperSelected(true) answer and the state of Next.
        /// </summary>
        private void ExpectUpdateViewForPaperStep(bool isPaperSelected)
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.Paper);
            Expect.Call(modelMock.GetTitleFor(EEditorWizardStep.Paper)).Return("Some Title");
            viewMock.Title = "Some Title";
            Expect.Call(modelMock.GetInstructionsFor(EEditorWizardStep.Paper)).Return("Some Instructions");
            viewMock.Instructions = "Some Instructions";
            ExpectUpdateBreadCrumbs(EEditorWizardStep.Paper);
            ExpectUpdateEnableLaunchOnStartup(EEditorWizardStep.Paper);
            Expect.Call(modelMock.GetActionTextFor(EEditorWizardStep.Paper)).Return("The Action");
            viewMock.ActionText = "The Action";
            List<string> libraries = new List<string>();
            libraries.Add("Library 1");
            libraries.Add("Library 2");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            // When the project paper is null, the presenter falls back to the first library.
            Expect.Call(modelMock.ProjectPaper).Return(null);
            viewMock.MultiOptionsTop = libraries;
            viewMock.SelectedMultiOptionsTopIndex = 0;
            List<IColorContainer> papers = new List<IColorContainer>();
            papers.Add(colorContainerMock1);
            Expect.Call(modelMock.GetAvailablePapersForLibrary("Library 1")).Return(papers);
            viewMock.MultiOptionsBottom = papers;
            viewMock.PreviousButtonVisible = true;
            viewMock.GoToNextStepButtonVisible = true;
            Expect.Call(modelMock.IsPaperSelected(true)).Return(isPaperSelected);
            viewMock.NextButtonEnabled = isPaperSelected;
            viewMock.ProjectTemplateOptionsModeVisible = false;
            viewMock.SelectOrCreateModeVisible = false;
            viewMock.MultiOptionsModeVisible = true;
            viewMock.SelectInksModeVisible = false;
            // No SecondaryActionVisible expectation is recorded, so the paper steps leave that
            // button's visibility as it was.
            viewMock.WizardCompletedModeVisible = false;
        }

        /// <summary>
        /// Records the drawing of the back paper step with no back paper. It reads
        /// ProjectPaperBack, falls back to Library 1 at index 0, and decides Next with
        /// IsPaperSelected(false).
        /// </summary>
        private void ExpectUpdateViewForPaperBackStep(bool isPaperBackAvailable)
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.PaperBack);
            Expect.Call(modelMock.GetTitleFor(EEditorWizardStep.PaperBack)).Return("Some Title");
            viewMock.Title = "Some Title";
            Expect.Call(modelMock.GetInstructionsFor(EEditorWizardStep.PaperBack)).Return("Some Instructions");
            viewMock.Instructions = "Some Instructions";
            ExpectUpdateBreadCrumbs(EEditorWizardStep.PaperBack);
            ExpectUpdateEnableLaunchOnStartup(EEditorWizardStep.PaperBack);
            Expect.Call(modelMock.GetActionTextFor(EEditorWizardStep.PaperBack)).Return("The Action");
            viewMock.ActionText = "The Action";
            List<string> libraries = new List<string>();
            libraries.Add("Library 1");
            libraries.Add("Library 2");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            Expect.Call(modelMock.ProjectPaperBack).Return(null);
            viewMock.MultiOptionsTop = libraries;
            viewMock.SelectedMultiOptionsTopIndex = 0;
            List<IColorContainer> papers = new List<IColorContainer>();
            papers.Add(colorContainerMock1);
            Expect.Call(modelMock.GetAvailablePapersForLibrary("Library 1")).Return(papers);
            viewMock.MultiOptionsBottom = papers;
            viewMock.PreviousButtonVisible = true;
            viewMock.GoToNextStepButtonVisible = true;
            Expect.Call(modelMock.IsPaperSelected(false)).Return(isPaperBackAvailable);
            viewMock.NextButtonEnabled = isPaperBackAvailable;
            viewMock.ProjectTemplateOptionsModeVisible = false;
            viewMock.SelectOrCreateModeVisible = false;
            viewMock.MultiOptionsModeVisible = true;
            viewMock.SelectInksModeVisible = false;
            viewMock.WizardCompletedModeVisible = false;
        }

        /// <summary>
        /// Records the drawing of the front inks step. The model's count of front inkwells, 5, sets
        /// how many are shown, and for each index 0 to 4 the unit description and colour are copied
        /// across. Inkwell 0 is selected and holds no ink, so the library list is shown with index
        /// 0 selected and the ink list is filled for that first library, Lib.
        /// </summary>
        private void ExpectUpdateViewForSelectInksStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInks);
            Expect.Call(modelMock.GetTitleFor(EEditorWizardStep.SelectInks)).Return("Some Title");
            viewMock.Title = "Some Title";
            Expect.Call(modelMock.GetInstructionsFor(EEditorWizardStep.SelectInks)).Return("Some Instructions");
            viewMock.Instructions = "Some Instructions";
            ExpectUpdateBreadCrumbs(EEditorWizardStep.SelectInks);
            ExpectUpdateEnableLaunchOnStartup(EEditorWizardStep.SelectInks);
            Expect.Call(modelMock.NumberOfFrontInkwells).Return(5);
            viewMock.NumberOfInkwells = 5;
            // The description for each inkwell index comes from the model and is passed to the
            // view unchanged.
            Expect.Call(modelMock.GetInkUnitDescription(0, true)).Return(1);
            viewMock.SetInkUnitDescription(0, 1);
            Expect.Call(modelMock.GetInkColor(0, true)).Return(Color.Black);
            viewMock.SetInkUnitColor(0, Color.Black);
            Expect.Call(modelMock.GetInkUnitDescription(1, true)).Return(2);
            viewMock.SetInkUnitDescription(1, 2);
            Expect.Call(modelMock.GetInkColor(1, true)).Return(Color.Empty);
            viewMock.SetInkUnitColor(1, Color.Empty);
            Expect.Call(modelMock.GetInkUnitDescription(2, true)).Return(3);
            viewMock.SetInkUnitDescription(2, 3);
            Expect.Call(modelMock.GetInkColor(2, true)).Return(Color.Empty);
            viewMock.SetInkUnitColor(2, Color.Empty);
            Expect.Call(modelMock.GetInkUnitDescription(3, true)).Return(4);
            viewMock.SetInkUnitDescription(3, 4);
            Expect.Call(modelMock.GetInkColor(3, true)).Return(Color.Empty);
            viewMock.SetInkUnitColor(3, Color.Empty);
            Expect.Call(modelMock.GetInkUnitDescription(4, true)).Return(5);
            viewMock.SetInkUnitDescription(4, 5);
            Expect.Call(modelMock.GetInkColor(4, true)).Return(Color.Empty);
            viewMock.SetInkUnitColor(4, Color.Empty);
            viewMock.SelectedInkwellIndex = 0;
            Expect.Call(modelMock.GetProjectInk(0)).Return(null);
            List<string> libraries = new List<string>();
            libraries.Add("Lib");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            viewMock.TargetLibraries = libraries;
            // With no stored ink the library selection is set to 0 here. The pick, create and
            // empty handlers instead read the current index from the view.
            viewMock.SelectedTargetLibraryIndex = 0;
            List<IColorContainer> inks = new List<IColorContainer>();
            Expect.Call(modelMock.GetTargetInksForLibrary("Lib")).Return(inks);
            viewMock.TargetInks = inks;
            viewMock.PreviousButtonVisible = true;
            viewMock.GoToNextStepButtonVisible = true;
            Expect.Call(modelMock.AreEnoughInkUnitsFilled()).Return(false);
            viewMock.NextButtonEnabled = false;
            viewMock.ProjectTemplateOptionsModeVisible = false;
            viewMock.SelectOrCreateModeVisible = false;
            viewMock.MultiOptionsModeVisible = false;
            viewMock.SelectInksModeVisible = true;
            viewMock.WizardCompletedModeVisible = false;
        }

        /// <summary>
        /// Records the drawing of the back inks step, with 3 back inkwells read as indexes 0 to 2
        /// using false as the side. Inkwell 0 is again empty, so Lib 1, the first library, is
        /// selected and its inks are loaded. Next follows AreEnoughInkUnitsFilledBack.
        /// </summary>
        private void ExpectUpdateViewForSelectInksBackStep()
        {
            Expect.Call(modelMock.CurrentStep).Return(EEditorWizardStep.SelectInksBack);
            Expect.Call(modelMock.GetTitleFor(EEditorWizardStep.SelectInksBack)).Return("Some Title");
            viewMock.Title = "Some Title";
            Expect.Call(modelMock.GetInstructionsFor(EEditorWizardStep.SelectInksBack)).Return("Some Instructions");
            viewMock.Instructions = "Some Instructions";
            ExpectUpdateBreadCrumbs(EEditorWizardStep.SelectInksBack);
            ExpectUpdateEnableLaunchOnStartup(EEditorWizardStep.SelectInksBack);
            Expect.Call(modelMock.NumberOfBackInkwells).Return(3);
            viewMock.NumberOfInkwells = 3;
            Expect.Call(modelMock.GetInkUnitDescription(0, false)).Return(6);
            viewMock.SetInkUnitDescription(0, 6);
            Expect.Call(modelMock.GetInkColor(0, false)).Return(Color.BlueViolet);
            viewMock.SetInkUnitColor(0, Color.BlueViolet);
            Expect.Call(modelMock.GetInkUnitDescription(1, false)).Return(7);
            viewMock.SetInkUnitDescription(1, 7);
            Expect.Call(modelMock.GetInkColor(1, false)).Return(Color.Empty);
            viewMock.SetInkUnitColor(1, Color.Empty);
            Expect.Call(modelMock.GetInkUnitDescription(2, false)).Return(8);
            viewMock.SetInkUnitDescription(2, 8);
            Expect.Call(modelMock.GetInkColor(2, false)).Return(Color.SteelBlue);
            viewMock.SetInkUnitColor(2, Color.SteelBlue);
            viewMock.SelectedInkwellIndex = 0;
            Expect.Call(modelMock.GetProjectInkBack(0)).Return(null);
            List<string> libraries = new List<string>();
            libraries.Add("Lib 1");
            libraries.Add("Lib 2");
            Expect.Call(modelMock.GetTargetLibraryList()).Return(libraries);
            viewMock.TargetLibraries = libraries;
            viewMock.SelectedTargetLibraryIndex = 0;
            List<IColorContainer> inks = new List<IColorContainer>();
            Expect.Call(modelMock.GetTargetInksForLibrary("Lib 1")).Return(inks);
            viewMock.TargetInks = inks;
            viewMock.PreviousButtonVisible = true;
            viewMock.GoToNextStepButtonVisible = true;
            Expect.Call(modelMock.AreEnoughInkUnitsFilledBack()).Return(false);
            viewMock.NextButtonEnabled = false;
            viewMock.ProjectTemplateOptionsModeVisible = false;
            viewMock.SelectOrCreateModeVisible = false;
            viewMock.MultiOptionsModeVisible = false;
            viewMock.SelectInksModeVisible = true;
            viewMock.WizardCompletedModeVisible = false;
        }
    }
}
