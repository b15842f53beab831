/*
 * Runs NUnit tests against EditorWizardModel, the state behind a project template wizard, with
 * Rhino Mocks objects as its collaborators. SetupImpl builds those mocks into the fields at the
 * end of the class. Each test first records the calls the model is expected to make and what they
 * return. It then runs the code under test inside the delegate given to ReplayAndVerify, so all
 * recording has to come before that call. The model is built by a stored constructor delegate that
 * takes a project from the factory mock, and later saves must validate and store that same
 * project. Together the tests pin how the press type steers titles, instructions, step order, ink
 * well counts and save validation.
 */
using NUnit.Framework;
using XRite.Utility.Rhino;
using Rhino.Mocks;
using JobData;
using PressLibrary.Data;
using PressInterface;
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Inks;
using ColorBar;
using System.Collections;
using ATSIICore.Targets;
using XRite.ColorEnumerations;
using XRite.ColorContainer;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore.Library;
using System;
using XRite.Utility;
using System.Collections.Generic;
using JobTypeLibrary;


namespace Editors
{
    /// <summary>
    /// Mocks, ReplayAndVerify and StoreConstructor are not declared here and come from
    /// MockTestClass. Every test reads the shared instance field, whose constructor call is set up
    /// in SetupImpl.
    /// </summary>
    [TestFixture]
    public class TestEditorWizardModel : MockTestClass
    {
        /// <summary>
        /// Beyond the CreateProject call recorded in SetupImpl, no expectation is recorded here.
        /// Building the model therefore may make no other mock call, and it starts on the
        /// ProjectTemplate step with the exit flag off.
        /// </summary>
        [NUnit.Framework.Test]
        public void TestConstructor()
        {
            ReplayAndVerify(delegate
            {
                Assert.AreEqual(EEditorWizardStep.ProjectTemplate, instance.CurrentStep);
                Assert.IsFalse(instance.ExitApplicationOnExit);
            });
        }

        [NUnit.Framework.Test]
        public void TestInitWizard()
        {
            // InitWizard asks the factory for a second project on top of the one the constructor
            // took, so this test records one more CreateProject returning a fresh Project.
            Expect.Call(projectFactoryMock.CreateProject()).Return(new Project(false));

            ReplayAndVerify(delegate
            {
                instance.InitWizard();

                /* The current step should be the first one */
                Assert.AreEqual(EEditorWizardStep.ProjectTemplate, instance.CurrentStep);

                /* Shouldn't be exiting the editors application */
                Assert.IsFalse(instance.ExitApplicationOnExit);
            });
        }

        [NUnit.Framework.Test]
        public void TestClearExistingProject()
        {

            // ClearExistingProject takes a new project from the factory. The name check below
            // shows that later updates land on that new project and that 'project 1', set before
            // the clear, does not leak through.
            Expect.Call(projectFactoryMock.CreateProject()).Return(new Project(false));

            ReplayAndVerify(delegate
            {
                instance.UpdateProjectName("project 1");
                instance.ClearExistingProject();
                instance.UpdateProjectName("project 2");

                Assert.AreEqual("project 2", instance.GetProjectTemplateName());

            });
        }
         
        /// <summary>
        /// Each press name is loaded once and asked for its type once. Across the calls below, the
        /// type changes only the SelectInks title: 'Top Inks' for the perfector, reverse perfector
        /// and super types, and 'Inks' for a normal press.
        /// </summary>
        [NUnit.Framework.Test]
        public void TestGetTitleFor()
        {
            Expect.Call(pressDataSourceMock.LoadPress("non perf")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);

            Expect.Call(pressDataSourceMock.LoadPress("perfo")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressPerfector);

            Expect.Call(pressDataSourceMock.LoadPress("rev perfo")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressRevPerfector);

            Expect.Call(pressDataSourceMock.LoadPress("super perfo")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressSuper);

            ReplayAndVerify(delegate
            {
                // These nine calls run before any press name is set, so no press is loaded and
                // each step gets its single-sided title. PaperBack and ColorbarBack share their
                // front step's title, while SelectInksBack has its own 'Bottom Inks' title.
                Assert.AreEqual("Project Template Wizard - Name", instance.GetTitleFor(EEditorWizardStep.ProjectTemplate));
                Assert.AreEqual("Project Template Wizard - Press", instance.GetTitleFor(EEditorWizardStep.Press));
                Assert.AreEqual("Project Template Wizard - Paper", instance.GetTitleFor(EEditorWizardStep.Paper));
                Assert.AreEqual("Project Template Wizard - Paper", instance.GetTitleFor(EEditorWizardStep.PaperBack));
                Assert.AreEqual("Project Template Wizard - Inks", instance.GetTitleFor(EEditorWizardStep.SelectInks));
                Assert.AreEqual("Project Template Wizard - Bottom Inks", instance.GetTitleFor(EEditorWizardStep.SelectInksBack));
                Assert.AreEqual("Project Template Wizard - Color Bar", instance.GetTitleFor(EEditorWizardStep.Colorbar));
                Assert.AreEqual("Project Template Wizard - Color Bar", instance.GetTitleFor(EEditorWizardStep.ColorbarBack));
                Assert.AreEqual("Project Template Wizard - Finished", instance.GetTitleFor(EEditorWizardStep.Finish));

                // Changing the press name makes the next title lookup load that press. Each of the
                // four name changes therefore uses up one LoadPress and one GetPressType
                // expectation.
                instance.ProjectPressName = "non perf";
                Assert.AreEqual("Project Template Wizard - Inks", instance.GetTitleFor(EEditorWizardStep.SelectInks));

                instance.ProjectPressName = "perfo";
                Assert.AreEqual("Project Template Wizard - Top Inks", instance.GetTitleFor(EEditorWizardStep.SelectInks));

                instance.ProjectPressName = "rev perfo";
                Assert.AreEqual("Project Template Wizard - Top Inks", instance.GetTitleFor(EEditorWizardStep.SelectInks));

                instance.ProjectPressName = "super perfo";
                Assert.AreEqual("Project Template Wizard - Top Inks", instance.GetTitleFor(EEditorWizardStep.SelectInks));
            });
        }

        /// <summary>
        /// No expectations are recorded, so none of these lookups may touch a mock. With no press
        /// selected, the Paper and Colorbar texts take their single-sided wording. Finish quotes
        /// the project name, which is still empty and so appears as ''.
        /// </summary>
        [NUnit.Framework.Test]
        public void TestGetInstructionsForNoJobCreated()
        {

            ReplayAndVerify(delegate
            {
                Assert.AreEqual("Enter a name for a new project template or select an existing project template.", instance.GetInstructionsFor(EEditorWizardStep.ProjectTemplate));
                Assert.AreEqual("Select or create a press for the this project template.", instance.GetInstructionsFor(EEditorWizardStep.Press));
                Assert.AreEqual("Select or create the paper for the this project template.", instance.GetInstructionsFor(EEditorWizardStep.Paper));
                Assert.AreEqual("Select or create the paper for the bottom side of this project template.", instance.GetInstructionsFor(EEditorWizardStep.PaperBack));
                Assert.AreEqual("Click on a printing unit to modify the ink for that printing unit.  Modify the selected printing unit by selecting an existing ink or creating a new ink.  Click 'Empty' to clear the selected printing unit of any ink.", instance.GetInstructionsFor(EEditorWizardStep.SelectInks));
                Assert.AreEqual("Click on a printing unit to modify the ink for that printing unit.  Modify the selected printing unit by selecting an existing ink or creating a new ink.  Click 'Empty' to clear the selected printing unit of any ink.", instance.GetInstructionsFor(EEditorWizardStep.SelectInksBack));
                Assert.AreEqual("Select, create or import a color bar for this project template.", instance.GetInstructionsFor(EEditorWizardStep.Colorbar));
                Assert.AreEqual("Select, create or import a color bar for the bottom side of this project template.", instance.GetInstructionsFor(EEditorWizardStep.ColorbarBack));
                Assert.AreEqual("The project template, '', was successfully completed.  Click 'Restart Wizard' to create or edit another project template, or click 'Exit' to close the Editors application.", instance.GetInstructionsFor(EEditorWizardStep.Finish));
            });

        }

        [NUnit.Framework.Test]
        public void TestGetInstructionsForNonPerfectingPress()
        {
            // LoadPress is recorded once but GetPressType twice. The press is loaded once and
            // kept, while its type is asked again for each step whose wording depends on it, here
            // Paper and Colorbar.
            Expect.Call(pressDataSourceMock.LoadPress("Normal Press")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);
            

            ReplayAndVerify(delegate
            {
                // The name set here is the one quoted back in the Finish instructions below.
                instance.UpdateProjectName("Some Name");
                instance.ProjectPressName = "Normal Press";
                Assert.AreEqual("Enter a name for a new project template or select an existing project template.", instance.GetInstructionsFor(EEditorWizardStep.ProjectTemplate));
                Assert.AreEqual("Select or create a press for the this project template.", instance.GetInstructionsFor(EEditorWizardStep.Press));
                Assert.AreEqual("Select or create the paper for the this project template.", instance.GetInstructionsFor(EEditorWizardStep.Paper));
                Assert.AreEqual("Select or create the paper for the bottom side of this project template.", instance.GetInstructionsFor(EEditorWizardStep.PaperBack));
                Assert.AreEqual("Click on a printing unit to modify the ink for that printing unit.  Modify the selected printing unit by selecting an existing ink or creating a new ink.  Click 'Empty' to clear the selected printing unit of any ink.", instance.GetInstructionsFor(EEditorWizardStep.SelectInks));
                Assert.AreEqual("Click on a printing unit to modify the ink for that printing unit.  Modify the selected printing unit by selecting an existing ink or creating a new ink.  Click 'Empty' to clear the selected printing unit of any ink.", instance.GetInstructionsFor(EEditorWizardStep.SelectInksBack));
                Assert.AreEqual("Select, create or import a color bar for this project template.", instance.GetInstructionsFor(EEditorWizardStep.Colorbar));
                Assert.AreEqual("Select, create or import a color bar for the bottom side of this project template.", instance.GetInstructionsFor(EEditorWizardStep.ColorbarBack));
                Assert.AreEqual("The project template, 'Some Name', was successfully completed.  Click 'Restart Wizard' to create or edit another project template, or click 'Exit' to close the Editors application.", instance.GetInstructionsFor(EEditorWizardStep.Finish));
            });
        }

        [NUnit.Framework.Test]
        public void TestGetInstructionsForPerfectingPress()
        {
            // The same calls with a reverse perfector switch only the Paper and Colorbar texts to
            // 'top side' wording. The bottom-side, ink and Finish texts read the same for every
            // press type.
            Expect.Call(pressDataSourceMock.LoadPress("Perfecting Press")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressRevPerfector);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressRevPerfector);
         

            ReplayAndVerify(delegate
            {
                instance.UpdateProjectName("Some Other Name");
                instance.ProjectPressName = "Perfecting Press";
                Assert.AreEqual("Enter a name for a new project template or select an existing project template.", instance.GetInstructionsFor(EEditorWizardStep.ProjectTemplate));
                Assert.AreEqual("Select or create a press for the this project template.", instance.GetInstructionsFor(EEditorWizardStep.Press));
                Assert.AreEqual("Select or create the paper for the top side of this project template.", instance.GetInstructionsFor(EEditorWizardStep.Paper));
                Assert.AreEqual("Select or create the paper for the bottom side of this project template.", instance.GetInstructionsFor(EEditorWizardStep.PaperBack));
                Assert.AreEqual("Click on a printing unit to modify the ink for that printing unit.  Modify the selected printing unit by selecting an existing ink or creating a new ink.  Click 'Empty' to clear the selected printing unit of any ink.", instance.GetInstructionsFor(EEditorWizardStep.SelectInks));
                Assert.AreEqual("Click on a printing unit to modify the ink for that printing unit.  Modify the selected printing unit by selecting an existing ink or creating a new ink.  Click 'Empty' to clear the selected printing unit of any ink.", instance.GetInstructionsFor(EEditorWizardStep.SelectInksBack));
                Assert.AreEqual("Select, create or import a color bar for the top side of this project template.", instance.GetInstructionsFor(EEditorWizardStep.Colorbar));
                Assert.AreEqual("Select, create or import a color bar for the bottom side of this project template.", instance.GetInstructionsFor(EEditorWizardStep.ColorbarBack));
                Assert.AreEqual("The project template, 'Some Other Name', was successfully completed.  Click 'Restart Wizard' to create or edit another project template, or click 'Exit' to close the Editors application.", instance.GetInstructionsFor(EEditorWizardStep.Finish));
            });

        }

        /// <summary>
        /// With no press name, IsPerfectingPress answers false without calling LoadPress, because
        /// no load is recorded and the mocks are strict.
        /// </summary>
        [NUnit.Framework.Test]
        public void TestIsPerfectingPressNoPressSet()
        {
            ReplayAndVerify(delegate
            {
                Assert.IsFalse(instance.IsPerfectingPress());
            });
        }

        [NUnit.Framework.Test]
        public void TestIsPerfectingPressYes()
        {
            // Three types count as perfecting: ePressRevPerfector, ePressPerfector and
            // ePressSuper. The press names do not match the types they return, so the answer comes
            // from GetPressType and not from the name.
            Expect.Call(pressDataSourceMock.LoadPress("My Normal Perfecting Press")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressRevPerfector);

            Expect.Call(pressDataSourceMock.LoadPress("My Reverse Perfecting Press")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressPerfector);

            // super perfecting
            Expect.Call(pressDataSourceMock.LoadPress("My Blanket to Blanket Perfecting Press")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressSuper);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "My Normal Perfecting Press";
                Assert.IsTrue(instance.IsPerfectingPress());

                instance.ProjectPressName = "My Reverse Perfecting Press";
                Assert.IsTrue(instance.IsPerfectingPress());

                instance.ProjectPressName = "My Blanket to Blanket Perfecting Press";
                Assert.IsTrue(instance.IsPerfectingPress());
            });
        }

        [NUnit.Framework.Test]
        public void TestIsPerfectingPressPressFailsToLoad()
        {
            // When the data source returns null, the press counts as not perfecting instead of the
            // call failing. GetPressType is never reached, since nothing is recorded for it.
            Expect.Call(pressDataSourceMock.LoadPress("I blow")).Return(null);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "I blow";
                Assert.IsFalse(instance.IsPerfectingPress());
            });
        }

        [NUnit.Framework.Test]
        public void TestIsPerfectingPressNo()
        {
            // ePressSuperPerfecting is a separate value from ePressSuper and counts as not
            // perfecting. Only the three types in the test above return true.
            Expect.Call(pressDataSourceMock.LoadPress("My Normal Press")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);

            Expect.Call(pressDataSourceMock.LoadPress("Now this shouldn't happen")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressSuperPerfecting);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "My Normal Press";
                Assert.IsFalse(instance.IsPerfectingPress());

                instance.ProjectPressName = "Now this shouldn't happen";
                Assert.IsFalse(instance.IsPerfectingPress());
            });
        }

        [NUnit.Framework.Test]
        public void TestProjectPressName()
        {
            ReplayAndVerify(delegate
            {
                // The press name starts as null, not string.Empty.
                Assert.AreEqual(null, instance.ProjectPressName);

                instance.ProjectPressName = "The Press";
                Assert.AreEqual("The Press", instance.ProjectPressName);
            });
        }

        [NUnit.Framework.Test]
        public void TestGetActionTextFor()
        {
            // Only the Press, Paper and Colorbar steps and their back-side twins offer the
            // 'Create...' action. The other steps return string.Empty rather than null.
            ReplayAndVerify(delegate
            {
                Assert.AreEqual(string.Empty, instance.GetActionTextFor(EEditorWizardStep.ProjectTemplate));
                Assert.AreEqual("Create...", instance.GetActionTextFor(EEditorWizardStep.Press));
                Assert.AreEqual("Create...", instance.GetActionTextFor(EEditorWizardStep.Paper));
                Assert.AreEqual("Create...", instance.GetActionTextFor(EEditorWizardStep.PaperBack));
                Assert.AreEqual(string.Empty, instance.GetActionTextFor(EEditorWizardStep.SelectInks));
                Assert.AreEqual(string.Empty, instance.GetActionTextFor(EEditorWizardStep.SelectInksBack));
                Assert.AreEqual("Create...", instance.GetActionTextFor(EEditorWizardStep.Colorbar));
                Assert.AreEqual("Create...", instance.GetActionTextFor(EEditorWizardStep.ColorbarBack));
                Assert.AreEqual(string.Empty, instance.GetActionTextFor(EEditorWizardStep.Finish));
            });
        }

        [NUnit.Framework.Test]
        public void TestGetSecondaryActionTextFor()
        {
            // The secondary action exists only on the two color bar steps, where 'Import...' sits
            // beside the 'Create...' action checked above.
            ReplayAndVerify(delegate
            {
                Assert.AreEqual(string.Empty, instance.GetSecondaryActionTextFor(EEditorWizardStep.ProjectTemplate));
                Assert.AreEqual(string.Empty, instance.GetSecondaryActionTextFor(EEditorWizardStep.Press));
                Assert.AreEqual(string.Empty, instance.GetSecondaryActionTextFor(EEditorWizardStep.Paper));
                Assert.AreEqual(string.Empty, instance.GetSecondaryActionTextFor(EEditorWizardStep.PaperBack));
                Assert.AreEqual(string.Empty, instance.GetSecondaryActionTextFor(EEditorWizardStep.SelectInks));
                Assert.AreEqual(string.Empty, instance.GetSecondaryActionTextFor(EEditorWizardStep.SelectInksBack));
                Assert.AreEqual("Import...", instance.GetSecondaryActionTextFor(EEditorWizardStep.Colorbar));
                Assert.AreEqual("Import...", instance.GetSecondaryActionTextFor(EEditorWizardStep.ColorbarBack));
                Assert.AreEqual(string.Empty, instance.GetSecondaryActionTextFor(EEditorWizardStep.Finish));
            });
        }

        [NUnit.Framework.Test]
        public void TestIsProjectNameValid()
        {
            // Any name with at least one non-whitespace character is valid, symbols included.
            // Null, empty and all-space names are rejected, so a whitespace-only name counts as
            // empty.
            ReplayAndVerify(delegate
            {
                Assert.IsTrue(instance.IsProjectNameValid("Some Name"));
                Assert.IsTrue(instance.IsProjectNameValid("___"));
                Assert.IsTrue(instance.IsProjectNameValid("$$$$"));
                Assert.IsFalse(instance.IsProjectNameValid(string.Empty));
                Assert.IsFalse(instance.IsProjectNameValid(""));
                Assert.IsFalse(instance.IsProjectNameValid("     "));
                Assert.IsFalse(instance.IsProjectNameValid(null));
            });
        }

        [NUnit.Framework.Test]
        public void TestCreateNewProject()
        {
            ReplayAndVerify(delegate
            {
                // A new model reports string.Empty as its template name before any update.
                Assert.AreEqual(string.Empty, instance.GetProjectTemplateName());
              
                instance.UpdateProjectName("Some Name");
                Assert.AreEqual("Some Name", instance.GetProjectTemplateName());

                // UpdateProjectName trims leading and trailing spaces before it stores the name,
                // so only the inner text is read back.
                instance.UpdateProjectName("   Name with leading and trailing white space   ");
                Assert.AreEqual("Name with leading and trailing white space", instance.GetProjectTemplateName());
            });
           
        }

        [NUnit.Framework.Test]
        public void TestDoesProjectNameAlreadyExist()
        {
            // The same three-name list answers every lookup. Five ListProjectNames calls are
            // recorded for seven checks, because the empty and null candidates return false
            // without querying the data source.
            ArrayList retVal = new ArrayList();
            retVal.Add("Project 1");
            retVal.Add("Project 2");
            retVal.Add("Project 3");

            Expect.Call(projectDataSourceMock.ListProjectNames()).Return(retVal);
            Expect.Call(projectDataSourceMock.ListProjectNames()).Return(retVal);
            Expect.Call(projectDataSourceMock.ListProjectNames()).Return(retVal);
            Expect.Call(projectDataSourceMock.ListProjectNames()).Return(retVal);
            Expect.Call(projectDataSourceMock.ListProjectNames()).Return(retVal);
   
            ReplayAndVerify(delegate
            {
                Assert.IsFalse(instance.DoesProjectNameAlreadyExist("Project 4"));
                Assert.IsTrue(instance.DoesProjectNameAlreadyExist("Project 1"));
                Assert.IsTrue(instance.DoesProjectNameAlreadyExist("Project 2"));
                Assert.IsTrue(instance.DoesProjectNameAlreadyExist("Project 3"));
                // The candidate is trimmed before it is compared, so the padded '  Project 1  '
                // matches the stored 'Project 1'.
                Assert.IsTrue(instance.DoesProjectNameAlreadyExist("  Project 1  "));
                Assert.IsFalse(instance.DoesProjectNameAlreadyExist(string.Empty));
                Assert.IsFalse(instance.DoesProjectNameAlreadyExist(null));
            });
               
        }

        [NUnit.Framework.Test]
        public void TestNumberOfFrontInkwells()
        {
            // On a normal press the front count is the press's full GetInkUnits value: 6 for the
            // first press and 4 for the second. Each press is loaded when it is first needed after
            // its name is set.
            Expect.Call(pressDataSourceMock.LoadPress("This guy")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);
            Expect.Call(pressMock.GetInkUnits()).Return(6);

            Expect.Call(pressDataSourceMock.LoadPress("This other guy")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);
            Expect.Call(pressMock.GetInkUnits()).Return(4);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "This guy";
                Assert.AreEqual(6, instance.NumberOfFrontInkwells);

                instance.ProjectPressName = "This other guy";
                Assert.AreEqual(4, instance.NumberOfFrontInkwells);
            });
        }

        [NUnit.Framework.Test]
        public void TestNumberOfFrontInkwellsNoPressSelected()
        {
            ReplayAndVerify(delegate
            {
                // With no press name there are zero front ink wells, and no data source call is
                // made.
                Assert.AreEqual(0, instance.NumberOfFrontInkwells);
            });
        }

        [NUnit.Framework.Test]
        public void TestNumberOfFrontInkwellsPressFailedToLoad()
        {
            // When LoadPress returns null, the count falls back to zero rather than throwing.
            Expect.Call(pressDataSourceMock.LoadPress("This guy")).Return(null);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "This guy";
                Assert.AreEqual(0, instance.NumberOfFrontInkwells);
            });
        }

        [NUnit.Framework.Test]
        public void TestNumberOfFrontInkwellsPerfecting()
        {
            // A perfector's front count is its TumblerLocation alone, 4 here, and GetInkUnits is
            // not read because no call to it is recorded. The press is a PressPerfected mock
            // because TumblerLocation is read from that type.
            Expect.Call(pressDataSourceMock.LoadPress("This guy")).Return(pressPerfectedMock);
            Expect.Call(pressPerfectedMock.GetPressType()).Return(EPressType.ePressPerfector);
            Expect.Call(pressPerfectedMock.TumblerLocation).Return(4);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "This guy";
                Assert.AreEqual(4, instance.NumberOfFrontInkwells);
            });

        }
       
        [NUnit.Framework.Test]
        public void TestNumberOfFrontInkwellsReversePerfecting()
        {
            // A reverse perfector puts the units past the tumbler on the front: GetInkUnits 6
            // minus TumblerLocation 2 gives 4 front wells.
            Expect.Call(pressDataSourceMock.LoadPress("Reversy")).Return(pressPerfectedMock);
            Expect.Call(pressPerfectedMock.GetPressType()).Return(EPressType.ePressRevPerfector);
            Expect.Call(pressPerfectedMock.GetInkUnits()).Return(6);
            Expect.Call(pressPerfectedMock.TumblerLocation).Return(2);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Reversy";
                Assert.AreEqual(4, instance.NumberOfFrontInkwells);
            });
        }

        [NUnit.Framework.Test]
        public void TestNumberOfFrontInkwellsSuperPerfecting()
        {
            // A super press splits its units evenly between the sides: GetInkUnits 10 divided by 2
            // gives 5 front wells, with no tumbler lookup.
            Expect.Call(pressDataSourceMock.LoadPress("Super")).Return(pressPerfectedMock);
            Expect.Call(pressPerfectedMock.GetPressType()).Return(EPressType.ePressSuper);
            Expect.Call(pressPerfectedMock.GetInkUnits()).Return(10);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Super";
                Assert.AreEqual(5, instance.NumberOfFrontInkwells);
            });
        }

        [NUnit.Framework.Test]
        public void TestNumberOfBackInkwells()
        {
            // A normal press has no back side. Only its type is read, and the back count is 0.
            Expect.Call(pressDataSourceMock.LoadPress("normal")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "normal";
                Assert.AreEqual(0, instance.NumberOfBackInkwells);
            });
        }

        [NUnit.Framework.Test]
        public void TestNumberOfBackInkwellsNoPressSelected()
        {
            // Without a press name the back count is 0 and nothing is loaded.
            ReplayAndVerify(delegate
            {
                Assert.AreEqual(0, instance.NumberOfBackInkwells);
            });
        }

        [NUnit.Framework.Test]
        public void TestNumberOfBackInkwellsPressFailedToLoad()
        {
            // A press that fails to load also yields 0 back wells.
            Expect.Call(pressDataSourceMock.LoadPress("This guy")).Return(null);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "This guy";
                Assert.AreEqual(0, instance.NumberOfBackInkwells);
            });
        }

        [NUnit.Framework.Test]
        public void TestNumberOfBackInkwellsPerfecting()
        {
            // A perfector's back side gets the units left after the tumbler: GetInkUnits 6 minus
            // TumblerLocation 4 gives 2. With the front test, the front is the tumbler value and
            // the back is the rest.
            Expect.Call(pressDataSourceMock.LoadPress("perfo")).Return(pressPerfectedMock);
            Expect.Call(pressPerfectedMock.GetPressType()).Return(EPressType.ePressPerfector);
            Expect.Call(pressPerfectedMock.GetInkUnits()).Return(6);
            Expect.Call(pressPerfectedMock.TumblerLocation).Return(4);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "perfo";
                Assert.AreEqual(2, instance.NumberOfBackInkwells);
            });

        }

        [NUnit.Framework.Test]
        public void TestNumberOfBackInkwellsReversePerfecting()
        {
            // A reverse perfector mirrors the perfector. Its back count is TumblerLocation, 4
            // here, and GetInkUnits is not read.
            Expect.Call(pressDataSourceMock.LoadPress("Reversy")).Return(pressPerfectedMock);
            Expect.Call(pressPerfectedMock.GetPressType()).Return(EPressType.ePressRevPerfector);
            Expect.Call(pressPerfectedMock.TumblerLocation).Return(4);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Reversy";
                Assert.AreEqual(4, instance.NumberOfBackInkwells);
            });
        }

        [NUnit.Framework.Test]
        public void TestNumberOfBackInkwellsSuperPerfector()
        {
            Expect.Call(pressDataSourceMock.LoadPress("Super")).Return(pressPerfectedMock);
            // A super press also gives the back side half the units: 6 divided by 2 gives 3.
            Expect.Call(pressPerfectedMock.GetPressType()).Return(EPressType.ePressSuper);
            Expect.Call(pressPerfectedMock.GetInkUnits()).Return(6);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Super";
                Assert.AreEqual(3, instance.NumberOfBackInkwells);
            });
        }
        
        [NUnit.Framework.Test]
        public void TestAreEnoughInkUnitsFilledYes()
        {
 
            // No press is set and no mock call is recorded, so the result depends only on the
            // stored inks. One front ink at any unit index is enough, and adding a second keeps
            // the answer true.
            ReplayAndVerify(delegate
            {
                instance.SetProjectInk(2, true, "Cyan", "My Colors");
                Assert.IsTrue(instance.AreEnoughInkUnitsFilled());

                instance.SetProjectInk(4, true, "Yellow", "My Colors");
                Assert.IsTrue(instance.AreEnoughInkUnitsFilled());
            });
        }

        [NUnit.Framework.Test]
        public void TestAreEnoughInkUnitsFilledBackYes()
        {

            // The back check mirrors the front one. A single back ink at unit 5 is enough, and the
            // filled units need not be next to each other.
            ReplayAndVerify(delegate
            {
                instance.SetProjectInk(5, false, "Green", "Colors");
                Assert.IsTrue(instance.AreEnoughInkUnitsFilledBack());

                instance.SetProjectInk(1, false, "Brass", "Colors");
                Assert.IsTrue(instance.AreEnoughInkUnitsFilledBack());
            });
        }
        
        [NUnit.Framework.Test]
        public void TestAreEnoughInkUnitsFilledNo()
        {
        
            // An ink placed with the front flag false does not count toward the front check, so
            // the front stays unfilled.
            ReplayAndVerify(delegate
            {
                Assert.IsFalse(instance.AreEnoughInkUnitsFilled());

                instance.SetProjectInk(2, false, "Cyan", "Colors");
                Assert.IsFalse(instance.AreEnoughInkUnitsFilled());
            });
        }
        
        [NUnit.Framework.Test]
        public void TestAreEnoughInkUnitsFilledBackNo()
        {

            // In the same way, a front ink does not fill the back side.
            ReplayAndVerify(delegate
            {
                Assert.IsFalse(instance.AreEnoughInkUnitsFilledBack());

                instance.SetProjectInk(2, true, "Cyan", "My Colors");
                Assert.IsFalse(instance.AreEnoughInkUnitsFilledBack());
            });
        }
        
        [NUnit.Framework.Test]
        public void TestIncrementDecrementFlow()
        {
            // The walk below reads the press type exactly six times in total. Because the mocks
            // are strict, an added press-type check on any transition needs another recorded
            // expectation here.
            Expect.Call(pressDataSourceMock.LoadPress("Some Press")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);

            ReplayAndVerify(delegate
            {
                /* Before anything happenes, the step should be the first one */
                Assert.AreEqual(EEditorWizardStep.ProjectTemplate, instance.CurrentStep);

                /* Start by incrementing */
                instance.IncrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.Press, instance.CurrentStep);
                // The press name is set only after reaching Press. The first increment, from
                // ProjectTemplate, needs no press and loads nothing.
                instance.ProjectPressName = "Some Press";

                /* Increment again */
                instance.IncrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.Paper, instance.CurrentStep);

                instance.IncrementWizardStep();
                // On a normal press the increment from Paper skips PaperBack and lands on
                // SelectInks, so back-side steps never appear.
                Assert.AreEqual(EEditorWizardStep.SelectInks, instance.CurrentStep);

                instance.IncrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.Colorbar, instance.CurrentStep);

                instance.IncrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.Finish, instance.CurrentStep);

                /* Increment further, but not perfecting, we shouldn't change */
                instance.IncrementWizardStep();
                instance.IncrementWizardStep();
                instance.IncrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.Finish, instance.CurrentStep);

                /* Now go back */
                instance.DecrementWizardStep();
                // Going back from Finish also skips ColorbarBack, mirroring the skip on the way
                // forward.
                Assert.AreEqual(EEditorWizardStep.Colorbar, instance.CurrentStep);

                instance.DecrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.SelectInks, instance.CurrentStep);

                instance.DecrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.Paper, instance.CurrentStep);

                instance.DecrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.Press, instance.CurrentStep);

                instance.DecrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.ProjectTemplate, instance.CurrentStep);

                /* Go back further just for the heck of it */
                instance.DecrementWizardStep();
                instance.DecrementWizardStep();
                instance.DecrementWizardStep();
                instance.DecrementWizardStep();
                /* Shouldn't have changed */
                Assert.AreEqual(EEditorWizardStep.ProjectTemplate, instance.CurrentStep);

            });
        }

        [NUnit.Framework.Test]
        public void TestIncrementDecrementFlowPerfectingPress()
        {
            // All six reads return a perfecting type, but not always the same one. This shows the
            // step logic treats the perfector, reverse perfector and super types alike.
            Expect.Call(pressDataSourceMock.LoadPress("Perfecting Press")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressRevPerfector);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressPerfector);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressPerfector);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressSuper);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressSuper);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressRevPerfector);

            ReplayAndVerify(delegate
            {
                /* Before anything happenes, the step should be the first one */
                Assert.AreEqual(EEditorWizardStep.ProjectTemplate, instance.CurrentStep);

                /* Start by incrementing */
                instance.IncrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.Press, instance.CurrentStep);
                instance.ProjectPressName = "Perfecting Press";

                /* Increment again */
                instance.IncrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.Paper, instance.CurrentStep);

                // With a perfecting press each front step is followed by its back-side twin:
                // Paper, PaperBack, SelectInks, SelectInksBack, Colorbar, ColorbarBack, then
                // Finish.
                instance.IncrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.PaperBack, instance.CurrentStep);

                instance.IncrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.SelectInks, instance.CurrentStep);

                instance.IncrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.SelectInksBack, instance.CurrentStep);

                instance.IncrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.Colorbar, instance.CurrentStep);

                instance.IncrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.ColorbarBack, instance.CurrentStep);

                instance.IncrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.Finish, instance.CurrentStep);

                /* Increment further, we shouldn't change */
                instance.IncrementWizardStep();
                instance.IncrementWizardStep();
                instance.IncrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.Finish, instance.CurrentStep);

                /* Now go back */
                instance.DecrementWizardStep();
                // Going backwards, Finish returns to ColorbarBack first and then alternates back
                // and front steps down to Paper.
                Assert.AreEqual(EEditorWizardStep.ColorbarBack, instance.CurrentStep);

                instance.DecrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.Colorbar, instance.CurrentStep);

                instance.DecrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.SelectInksBack, instance.CurrentStep);

                instance.DecrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.SelectInks, instance.CurrentStep);

                instance.DecrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.PaperBack, instance.CurrentStep);

                instance.DecrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.Paper, instance.CurrentStep);

                instance.DecrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.Press, instance.CurrentStep);

                instance.DecrementWizardStep();
                Assert.AreEqual(EEditorWizardStep.ProjectTemplate, instance.CurrentStep);

                /* Go back further just for the heck of it */
                instance.DecrementWizardStep();
                instance.DecrementWizardStep();
                instance.DecrementWizardStep();
                instance.DecrementWizardStep();
                /* Shouldn't have changed */
                Assert.AreEqual(EEditorWizardStep.ProjectTemplate, instance.CurrentStep);

            });
        }

        [NUnit.Framework.Test]
        public void TestProjectPaper()
        {
            ReplayAndVerify(delegate
            {
                // ProjectPaper is null until SetProjectPaper runs.
                Assert.IsNull(instance.ProjectPaper);

                instance.SetProjectPaper("My Paper", "My Paper Library");

                TargetNameAndLibraryPair pair = instance.ProjectPaper;

                Assert.IsNotNull(pair);
                Assert.AreEqual("My Paper", pair.Name);
                Assert.AreEqual("My Paper Library", pair.Library);

                // A second call replaces both the name and the library rather than keeping the
                // first pair.
                instance.SetProjectPaper("My Other Paper", "My Other Paper Library");

                pair = instance.ProjectPaper;
                Assert.IsNotNull(pair);
                Assert.AreEqual("My Other Paper", pair.Name);
                Assert.AreEqual("My Other Paper Library", pair.Library);

            });

        }

        [NUnit.Framework.Test]
        public void TestProjectPaperBack()
        {
            ReplayAndVerify(delegate
            {
                // The back paper is stored separately from the front one and also starts as null.
                Assert.IsNull(instance.ProjectPaperBack);

                instance.SetProjectPaperBack("My Paper", "My Paper Library");

                TargetNameAndLibraryPair pair = instance.ProjectPaperBack;

                Assert.IsNotNull(pair);
                Assert.AreEqual("My Paper", pair.Name);
                Assert.AreEqual("My Paper Library", pair.Library);

                instance.SetProjectPaperBack("My Other Paper", "My Other Paper Library");

                pair = instance.ProjectPaperBack;
                Assert.IsNotNull(pair);
                Assert.AreEqual("My Other Paper", pair.Name);
                Assert.AreEqual("My Other Paper Library", pair.Library);

            });

        }
        
        [NUnit.Framework.Test]
        public void TestProjectColorbar()
        {
            ReplayAndVerify(delegate
            {
                // The front color bar is a plain string property that starts as null and keeps the
                // last value assigned.
                Assert.IsNull(instance.ProjectColorbar);

                instance.ProjectColorbar = "Some Color bar";

                Assert.AreEqual("Some Color bar", instance.ProjectColorbar);

                instance.ProjectColorbar = "Something else";

                Assert.AreEqual("Something else", instance.ProjectColorbar);
            });
        }

        [NUnit.Framework.Test]
        public void TestProjectColorbarBack()
        {
            ReplayAndVerify(delegate
            {
                // The back color bar is kept independently of the front one.
                Assert.IsNull(instance.ProjectColorbarBack);

                instance.ProjectColorbarBack = "Some Color bar";

                Assert.AreEqual("Some Color bar", instance.ProjectColorbarBack);

                instance.ProjectColorbarBack = "Something else";

                Assert.AreEqual("Something else", instance.ProjectColorbarBack);
            });
        }

        [NUnit.Framework.Test]
        public void TestGetProjectTemplateList()
        {
            // The names arrive unsorted in an ArrayList and come back sorted in a List<string>.
            // 'aaa' lands before 'Project 1', which an ordinal comparison would not give, since
            // uppercase letters sort before lowercase ones there.
            ArrayList retVal = new ArrayList();
            retVal.Add("Project 1");
            retVal.Add("Project 2");
            retVal.Add("zzz");
            retVal.Add("Project 3");
            retVal.Add("aaa");
            retVal.Add("Project 4");

            Expect.Call(projectDataSourceMock.ListProjectNames()).Return(retVal);

            ReplayAndVerify(delegate
            {
                List<string> resultingList = instance.GetProjectTemplateList();

                Assert.AreEqual(6, resultingList.Count);
                Assert.AreEqual("aaa", resultingList[0]);
                Assert.AreEqual("Project 1", resultingList[1]);
                Assert.AreEqual("Project 2", resultingList[2]);
                Assert.AreEqual("Project 3", resultingList[3]);
                Assert.AreEqual("Project 4", resultingList[4]);
                Assert.AreEqual("zzz", resultingList[5]);
            });
        }

        [NUnit.Framework.Test]
        public void TestGetPressList()
        {
            // Press names are sorted the same way, so 'zzz' moves from third place to last.
            ArrayList retVal = new ArrayList();
            retVal.Add("Press 1");
            retVal.Add("Press 2");
            retVal.Add("zzz");
            retVal.Add("Press 3");

            Expect.Call(pressDataSourceMock.ListPressNames()).Return(retVal);

            ReplayAndVerify(delegate
            {
                List<string> resultingList = instance.GetPressList();

                Assert.AreEqual(4, resultingList.Count);
                Assert.AreEqual("Press 1", resultingList[0]);
                Assert.AreEqual("Press 2", resultingList[1]);
                Assert.AreEqual("Press 3", resultingList[2]);
                Assert.AreEqual("zzz", resultingList[3]);
            });
        }

        [NUnit.Framework.Test]
        public void TestGetPaperLibraryList()
        {
            // The library list comes from ListColorGroupNames, sorted before it is returned.
            // CreatePaper and CreateInk use the same call to pick a library.
            ArrayList retVal = new ArrayList();
            retVal.Add("Lib 1");
            retVal.Add("Lib 2");
            retVal.Add("zzz");
            retVal.Add("Lib 3");

            Expect.Call(colorDataSourceMock.ListColorGroupNames()).Return(retVal);

            ReplayAndVerify(delegate
            {
                List<string> resultingList = instance.GetTargetLibraryList();

                Assert.AreEqual(4, resultingList.Count);
                Assert.AreEqual("Lib 1", resultingList[0]);
                Assert.AreEqual("Lib 2", resultingList[1]);
                Assert.AreEqual("Lib 3", resultingList[2]);
                Assert.AreEqual("zzz", resultingList[3]);
            });
        }

        [NUnit.Framework.Test]
        public void TestGetAvailablePapersForLibrary()
        {
            // Paper names are asked for with the paper patch type, and each name is then loaded as
            // a target color from the same library. The result follows the sorted names '1', '2',
            // 'AAA', 'ZZZ', not the data source's order, so each mock is checked by reference at
            // its sorted position.
            ArrayList retVal = new ArrayList();
            retVal.Add("ZZZ");
            retVal.Add("AAA");
            retVal.Add("2");
            retVal.Add("1");

            Expect.Call(colorDataSourceMock.ListTargetColorNames("Some Library", ColorBar.EPatchType.ePatchTypePaper)).Return(retVal);

            Expect.Call(colorDataSourceMock.LoadTargetColor("1", "Some Library")).Return(targetColorMock1);
            Expect.Call(colorDataSourceMock.LoadTargetColor("2", "Some Library")).Return(targetColorMock2);
            Expect.Call(colorDataSourceMock.LoadTargetColor("AAA", "Some Library")).Return(targetColorMock3);
            Expect.Call(colorDataSourceMock.LoadTargetColor("ZZZ", "Some Library")).Return(targetColorMock4);

            ReplayAndVerify(delegate
            {
                List<IColorContainer> resultingList = instance.GetAvailablePapersForLibrary("Some Library");

                Assert.AreEqual(4, resultingList.Count);
                Assert.AreSame(targetColorMock1, resultingList[0]);
                Assert.AreSame(targetColorMock2, resultingList[1]);
                Assert.AreSame(targetColorMock3, resultingList[2]);
                Assert.AreSame(targetColorMock4, resultingList[3]);
            });
        }

        [NUnit.Framework.Test]
        public void TestGetAvailablePapersForLibraryNoPaperLibrarySelected()
        {
            
            // An empty or null library name returns an empty list, not null, and makes no data
            // source call.
            ReplayAndVerify(delegate
            {
                List<IColorContainer> resultingList = instance.GetAvailablePapersForLibrary(string.Empty);
                Assert.AreEqual(0, resultingList.Count);

                resultingList = instance.GetAvailablePapersForLibrary(null);
                Assert.AreEqual(0, resultingList.Count);
            });
        }

        [NUnit.Framework.Test]
        public void TestGetColorbarList()
        {
            // Color bar names are sorted too: '1', '3', '2' come back as '1', '2', '3'.
            ArrayList retVal = new ArrayList();
            retVal.Add("1");
            retVal.Add("3");
            retVal.Add("2");

            Expect.Call(colorbarDataSourceMock.ListColorBarNames()).Return(retVal);

            ReplayAndVerify(delegate
            {
                List<string> resultingList = instance.GetColorbarList();

                Assert.AreEqual(3, resultingList.Count);
                Assert.AreEqual("1", resultingList[0]);
                Assert.AreEqual("2", resultingList[1]);
                Assert.AreEqual("3", resultingList[2]);
            });
        }

        [NUnit.Framework.Test]
        public void TestExitApplicationOnExit()
        {
            // ExitApplicationOnExit is a plain flag with no mock behind it.
            ReplayAndVerify(delegate
            {
                Assert.IsFalse(instance.ExitApplicationOnExit);
                instance.ExitApplicationOnExit = true;
                Assert.IsTrue(instance.ExitApplicationOnExit);
                instance.ExitApplicationOnExit = false;
                Assert.IsFalse(instance.ExitApplicationOnExit);
            });
        }

        [NUnit.Framework.Test]
        public void TestGetInkUnitDescriptionNonPerfectingPress()
        {
            // A real Press built by PressFactory is used here, so the unit count and type come
            // from the object itself. It is loaded once, and all sixteen description calls below
            // reuse it.
            Press press = PressFactory.Create("Dis Press", "", EPressType.ePressNormal, 6, 20, 20, 20, true, true);
            Expect.Call(pressDataSourceMock.LoadPress("Dis Press")).Return(press);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Dis Press";
                // On a normal press a front index maps to index plus one, so indices 0 to 5 give
                // units 1 to 6. Any index past the last unit gives 0, and every back-side index
                // gives 0.
                Assert.AreEqual(1, instance.GetInkUnitDescription(0, true));
                Assert.AreEqual(2, instance.GetInkUnitDescription(1, true));
                Assert.AreEqual(3, instance.GetInkUnitDescription(2, true));
                Assert.AreEqual(4, instance.GetInkUnitDescription(3, true));
                Assert.AreEqual(5, instance.GetInkUnitDescription(4, true));
                Assert.AreEqual(6, instance.GetInkUnitDescription(5, true));
                Assert.AreEqual(0, instance.GetInkUnitDescription(6, true));
                Assert.AreEqual(0, instance.GetInkUnitDescription(7, true));

                // Some random non-valid unit
                Assert.AreEqual(0, instance.GetInkUnitDescription(0, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(1, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(2, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(3, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(4, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(5, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(6, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(7, false));
            });

        }

        [NUnit.Framework.Test]
        public void TestGetInkUnitDescriptionPerfectingPress()
        {
            // On this perfector the results put units 1 to 3 on the back side and units 4 to 6 on
            // the front. Front index 0 gives 4, index 2 gives 6, and back indices 0 to 2 give 1 to
            // 3. Every other index gives 0.
            Press press = PressFactory.Create("Perfo", "",
                EPressType.ePressPerfector, 6, 20, 20, 20, true, true, 3);
            Expect.Call(pressDataSourceMock.LoadPress("Perfo")).Return(press);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Perfo";
                Assert.AreEqual(4, instance.GetInkUnitDescription(0, true));
                Assert.AreEqual(5, instance.GetInkUnitDescription(1, true));
                Assert.AreEqual(6, instance.GetInkUnitDescription(2, true));
                Assert.AreEqual(0, instance.GetInkUnitDescription(3, true));
                Assert.AreEqual(0, instance.GetInkUnitDescription(4, true));
                Assert.AreEqual(0, instance.GetInkUnitDescription(5, true));
                Assert.AreEqual(0, instance.GetInkUnitDescription(6, true));
                Assert.AreEqual(0, instance.GetInkUnitDescription(7, true));

                Assert.AreEqual(1, instance.GetInkUnitDescription(0, false));
                Assert.AreEqual(2, instance.GetInkUnitDescription(1, false));
                Assert.AreEqual(3, instance.GetInkUnitDescription(2, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(3, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(4, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(5, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(6, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(7, false));
            });
        }

        [NUnit.Framework.Test]
        public void TestGetInkUnitDescriptionReversePerfectingPress()
        {
            // A reverse perfector swaps the sides of the perfector case: front indices give units
            // 1 to 3, and back indices give units 4 to 6.
            Press press = PressFactory.Create("gnitcefreP", "",
                EPressType.ePressRevPerfector, 6, 20, 20, 20, true, true, 3);
            Expect.Call(pressDataSourceMock.LoadPress("gnitcefreP")).Return(press);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "gnitcefreP";
                Assert.AreEqual(1, instance.GetInkUnitDescription(0, true));
                Assert.AreEqual(2, instance.GetInkUnitDescription(1, true));
                Assert.AreEqual(3, instance.GetInkUnitDescription(2, true));
                Assert.AreEqual(0, instance.GetInkUnitDescription(3, true));
                Assert.AreEqual(0, instance.GetInkUnitDescription(4, true));
                Assert.AreEqual(0, instance.GetInkUnitDescription(5, true));
                Assert.AreEqual(0, instance.GetInkUnitDescription(6, true));
                Assert.AreEqual(0, instance.GetInkUnitDescription(7, true));

                Assert.AreEqual(4, instance.GetInkUnitDescription(0, false));
                Assert.AreEqual(5, instance.GetInkUnitDescription(1, false));
                Assert.AreEqual(6, instance.GetInkUnitDescription(2, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(3, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(4, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(5, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(6, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(7, false));
            });
        }

        [NUnit.Framework.Test]
        public void TestGetInkUnitDescriptionSuperPerfectingPress()
        {
            // On a super press both sides number their units from 1. Each side gives 1, 2, 3 for
            // indices 0 to 2 and 0 beyond that.
            Press press = PressFactory.Create("Super", "",
                EPressType.ePressSuper, 6, 20, 20, 20, true, true, 3);
            Expect.Call(pressDataSourceMock.LoadPress("Super")).Return(press);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Super";
                Assert.AreEqual(1, instance.GetInkUnitDescription(0, true));
                Assert.AreEqual(2, instance.GetInkUnitDescription(1, true));
                Assert.AreEqual(3, instance.GetInkUnitDescription(2, true));
                Assert.AreEqual(0, instance.GetInkUnitDescription(3, true));
                Assert.AreEqual(0, instance.GetInkUnitDescription(4, true));
                Assert.AreEqual(0, instance.GetInkUnitDescription(5, true));
                Assert.AreEqual(0, instance.GetInkUnitDescription(6, true));
                Assert.AreEqual(0, instance.GetInkUnitDescription(7, true));

                Assert.AreEqual(1, instance.GetInkUnitDescription(0, false));
                Assert.AreEqual(2, instance.GetInkUnitDescription(1, false));
                Assert.AreEqual(3, instance.GetInkUnitDescription(2, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(3, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(4, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(5, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(6, false));
                Assert.AreEqual(0, instance.GetInkUnitDescription(7, false));
            });
        }
        
        [NUnit.Framework.Test]
        public void TestGetInkColorFront()
        {
            // LoadInk takes the library first and the ink name second, the reverse of
            // SetProjectInk's name-then-library order. The color comes from the loaded ink's
            // GetColor.
            Expect.Call(colorDataSourceMock.LoadInk("Colors with Fish Names", "Salmon abc")).Return(inkMock);
            Expect.Call(inkMock.GetColor()).Return(Color.Salmon);

            ReplayAndVerify(delegate
            {
                instance.SetProjectInk(4, true, "Salmon abc", "Colors with Fish Names");
                Assert.AreEqual(Color.Salmon, instance.GetInkColor(4, true));
            });
        }


        [NUnit.Framework.Test]
        public void TestGetInkColorFrontSetEmpty()
        {
            // An ink set with an empty name and library leaves the unit empty, so GetInkColor
            // returns Color.Empty without calling LoadInk.
            ReplayAndVerify(delegate
            {
                instance.SetProjectInk(4, true, string.Empty, string.Empty);
                Assert.AreEqual(Color.Empty, instance.GetInkColor(4, true));
            });
        }

        [NUnit.Framework.Test]
        public void TestGetInkColorFrontNotSet()
        {

            ReplayAndVerify(delegate
            {
                // A unit that was never set returns Color.Empty and makes no data source call.
                Assert.AreEqual(Color.Empty, instance.GetInkColor(1, true));
            });
        }

        [NUnit.Framework.Test]
        public void TestGetInkColorFrontFailedToLoad()
        {
            // When LoadInk returns null, GetInkColor returns Color.Empty and does not call
            // GetColor, since no such call is recorded.
            Expect.Call(colorDataSourceMock.LoadInk("Troublesome Colors", "I can't be loaded")).Return(null);

            ReplayAndVerify(delegate
            {
                instance.SetProjectInk(2, true, "I can't be loaded", "Troublesome Colors");
                Assert.AreEqual(Color.Empty, instance.GetInkColor(2, true));
            });
        }
        
        [NUnit.Framework.Test]
        public void TestGetInkColorBack()
        {
            // Back-side inks load the same way, library first and then name, keyed by the same
            // unit index on the other side.
            Expect.Call(colorDataSourceMock.LoadInk("Pantoney", "Coral 123")).Return(inkMock);
            Expect.Call(inkMock.GetColor()).Return(Color.Coral);

            ReplayAndVerify(delegate
            {
                instance.SetProjectInk(3, false, "Coral 123", "Pantoney");
                Assert.AreEqual(Color.Coral, instance.GetInkColor(3, false));
            });
        }


        [NUnit.Framework.Test]
        public void TestGetInkColorBackNotSet()
        {

            ReplayAndVerify(delegate
            {
                // An unset back unit also gives Color.Empty.
                Assert.AreEqual(Color.Empty, instance.GetInkColor(4, false));
            });
        }

        [NUnit.Framework.Test]
        public void TestGetInkColorBackFailedToLoad()
        {
            // A back ink that fails to load likewise gives Color.Empty.
            Expect.Call(colorDataSourceMock.LoadInk("bleh", "Unloadable")).Return(null);

            ReplayAndVerify(delegate
            {
                instance.SetProjectInk(3, false, "Unloadable", "bleh");
                Assert.AreEqual(Color.Empty, instance.GetInkColor(3, false));
            });
        }

        [NUnit.Framework.Test]
        public void TestIsProjectTemplateNameAvailable()
        {
            // Availability depends only on whether the stored name is non-empty: false at first,
            // true after a name is set, and false again after string.Empty. No data source is
            // consulted.
            ReplayAndVerify(delegate
            {
                Assert.IsFalse(instance.IsProjectTemplateNameAvailable());

                instance.UpdateProjectName("Some Name");
                Assert.IsTrue(instance.IsProjectTemplateNameAvailable());
            
                instance.UpdateProjectName(string.Empty);
                Assert.IsFalse(instance.IsProjectTemplateNameAvailable());
            
            });
        }

        [NUnit.Framework.Test]
        public void TestIsPressSelected()
        {
            // Selection is judged from the press name alone, without loading the press. Both null
            // and string.Empty count as unselected.
            ReplayAndVerify(delegate
            {
                 Assert.IsFalse(instance.IsPressSelected());

                instance.ProjectPressName = "Some Press";
                Assert.IsTrue(instance.IsPressSelected());
            
                instance.ProjectPressName = string.Empty;
                Assert.IsFalse(instance.IsPressSelected());
            });
        }

        [NUnit.Framework.Test]
        public void TestIsPaperSelected()
        {
            // Front and back papers are tracked independently. Setting one side to an empty name
            // and library unselects only that side.
            ReplayAndVerify(delegate
            {
                Assert.IsFalse(instance.IsPaperSelected(true));
                Assert.IsFalse(instance.IsPaperSelected(false));

                instance.SetProjectPaper("Some Name", "Some Lib");
                Assert.IsTrue(instance.IsPaperSelected(true));
                Assert.IsFalse(instance.IsPaperSelected(false));

                instance.SetProjectPaperBack("Some Name", "Some Lib");
                Assert.IsTrue(instance.IsPaperSelected(true));
                Assert.IsTrue(instance.IsPaperSelected(false));

                instance.SetProjectPaperBack(string.Empty, string.Empty);
                Assert.IsTrue(instance.IsPaperSelected(true));
                Assert.IsFalse(instance.IsPaperSelected(false));

                instance.SetProjectPaper(string.Empty, string.Empty);
                Assert.IsFalse(instance.IsPaperSelected(true));
                Assert.IsFalse(instance.IsPaperSelected(false));
            });
        }

        [NUnit.Framework.Test]
        public void TestIsColorbarSelected()
        {
            // Front and back color bars are likewise independent, and assigning string.Empty
            // clears one side.
            ReplayAndVerify(delegate
            {
                Assert.IsFalse(instance.IsColorbarSelected(true));
                Assert.IsFalse(instance.IsColorbarSelected(false));

                instance.ProjectColorbar = "Something";
                Assert.IsTrue(instance.IsColorbarSelected(true));
                Assert.IsFalse(instance.IsColorbarSelected(false));

                instance.ProjectColorbarBack = "Something else";
                Assert.IsTrue(instance.IsColorbarSelected(true));
                Assert.IsTrue(instance.IsColorbarSelected(false));

                instance.ProjectColorbar = string.Empty;
                Assert.IsFalse(instance.IsColorbarSelected(true));
                Assert.IsTrue(instance.IsColorbarSelected(false));

                instance.ProjectColorbarBack = string.Empty;
                Assert.IsFalse(instance.IsColorbarSelected(true));
                Assert.IsFalse(instance.IsColorbarSelected(false));
            });
        }

        [NUnit.Framework.Test]
        public void TestLoadProjectTemplate()
        {
            // The loaded project's fields map onto the model: StrName to the template name,
            // StrPress to the press name, StrPaperReflColName and StrPaperReflLibName to the front
            // paper, and StrColorBarFrontBottom to the front color bar.
            Project loadedProject = new Project(false);
            loadedProject.StrName = "Proj 1";
            loadedProject.StrPress = "Press";
            loadedProject.StrPaperReflColName = "Paper 1";
            loadedProject.StrPaperReflLibName = "Lib 1";
            loadedProject.StrColorBarFrontBottom = "Bar 1";

            // LoadPress is recorded once but GetPressType twice. The two IsPerfectingPress calls
            // reuse the press loaded for the new name and ask only for its type again.
            Expect.Call(projectDataSourceMock.LoadProject("Load this project")).Return(loadedProject);
            Expect.Call(pressDataSourceMock.LoadPress("Press")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);

            ReplayAndVerify(delegate
            {
                instance.LoadProjectTemplate("Load this project");
                Assert.AreEqual("Proj 1", instance.GetProjectTemplateName());
                Assert.AreEqual("Press", instance.ProjectPressName);
                Assert.AreEqual("Paper 1", instance.ProjectPaper.Name);
                Assert.AreEqual("Lib 1", instance.ProjectPaper.Library);
                Assert.AreEqual("Bar 1", instance.ProjectColorbar);
                Assert.IsFalse(instance.IsPerfectingPress());
                Assert.IsFalse(instance.IsPerfectingPress());
            });

        }

        [NUnit.Framework.Test]
        public void TestSaveProject()
        {
            /* For simplicity, just doing a normal test that all calls go through */
            Expect.Call(pressDataSourceMock.LoadPress("Normal")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);

            // A bare call on a mock while recording is itself an expectation. The save must
            // validate the front paper and front inks of the model's project, the object the
            // factory handed out in SetupImpl, and then store it.
            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);
            projectEditorHelperMock.ValidateFrontInks(project);

            projectDataSourceMock.StoreProject(project);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Normal";
                instance.SaveProject();
            });
        }

        [NUnit.Framework.Test]
        public void TestSaveProjectPerfecting()
        {
            /* For simplicity, just doing a normal test that all calls go through */
            Expect.Call(pressDataSourceMock.LoadPress("Perfetrix")).Return(pressMock);
            // For a perfecting press the back paper and back inks are also validated, after the
            // front checks and before StoreProject.
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressRevPerfector);

            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);
            projectEditorHelperMock.ValidateFrontInks(project);
            projectEditorHelperMock.ValidateBackSheetPaperTargetColor(project);
            projectEditorHelperMock.ValidateBackInks(project);

            projectDataSourceMock.StoreProject(project);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Perfetrix";
                instance.SaveProject();
            });
        }

        [NUnit.Framework.Test]
        public void TestSaveProjectPaperWontLoad()
        {
            Expect.Call(pressDataSourceMock.LoadPress("Normal")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);
            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);

            // LastCall.Throw makes the most recently recorded call throw, here the front paper
            // check, so it must stay right after that call. The save replaces the thrown message
            // with its own, which on a normal press reads 'No paper was selected'.
            LastCall.Throw(new System.Exception("Boom"));
          
            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Normal";

                try
                {
                    instance.SaveProject();
                    Assert.Fail("should have thrown");
                }
                catch (System.Exception ex)
                {
                    Assert.AreEqual("No paper was selected", ex.Message);
                }
            });
           
        }

        [NUnit.Framework.Test]
        public void TestSaveProjectPaperWontLoadPerfecting()
        {
            // The same failure on a perfecting press uses top-side wording. Nothing after the
            // front paper check is recorded, so the save must stop there.
            Expect.Call(pressDataSourceMock.LoadPress("P")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressPerfector);
            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);

            LastCall.Throw(new System.Exception("Boom"));
          
            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "P";

                try
                {
                    instance.SaveProject();
                    Assert.Fail("should have thrown");
                }
                catch (System.Exception ex)
                {
                    Assert.AreEqual("No top side paper was selected", ex.Message);
                }
            });

        }

        [NUnit.Framework.Test]
        public void TestSaveProjectPaperInvalidSystemSetting()
        {
            Expect.Call(pressDataSourceMock.LoadPress("Normal")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);
            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);

            // An ExceptionInvalidIllumObsOrDensityStatus is handled apart from other exceptions.
            // The save asks the helper to move the project to common target color settings,
            // passing false because the press is not perfecting, and a false answer ends the save
            // with the paper settings message.
            LastCall.Throw(new ExceptionInvalidIllumObsOrDensityStatus("Bad Color", "Bad Library"));

            Expect.Call(projectEditorHelperMock.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(false, project)).Return(false);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Normal";

                try
                {
                    instance.SaveProject();
                    Assert.Fail("should have thrown");
                }
                catch (System.Exception ex)
                {
                    Assert.AreEqual("Paper's Illuminant Observer or Density Status does not match the system settings.", ex.Message);
                }
            });

        }

        [NUnit.Framework.Test]
        public void TestSaveProjectPaperInvalidSystemSettingPerfecting()
        {
            Expect.Call(pressDataSourceMock.LoadPress("P")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressSuper);
            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);

            LastCall.Throw(new ExceptionInvalidIllumObsOrDensityStatus("Bad Color", "Bad Library"));

            // The helper's first argument follows IsPerfectingPress and is true for this super
            // press. A refusal gives the 'Top Paper's' form of the message.
            Expect.Call(projectEditorHelperMock.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(true, project)).Return(false);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "P";

                try
                {
                    instance.SaveProject();
                    Assert.Fail("should have thrown");
                }
                catch (System.Exception ex)
                {
                    Assert.AreEqual("Top Paper's Illuminant Observer or Density Status does not match the system settings.", ex.Message);
                }
            });
       
        }

        [NUnit.Framework.Test]
        public void TestSaveProjectPaperInvalidSystemSettingUpdated()
        {
            Expect.Call(pressDataSourceMock.LoadPress("Normal")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);
            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);

            LastCall.Throw(new ExceptionInvalidIllumObsOrDensityStatus("Bad Color", "Bad Library"));

            // When the helper reports success the save carries on. It validates the front inks and
            // stores the project without repeating the front paper check, since only one such call
            // is recorded.
            Expect.Call(projectEditorHelperMock.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(false, project)).Return(true);
            projectEditorHelperMock.ValidateFrontInks(project);
            projectDataSourceMock.StoreProject(project);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Normal";
                instance.SaveProject();
            });

        }

        [NUnit.Framework.Test]
        public void TestSaveProjectPaperInvalidSystemSettingUpdatedPerfecting()
        {
            Expect.Call(pressDataSourceMock.LoadPress("P")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressRevPerfector);
            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);

            LastCall.Throw(new ExceptionInvalidIllumObsOrDensityStatus("Bad Color", "Bad Library"));

            // On a perfecting press the resumed save goes through the front inks, back paper and
            // back inks before it stores the project.
            Expect.Call(projectEditorHelperMock.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(true, project)).Return(true);
            projectEditorHelperMock.ValidateFrontInks(project);
            projectEditorHelperMock.ValidateBackSheetPaperTargetColor(project);
            projectEditorHelperMock.ValidateBackInks(project);
            projectDataSourceMock.StoreProject(project);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "P";
                instance.SaveProject();
            });

        }

        [NUnit.Framework.Test]
        public void TestSaveProjectBackPaperWontLoad()
        {
            Expect.Call(pressDataSourceMock.LoadPress("P")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressPerfector);
            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);
            projectEditorHelperMock.ValidateFrontInks(project);

            projectEditorHelperMock.ValidateBackSheetPaperTargetColor(project);
            // A generic failure in the back paper check, after both front checks pass, becomes 'No
            // bottom side paper was selected'.
            LastCall.Throw(new System.Exception("Boom"));

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "P";

                try
                {
                    instance.SaveProject();
                    Assert.Fail("should have thrown");
                }
                catch (System.Exception ex)
                {
                    Assert.AreEqual("No bottom side paper was selected", ex.Message);
                }
            });

        }

        [NUnit.Framework.Test]
        public void TestSaveProjectBackPaperInvalidSystemSetting()
        {
            Expect.Call(pressDataSourceMock.LoadPress("P")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressPerfector);
            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);
            projectEditorHelperMock.ValidateFrontInks(project);

            projectEditorHelperMock.ValidateBackSheetPaperTargetColor(project);
            LastCall.Throw(new ExceptionInvalidIllumObsOrDensityStatus("Bad Color", "Bad Library"));

            // A settings mismatch on the back paper goes to the same helper with true, and a
            // refusal gives the 'Bottom Paper's' message.
            Expect.Call(projectEditorHelperMock.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(true, project)).Return(false);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "P";

                try
                {
                    instance.SaveProject();
                    Assert.Fail("should have thrown");
                }
                catch (System.Exception ex)
                {
                    Assert.AreEqual("Bottom Paper's Illuminant Observer or Density Status does not match the system settings.", ex.Message);
                }
            });
        }

        [NUnit.Framework.Test]
        public void TestSaveProjectBackPaperInvalidSystemSettingUpdated()
        {
            Expect.Call(pressDataSourceMock.LoadPress("P")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressPerfector);
            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);
            projectEditorHelperMock.ValidateFrontInks(project);

            projectEditorHelperMock.ValidateBackSheetPaperTargetColor(project);
            LastCall.Throw(new ExceptionInvalidIllumObsOrDensityStatus("Bad Color", "Bad Library"));

            // After the helper resolves a back paper mismatch, only the back inks remain to check
            // before the store.
            Expect.Call(projectEditorHelperMock.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(true, project)).Return(true);
            projectEditorHelperMock.ValidateBackInks(project);
            projectDataSourceMock.StoreProject(project);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "P";

                instance.SaveProject();
            });
        }

        [NUnit.Framework.Test]
        public void TestSaveProjectInkWontLoad()
        {
            Expect.Call(pressDataSourceMock.LoadPress("Normal")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);
            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);
            projectEditorHelperMock.ValidateFrontInks(project);

            // Any generic exception from the front ink check becomes 'Failed loading a selected
            // ink', whatever its own message says, on normal and perfecting presses alike.
            LastCall.Throw(new System.Exception("Boomy"));
           
            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Normal";

                try
                {
                    instance.SaveProject();
                    Assert.Fail("should have thrown");
                }
                catch (System.Exception ex)
                {
                    Assert.AreEqual("Failed loading a selected ink", ex.Message);
                }
            });
        }

        [NUnit.Framework.Test]
        public void TestSaveProjectInkWontLoadPerfecting()
        {
            Expect.Call(pressDataSourceMock.LoadPress("P")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressRevPerfector);
            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);
            projectEditorHelperMock.ValidateFrontInks(project);

            // The same mapping applies with a different thrown text, so the thrown message is
            // never passed on.
            LastCall.Throw(new System.Exception("kapow"));

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "P";

                try
                {
                    instance.SaveProject();
                    Assert.Fail("should have thrown");
                }
                catch (System.Exception ex)
                {
                    Assert.AreEqual("Failed loading a selected ink", ex.Message);
                }
            });
        }

        [NUnit.Framework.Test]
        public void TestSaveProjectInkInvalidSystemSetting()
        {
            Expect.Call(pressDataSourceMock.LoadPress("Normal")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);
            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);
            projectEditorHelperMock.ValidateFrontInks(project);

            // An ink settings mismatch the helper cannot resolve produces a message that quotes
            // the color and library carried by the exception, here 'Bad Color' and 'Bad Library'.
            LastCall.Throw(new ExceptionInvalidIllumObsOrDensityStatus("Bad Color", "Bad Library"));

            Expect.Call(projectEditorHelperMock.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(false, project)).Return(false);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Normal";

                try
                {
                    instance.SaveProject();
                    Assert.Fail("should have thrown");
                }
                catch (System.Exception ex)
                {
                    Assert.AreEqual("Illuminant Observer or Density Status for Color [Bad Color] in Color Library [Bad Library] is invalid for system settings.", ex.Message);
                }
            });
        }

        [NUnit.Framework.Test]
        public void TestSaveProjectInkInvalidSystemSettingPerfecting()
        {
            Expect.Call(pressDataSourceMock.LoadPress("P")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressRevPerfector);
            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);
            projectEditorHelperMock.ValidateFrontInks(project);

            LastCall.Throw(new ExceptionInvalidIllumObsOrDensityStatus("Bad Color", "Bad Library"));

            // The perfecting variant passes true to the helper but gives the same ink message,
            // which names no side.
            Expect.Call(projectEditorHelperMock.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(true, project)).Return(false);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "P";

                try
                {
                    instance.SaveProject();
                    Assert.Fail("should have thrown");
                }
                catch (System.Exception ex)
                {
                    Assert.AreEqual("Illuminant Observer or Density Status for Color [Bad Color] in Color Library [Bad Library] is invalid for system settings.", ex.Message);
                }
            });
        }

        [NUnit.Framework.Test]
        public void TestSaveProjectInkInvalidSystemSettingUpdated()
        {
            Expect.Call(pressDataSourceMock.LoadPress("Normal")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);
            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);
            projectEditorHelperMock.ValidateFrontInks(project);

            LastCall.Throw(new ExceptionInvalidIllumObsOrDensityStatus("Bad Color", "Bad Library"));

            // When the helper resolves the ink settings on a normal press, the save goes straight
            // to StoreProject.
            Expect.Call(projectEditorHelperMock.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(false, project)).Return(true);
            projectDataSourceMock.StoreProject(project);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Normal";
                instance.SaveProject();
            });
        }

        [NUnit.Framework.Test]
        public void TestSaveProjectInkInvalidSystemSettingUpdatedPerfecting()
        {
            Expect.Call(pressDataSourceMock.LoadPress("P")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressPerfector);
            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);
            projectEditorHelperMock.ValidateFrontInks(project);

            LastCall.Throw(new ExceptionInvalidIllumObsOrDensityStatus("Bad Color", "Bad Library"));

            // On a perfecting press, a resolved front ink mismatch is followed by the back paper
            // and back ink checks before the store.
            Expect.Call(projectEditorHelperMock.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(true, project)).Return(true);
            projectEditorHelperMock.ValidateBackSheetPaperTargetColor(project);
            projectEditorHelperMock.ValidateBackInks(project);
            projectDataSourceMock.StoreProject(project);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "P";
                instance.SaveProject();
            });
        }

        [NUnit.Framework.Test]
        public void TestSaveProjectBackInkWontLoad()
        {
            Expect.Call(pressDataSourceMock.LoadPress("P")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressPerfector);
            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);
            projectEditorHelperMock.ValidateFrontInks(project);
            projectEditorHelperMock.ValidateBackSheetPaperTargetColor(project);

            projectEditorHelperMock.ValidateBackInks(project);
            // A generic failure from the back ink check also becomes 'Failed loading a selected
            // ink'.
            LastCall.Throw(new System.Exception("Boom"));

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "P";

                try
                {
                    instance.SaveProject();
                    Assert.Fail("should have thrown");
                }
                catch (System.Exception ex)
                {
                    Assert.AreEqual("Failed loading a selected ink", ex.Message);
                }
            });
        }

        [NUnit.Framework.Test]
        public void TestSaveProjectBackInkInvalidSystemSetting()
        {
            Expect.Call(pressDataSourceMock.LoadPress("P")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressPerfector);
            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);
            projectEditorHelperMock.ValidateFrontInks(project);
            projectEditorHelperMock.ValidateBackSheetPaperTargetColor(project);

            projectEditorHelperMock.ValidateBackInks(project);
            // A back ink mismatch the helper cannot resolve gives the same color and library
            // message as on the front.
            LastCall.Throw(new ExceptionInvalidIllumObsOrDensityStatus("Bad Color", "Bad Library"));

            Expect.Call(projectEditorHelperMock.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(true, project)).Return(false);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "P";

                try
                {
                    instance.SaveProject();
                    Assert.Fail("should have thrown");
                }
                catch (System.Exception ex)
                {
                    Assert.AreEqual("Illuminant Observer or Density Status for Color [Bad Color] in Color Library [Bad Library] is invalid for system settings.", ex.Message);
                }
            });
        }

        [NUnit.Framework.Test]
        public void TestSaveProjectBackInkInvalidSystemSettingUpdated()
        {
            Expect.Call(pressDataSourceMock.LoadPress("P")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressPerfector);
            projectEditorHelperMock.ValidateFrontSheetPaperTargetColor(project);
            projectEditorHelperMock.ValidateFrontInks(project);
            projectEditorHelperMock.ValidateBackSheetPaperTargetColor(project);

            projectEditorHelperMock.ValidateBackInks(project);
            LastCall.Throw(new ExceptionInvalidIllumObsOrDensityStatus("Bad Color", "Bad Library"));

            // A resolved back ink mismatch leads straight to StoreProject, since the back inks are
            // the last check.
            Expect.Call(projectEditorHelperMock.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(true, project)).Return(true);
            projectDataSourceMock.StoreProject(project);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "P";
                instance.SaveProject();
            });
        }

        [NUnit.Framework.Test]
        public void TestCreatePress()
        {
            // The press creator comes from the launcher container, and the name its create
            // sequence returns is passed back unchanged.
            Expect.Call(libraryCreatorContainer.PressCreator).Return(pressCreatorMock);
            Expect.Call(pressCreatorMock.LaunchCreateSequence(ownerMock)).Return("The Created Press");

            ReplayAndVerify(delegate
            {
                Assert.AreEqual("The Created Press", instance.CreatePress(ownerMock));
            });
        }
        
        [NUnit.Framework.Test]
        public void TestCreatePressNothingCreated()
        {
            Expect.Call(libraryCreatorContainer.PressCreator).Return(pressCreatorMock);
            // An empty result from the press creator comes back as string.Empty. The paper, ink
            // and color bar paths instead turn an empty result into null.
            Expect.Call(pressCreatorMock.LaunchCreateSequence(ownerMock)).Return(string.Empty);

            ReplayAndVerify(delegate
            {
                Assert.AreEqual(string.Empty, instance.CreatePress(ownerMock));
            });
        }
        
        [NUnit.Framework.Test]
        public void TestCreatePaper()
        {
            // The second argument goes to the paper create sequence and also picks the library.
            // Once a name comes back, ListColorGroupNames is read, and index 0 selects 'Lib 1'.
            Expect.Call(libraryCreatorContainer.TargetCreator).Return(targetCreatorMock);
            Expect.Call(targetCreatorMock.LaunchPaperCreateSequence(ownerMock, 0)).Return("My New Paper");
            ArrayList libraryResults = new ArrayList();
            libraryResults.Add("Lib 1");
            libraryResults.Add("Lib 2");
            libraryResults.Add("Lib 3");
            Expect.Call(colorDataSourceMock.ListColorGroupNames()).Return(libraryResults);

            ReplayAndVerify(delegate
            {
                // The returned pair joins the launcher's name with the library picked by that
                // index.
                TargetNameAndLibraryPair newPair = instance.CreatePaper(ownerMock, 0);
                Assert.AreEqual("Lib 1", newPair.Library);
                Assert.AreEqual("My New Paper", newPair.Name);
            });
        }
        
        [NUnit.Framework.Test]
        public void TestCreatePaperNothingCreated()
        {
            Expect.Call(libraryCreatorContainer.TargetCreator).Return(targetCreatorMock);
            // With an empty name CreatePaper returns null and never lists the libraries, since no
            // such call is recorded.
            Expect.Call(targetCreatorMock.LaunchPaperCreateSequence(ownerMock, 2)).Return(string.Empty);

            ReplayAndVerify(delegate
            {
                Assert.IsNull(instance.CreatePaper(ownerMock, 2));
            });
        }
        
        [NUnit.Framework.Test]
        public void TestCreateInk()
        {
            Expect.Call(libraryCreatorContainer.TargetCreator).Return(targetCreatorMock);
            // Ink creation follows the paper path but uses the solid ink sequence. Index 2 selects
            // the third of the four listed libraries, 'Lib C'.
            Expect.Call(targetCreatorMock.LaunchSolidInkCreateSequence(ownerMock, 2)).Return("My New Ink");
            ArrayList libraryResults = new ArrayList();
            libraryResults.Add("Lib A");
            libraryResults.Add("Lib B");
            libraryResults.Add("Lib C");
            libraryResults.Add("Lib D");
            Expect.Call(colorDataSourceMock.ListColorGroupNames()).Return(libraryResults);

            ReplayAndVerify(delegate
            {
                TargetNameAndLibraryPair newPair = instance.CreateInk(ownerMock, 2);
                Assert.AreEqual("Lib C", newPair.Library);
                Assert.AreEqual("My New Ink", newPair.Name);
            });
        }
        
        [NUnit.Framework.Test]
        public void TestCreateInkNothingCreated()
        {
            Expect.Call(libraryCreatorContainer.TargetCreator).Return(targetCreatorMock);
            // An empty ink name gives null without a library lookup.
            Expect.Call(targetCreatorMock.LaunchSolidInkCreateSequence(ownerMock, 4)).Return(string.Empty);

            ReplayAndVerify(delegate
            {
                Assert.IsNull(instance.CreateInk(ownerMock, 4));
            });
        }
        
        [NUnit.Framework.Test]
        public void TestImportColorbar()
        {
            // Color bar import goes through the container's importer and returns the imported name
            // as it is.
            Expect.Call(libraryCreatorContainer.ColorbarImporter).Return(colorbarImporterLauncher);
            Expect.Call(colorbarImporterLauncher.LaunchImportColorbarSequence(ownerMock)).Return("The Imported Colorbar");

            ReplayAndVerify(delegate
            {
                Assert.AreEqual("The Imported Colorbar", instance.ImportColorbar(ownerMock));
            });
        }
        
        [NUnit.Framework.Test]
        public void TestImportColorbarNothingImportedEmptyString()
        {
            // Both empty and null import results come back as null.
            Expect.Call(libraryCreatorContainer.ColorbarImporter).Return(colorbarImporterLauncher);
            Expect.Call(colorbarImporterLauncher.LaunchImportColorbarSequence(ownerMock)).Return(string.Empty);

            ReplayAndVerify(delegate
            {
                Assert.IsNull(instance.ImportColorbar(ownerMock));
            });
        }
        
        [NUnit.Framework.Test]
        public void TestImportColorbarNothingImportedNull()
        {
            Expect.Call(libraryCreatorContainer.ColorbarImporter).Return(colorbarImporterLauncher);
            Expect.Call(colorbarImporterLauncher.LaunchImportColorbarSequence(ownerMock)).Return(null);

            ReplayAndVerify(delegate
            {
                Assert.IsNull(instance.ImportColorbar(ownerMock));
            });
        }
        
        [NUnit.Framework.Test]
        public void TestCreateColorbar()
        {
            // Color bar creation uses the container's color bar creator and, like import, maps an
            // empty or null result to null.
            Expect.Call(libraryCreatorContainer.ColorbarCreator).Return(colorbarCreatorLauncher);
            Expect.Call(colorbarCreatorLauncher.LaunchCreateSequence(ownerMock)).Return("The Created Colorbar");

            ReplayAndVerify(delegate
            {
                Assert.AreEqual("The Created Colorbar", instance.CreateColorbar(ownerMock));
            });
        }
        
        [NUnit.Framework.Test]
        public void TestCreateColorbarEmptyString()
        {
            Expect.Call(libraryCreatorContainer.ColorbarCreator).Return(colorbarCreatorLauncher);
            Expect.Call(colorbarCreatorLauncher.LaunchCreateSequence(ownerMock)).Return(string.Empty);

            ReplayAndVerify(delegate
            {
                Assert.IsNull(instance.CreateColorbar(ownerMock));
            });
        }
        
        [NUnit.Framework.Test]
        public void TestCreateColorbarImportedNull()
        {
            Expect.Call(libraryCreatorContainer.ColorbarCreator).Return(colorbarCreatorLauncher);
            Expect.Call(colorbarCreatorLauncher.LaunchCreateSequence(ownerMock)).Return(null);

            ReplayAndVerify(delegate
            {
                Assert.IsNull(instance.CreateColorbar(ownerMock));
            });
        }
        
        [NUnit.Framework.Test]
        public void TestIsPaperSelectionComplete()
        {
            // On a normal press only the front paper is needed for the paper step to be complete.
            Expect.Call(pressDataSourceMock.LoadPress("Press")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);
            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Press";
                instance.SetProjectPaper("Name", "lib");
                Assert.IsTrue(instance.IsPaperSelectionComplete());
            });
        }
        
        [NUnit.Framework.Test]
        public void TestIsPaperSelectionCompleteNo()
        {

            // With no front paper the answer is false before any press lookup, so 'Press' is never
            // loaded.
            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Press";
                Assert.IsFalse(instance.IsPaperSelectionComplete());
            });
        }
        
        [NUnit.Framework.Test]
        public void TestIsPaperSelectionCompletePerfecting()
        {
            // A perfecting press needs both the front and the back paper.
            Expect.Call(pressDataSourceMock.LoadPress("Press")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressPerfector);
            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Press";
                instance.SetProjectPaper("Name", "lib");
                instance.SetProjectPaperBack("Name 2", "lib 2");
                Assert.IsTrue(instance.IsPaperSelectionComplete());
            });
        }
        
        [NUnit.Framework.Test]
        public void TestIsPaperSelectionCompletePerfectingNo()
        {
            // A front paper alone is not enough on a perfecting press, and the press is loaded to
            // find that out.
            Expect.Call(pressDataSourceMock.LoadPress("Press")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressPerfector);
            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Press";
                instance.SetProjectPaper("Name", "lib");
                Assert.IsFalse(instance.IsPaperSelectionComplete());
            });
        }
        
        [NUnit.Framework.Test]
        public void TestIsColorbarSelectionComplete()
        {
            // A normal press needs only the front color bar.
            Expect.Call(pressDataSourceMock.LoadPress("Yo")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Yo";
                instance.ProjectColorbar = "Some Colorbar";
                Assert.IsTrue(instance.IsColorbarSelectionComplete());
            });
        }

        [NUnit.Framework.Test]
        public void TestIsColorbarSelectionCompleteNo()
        {

            // A missing front color bar ends the check at false before the press, whatever its
            // name, is loaded.
            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Doesn't matter";
                Assert.IsFalse(instance.IsColorbarSelectionComplete());
            });
        }

        [NUnit.Framework.Test]
        public void TestIsColorbarSelectionCompletePerfecting()
        {
            // A reverse perfector needs both color bars.
            Expect.Call(pressDataSourceMock.LoadPress("Some Perfo")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressRevPerfector);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Some Perfo";
                instance.ProjectColorbar = "CB 1";
                instance.ProjectColorbarBack = "CB 2";
                Assert.IsTrue(instance.IsColorbarSelectionComplete());
            });
        }

        [NUnit.Framework.Test]
        public void TestIsColorbarSelectionCompletePerfectingNo()
        {
            // A super press with only the front bar set is incomplete.
            Expect.Call(pressDataSourceMock.LoadPress("Some Perfo")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressSuper);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Some Perfo";
                instance.ProjectColorbar = "CB 1";
                Assert.IsFalse(instance.IsColorbarSelectionComplete());
            });
        }

        [NUnit.Framework.Test]
        public void TestAreInksSelected()
        {
            // One front ink is enough on a normal press.
            Expect.Call(pressDataSourceMock.LoadPress("Normal Press")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressNormal);

            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Normal Press";
                instance.SetProjectInk(2, true, "Cyan", "My Colors");
                Assert.IsTrue(instance.AreInksSelected());
            });
        }

        [NUnit.Framework.Test]
        public void TestAreInksSelectedNo()
        {
            // With no inks and no press the check is false and loads nothing.
            ReplayAndVerify(delegate
            {
                Assert.IsFalse(instance.AreInksSelected());
            });
        }

        [NUnit.Framework.Test]
        public void TestAreInksSelectedPerfecting()
        {
            // A perfecting press needs at least one ink on each side. The same unit index may be
            // used on both sides, because the sides are stored apart.
            Expect.Call(pressDataSourceMock.LoadPress("Perfectly Perfecting")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressRevPerfector);
            
            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Perfectly Perfecting";
                instance.SetProjectInk(2, true, "Cyan", "My Colors");
                instance.SetProjectInk(2, false, "Blue", "My Colors");
                Assert.IsTrue(instance.AreInksSelected());
            });
        }

        [NUnit.Framework.Test]
        public void TestAreInksSelectedPerfectingNo()
        {
            // A front ink alone fails the check on a perfecting press.
            Expect.Call(pressDataSourceMock.LoadPress("Perfectly Perfecting")).Return(pressMock);
            Expect.Call(pressMock.GetPressType()).Return(EPressType.ePressRevPerfector);
            ReplayAndVerify(delegate
            {
                instance.ProjectPressName = "Perfectly Perfecting";
                instance.SetProjectInk(2, true, "Cyan", "My Colors");
                Assert.IsFalse(instance.AreInksSelected());
            });
        }

        [NUnit.Framework.Test]
        public void TestLaunchWizardOnStartup()
        {
            // LaunchWizardOnStartup is not cached. Each read goes to the ini file mock, so the two
            // reads use up the true and false answers in turn, and each assignment writes straight
            // through to SetLaunchEditorsTutorialOnStartup.
            Expect.Call(ats2IniFileMock.IsLaunchEditorsTutorialOnStartup()).Return(true);
            Expect.Call(ats2IniFileMock.IsLaunchEditorsTutorialOnStartup()).Return(false);

            ats2IniFileMock.SetLaunchEditorsTutorialOnStartup(true);
            ats2IniFileMock.SetLaunchEditorsTutorialOnStartup(false);


            ReplayAndVerify(delegate
            {
                Assert.IsTrue(instance.LaunchWizardOnStartup);
                Assert.IsFalse(instance.LaunchWizardOnStartup);

                instance.LaunchWizardOnStartup = true;
                instance.LaunchWizardOnStartup = false;

            });

        }

        #region mocks

        /// <summary>
        /// Builds a new mock for every collaborator. CreateMock gives strict Rhino Mocks objects,
        /// so any call a test does not record fails it. The model's constructor is handed to
        /// StoreConstructor as a delegate. CreateProject is recorded first, so building the model
        /// takes the shared project field, which the save tests then expect to be validated and
        /// stored.
        /// </summary>
        protected override void SetupImpl()
        {
            projectFactoryMock = Mocks.CreateMock<ProjectFactory>();
            pressDataSourceMock = Mocks.CreateMock<PressDataSource>();
            projectDataSourceMock = Mocks.CreateMock<ProjectDataSource>();
            pressPerfectedMock = Mocks.CreateMock<PressPerfected>();
            colorDataSourceMock = Mocks.CreateMock<ColorDataSource>();
            colorbarDataSourceMock = Mocks.CreateMock<ColorBarDataSource>();
            projectEditorHelperMock = Mocks.CreateMock<ProjectEditorHelper>();
            libraryCreatorContainer = Mocks.CreateMock<LibraryCreatorLauncherContainer>();
            colorbarCreatorLauncher = Mocks.CreateMock<ILibraryCreatorLauncher>();
            inkMock = Mocks.CreateMock<Ink>();
            pressMock = Mocks.CreateMock<Press>();
            targetColorMock1 = Mocks.CreateMock<TargetColor>();
            targetColorMock2 = Mocks.CreateMock<TargetColor>();
            targetColorMock3 = Mocks.CreateMock<TargetColor>();
            targetColorMock4 = Mocks.CreateMock<TargetColor>();
            ownerMock = Mocks.CreateMock<IWin32Window>();
            pressCreatorMock = Mocks.CreateMock<ILibraryCreatorLauncher>();
            targetCreatorMock = Mocks.CreateMock<ITargetLibraryCreatorLauncher>();
            colorbarImporterLauncher = Mocks.CreateMock<ILibraryImporterLauncher>();
            ats2IniFileMock = Mocks.CreateMock<IATS2IniFile>();

            // The model is built around this project, and the save tests pass this same reference
            // to their recorded helper and store calls.
            project = new Project(false);

            // Every test inherits this expectation. A test that triggers another CreateProject,
            // such as InitWizard or ClearExistingProject, must record one of its own.
            Expect.Call(projectFactoryMock.CreateProject()).Return(project);

            StoreConstructor(delegate
            {
                // Eight collaborators are passed in. The press, target and color bar launchers are
                // reached through libraryCreatorContainer, and the other mocks reach the model
                // only as return values or arguments in single tests.
                instance = new EditorWizardModel(
                    projectFactoryMock,
                    pressDataSourceMock,
                    projectDataSourceMock,
                    colorDataSourceMock,
                    colorbarDataSourceMock,
                    projectEditorHelperMock,
                    libraryCreatorContainer,
                    ats2IniFileMock );
            });

        }
        #endregion mocks

        #region Instance Variables
        /// <summary>
        /// The model under test, assigned inside the stored constructor delegate.
        /// </summary>
        private EditorWizardModel instance;

        private ProjectFactory projectFactoryMock;
        private PressDataSource pressDataSourceMock;
        private Press pressMock;
        /// <summary>
        /// Kept apart from pressMock because TumblerLocation, needed for the perfector ink well
        /// counts, is read from this type.
        /// </summary>
        private PressPerfected pressPerfectedMock;
        private ProjectDataSource projectDataSourceMock;
        private ColorDataSource colorDataSourceMock;
        private ColorBarDataSource colorbarDataSourceMock;
        private ProjectEditorHelper projectEditorHelperMock;
        /// <summary>
        /// Hands out the press, target and color bar launchers that the create and import methods
        /// call.
        /// </summary>
        private LibraryCreatorLauncherContainer libraryCreatorContainer;
        private Ink inkMock;
        /// <summary>
        /// Four separate target colors let the paper list test check each sorted entry by
        /// reference.
        /// </summary>
        private TargetColor targetColorMock1;
        private TargetColor targetColorMock2;
        private TargetColor targetColorMock3;
        private TargetColor targetColorMock4;
        private Project project;
        /// <summary>
        /// The owner window passed through to each create or import launch.
        /// </summary>
        private IWin32Window ownerMock;
        private ILibraryCreatorLauncher pressCreatorMock;
        private ITargetLibraryCreatorLauncher targetCreatorMock;
        private ILibraryImporterLauncher colorbarImporterLauncher;
        private ILibraryCreatorLauncher colorbarCreatorLauncher;
        /// <summary>
        /// Backs both the reads and the writes of LaunchWizardOnStartup.
        /// </summary>
        private IATS2IniFile ats2IniFileMock;
        #endregion Instance Variables
    }

}
