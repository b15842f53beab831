/*
 * Exercises the project template wizard against real files: SetUp points INTELLITRAX_DATA at a
 * fresh random temporary folder and writes small key=value text files into it, and TearDown
 * deletes that folder again. CreateModel builds a new EditorWizardModel from template data sources
 * each time it is called, and the save-and-reload test builds a second model to read back what the
 * first one saved. Four tests drive the model directly (save and reload, two refused saves, unit
 * numbering), and one drives DlgEditorWizard through an EditorWizardPresenter by finding controls
 * by name and clicking Next.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.DefaultSettings;
using ATSIICore.Library;
using ColorBar;
using GenericGUI;
using JobData;
using JobTypeLibrary;
using NUnit.Framework;
using PressLibrary;
using PressLibrary.Data;
using XRite.Utility.Application;
using XRite.Utility.IniFile;

namespace Editors
{
    /// <summary>
    /// The wizard's model and screens as EditorsWizardLauncher runs them, on a data folder holding
    /// one perfecting press, one library with a paper and two inks, and one colour bar.
    /// </summary>
    [TestFixture]
    public class WizardTest
    {
        /// <summary>
        /// Set anew in each SetUp, so no test sees another test's files; TearDown deletes it with
        /// all its contents.
        /// </summary>
        private string _folder;

        [SetUp]
        public void SetUp()
        {
            _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Set before any model or dialog is built, since the tests expect the models made
            // afterwards to find the presses, libraries and colour bars written below.
            Environment.SetEnvironmentVariable("INTELLITRAX_DATA", _folder);
            // With units=6 and tumbler=4, PerfectorUnitsAreNumberedWithinThePress expects the four
            // top-side inks on units 3 to 6 and the two back-side inks on units 1 and 2.
            Write("presses/Perfo.txt", "name=Perfo\ntype=ePressPerfector\nunits=6\ntumbler=4");
            // The folder name My Inks is the library name the tests pass; it holds one paper
            // (Coated) and the inks Cyan and Magenta, each colour given as three numbers.
            Write("libraries/My Inks/Coated.txt", "name=Coated\ntype=paper\ncolor=245,245,240");
            Write("libraries/My Inks/Cyan.txt", "name=Cyan\ntype=ink\ncolor=0,174,239");
            Write("libraries/My Inks/Magenta.txt", "name=Magenta\ntype=ink\ncolor=236,0,140");
            Write("colorbars/Bar 1.txt", "name=Bar 1");
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(_folder, true);
        }

        private void Write(string path, string text)
        {
            // Paths are relative to the data folder, and parent folders are created first;
            // WriteAllText replaces an existing file, which lets a test rewrite Cyan.txt before it
            // builds its model.
            string file = Path.Combine(_folder, path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
        }

        private static EditorWizardModel CreateModel()
        {
            // Every call makes new factories and data sources, so two models in one test share
            // only the files in the data folder; the one ini file object goes both to the project
            // data source and to the model.
            var iniFileFactory = new INIFileFactory(new FileLocationHelper(false, true, false));
            var ats2IniFile = new ATS2IniFile(iniFileFactory);
            var pressToolOptions = new PressToolOptionsFromIniFile(iniFileFactory);
            // The Capricorn type is fixed here rather than read from INTELLITRAX_APPLICATION_TYPE,
            // and it feeds the configuration settings, the colour data source and the project
            // editor helper alike.
            var type = EApplicationType.Capricorn;
            return new EditorWizardModel(new ProjectFactory(new PressToolGraphOptions(pressToolOptions)),
                new PressDataSourceFactory().CreateTemplatePressDataSource(),
                new ProjectDataSourceFactory().CreateTemplateProjectDataSource(
                    ConfigurationSettingsFactory.GetConfigurationSettings(type), pressToolOptions, ats2IniFile),
                new ColorDataSourceFactory().CreateTemplateColorDataSource(ATSIIConstants.ILLUMOBS, ATSIIConstants.EDENSITYSTATUS, type),
                new ColorBarDataSourceFactory().CreateTemplateColorBarDataSource(),
                new ProjectEditorHelper(new ColorDataSourceFactory(), type),
                new LibraryCreatorLauncherContainer(), ats2IniFile);
        }

        [Test]
        public void SavedTemplateLoadsWithItsChoices()
        {
            EditorWizardModel model = CreateModel();
            model.UpdateProjectName("Job A");
            // Single both picks the press and fails the test unless the folder yields exactly one
            // press; the same holds for the library list and the colour bar list below.
            model.ProjectPressName = model.GetPressList().Single();
            model.SetProjectPaper("Coated", model.GetTargetLibraryList().Single());
            model.SetProjectPaperBack("Coated", "My Inks");
            model.SetProjectInk(0, true, "Cyan", "My Inks");
            // Index 1 of the inks in My Inks is taken for the back side; the later assertion
            // expects that ink to be Magenta.
            model.SetProjectInk(0, false, model.GetTargetInksForLibrary("My Inks")[1].GetColorName(), "My Inks");
            model.ProjectColorbar = model.GetColorbarList().Single();
            model.ProjectColorbarBack = "Bar 1";
            model.SaveProject();

            // A second, separately built model must find the saved template by name and restore
            // the press, back paper, both inks and back colour bar chosen above.
            EditorWizardModel other = CreateModel();
            CollectionAssert.AreEqual(new[] { "Job A" }, other.GetProjectTemplateList());
            other.LoadProjectTemplate("Job A");
            Assert.AreEqual("Perfo", other.ProjectPressName);
            Assert.AreEqual("Coated", other.ProjectPaperBack.Name);
            Assert.AreEqual("Cyan", other.GetProjectInk(0).Name);
            Assert.AreEqual("Magenta", other.GetProjectInkBack(0).Name);
            Assert.AreEqual("Bar 1", other.ProjectColorbarBack);
        }

        [Test]
        public void SaveWithoutPaperFails()
        {
            EditorWizardModel model = CreateModel();
            model.UpdateProjectName("Job B");
            // A press is set but SetProjectPaper is never called, and SaveProject is expected to
            // throw with exactly this message rather than save.
            model.ProjectPressName = "Perfo";
            var e = Assert.Throws<ApplicationException>(model.SaveProject);
            Assert.AreEqual("No top side paper was selected", e.Message);
        }

        [Test]
        public void InkOfAnotherIlluminantIsRefusedOnSave()
        {
            // Cyan is rewritten with an illumobs entry before the model is built, and the save is
            // expected to fail with an exception that names that ink and its library.
            Write("libraries/My Inks/Cyan.txt", "name=Cyan\ntype=ink\ncolor=0,174,239\nillumobs=D65_10");
            EditorWizardModel model = CreateModel();
            model.UpdateProjectName("Job C");
            model.ProjectPressName = "Perfo";
            model.SetProjectPaper("Coated", "My Inks");
            model.SetProjectPaperBack("Coated", "My Inks");
            model.SetProjectInk(0, true, "Cyan", "My Inks");
            model.SetProjectInk(0, false, "Magenta", "My Inks");
            var e = Assert.Throws<ApplicationException>(model.SaveProject);
            StringAssert.Contains("[Cyan] in Color Library [My Inks]", e.Message);
        }

        [Test]
        public void PerfectorUnitsAreNumberedWithinThePress()
        {
            EditorWizardModel model = CreateModel();
            model.ProjectPressName = "Perfo";
            // GetInkUnitDescription takes the ink index and a top-side flag; each result is
            // compared with the expected unit number.
            CollectionAssert.AreEqual(new[] { 3, 4, 5, 6 }, Enumerable.Range(0, 4).Select(i => model.GetInkUnitDescription(i, true)));
            CollectionAssert.AreEqual(new[] { 1, 2 }, Enumerable.Range(0, 2).Select(i => model.GetInkUnitDescription(i, false)));
        }

        [Test]
        public void NameAndNextShowThePressStepThenThePaperStep()
        {
            var dlg = new DlgEditorWizard();
            // The presenter is not kept in a variable and is reached only through the dialog's
            // controls; DoEvents lets the shown dialog handle its pending messages before the
            // first Find.
            new EditorWizardPresenter(CreateModel(), dlg, new Shower(dlg), new WizardHelpLauncher());
            dlg.Show();
            Application.DoEvents();
            try
            {
                TextBox name = dlg.Controls.Find("m_nameUserControl", true)[0].Controls.OfType<TextBox>().Single();
                // Focus goes into the name box, the text is set, and focus then moves to another
                // button, so the box's Leave and validation events are raised before Next is
                // clicked, as they would be for a user.
                name.Focus();
                name.Text = "Job A";
                dlg.Controls.Find("m_btnLaunchWizard", true)[0].Focus();
                ((Button)dlg.Controls.Find("m_btnNext", true)[0]).PerformClick();
                Application.DoEvents();
                Assert.AreEqual("Project Template Wizard - Press", dlg.TitleText);
                Control presses = dlg.Controls.Find("m_pnlCreateOrSelect", true)[0];
                Assert.IsTrue(presses.Visible);
                // The press list is the single ListBox inside the library list control of the
                // select panel, and it must show just the one press from the data folder.
                ListBox pressList = presses.Controls.Find("m_ctrlListBoxLibrary", true)[0].Controls.OfType<ListBox>().Single();
                CollectionAssert.AreEqual(new[] { "Perfo" }, pressList.Items.Cast<object>().Select(i => i.ToString()));

                // No colour library yet: the paper step still shows its own (empty) screen, and Next waits for a paper.
                Directory.Delete(Path.Combine(_folder, "libraries"), true);
                // The only press is chosen before Next; with the libraries folder already removed,
                // the paper step that follows has nothing to offer.
                pressList.SelectedIndex = 0;
                ((Button)dlg.Controls.Find("m_btnNext", true)[0]).PerformClick();
                Assert.AreEqual("Project Template Wizard - Paper", dlg.TitleText);
                Assert.IsFalse(presses.Visible);
                Assert.IsTrue(dlg.Controls.Find("m_pnlCreateOrMultiSelect", true)[0].Visible);
                Assert.IsFalse(dlg.Controls.Find("m_btnNext", true)[0].Enabled);
            }
            finally
            {
                // Closed in finally so that a failed assertion does not leave the dialog open for
                // later tests.
                dlg.Close();
            }
        }
    }
}
