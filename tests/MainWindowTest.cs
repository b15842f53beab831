/*
 * Builds the editors main window with six named library panels, each wrapped in an
 * IntelliTraxEditorItem with mock list reloading and its own help page, and hands them, together
 * with mock handheld and wizard parts, to ControllerIntelliTraxEditor. The single test shows the
 * form, checks that the target editor panel is visible first, clicks the press editor button, and
 * then expects the press editor panel to be shown and the target editor panel hidden.
 */
using System.Windows.Forms;
using ATSIICore.Help;
using Editors;
using LibraryUI;
using NUnit.Framework;
using XRite.Utility;

namespace IntelliTraxEditors
{
    [TestFixture]
    public class MainWindowTest
    {
        [Test]
        public void PressEditorButtonShowsThePressEditorOnly()
        {
            var frm = new FrmEditors();
            var panels = new PnlLibrary[6];
            var items = new IntelliTraxEditorItem[6];
            string[] names = { "PressEditor", "TargetLibraryEditor", "TargetEditor", "ColorbarEditor", "ProfileTargetEditor", "ProjectEditor" };
            for (int i = 0; i < 6; i++)
            {
                panels[i] = new PnlLibrary { Name = names[i] };
                items[i] = new IntelliTraxEditorItem(panels[i], new ControllerIntelliTraxEditorTest.ReloadListMock(),
                                                     HelpHelper.CreateHelpEvent(GetType(), frm, names[i] + ".htm"));
            }
            // The items go in as 0, 1, 2, 3, 5, 4, so the project editor item comes before the
            // profile target editor item; the controller is not stored, and only the form and
            // panels are checked afterwards.
            new ControllerIntelliTraxEditor(frm, items[0], items[1], items[2], items[3], items[5], items[4],
                                            new ControllerIntelliTraxEditorTest.IHandheldConnectionStatusMock(),
                                            new ControllerIntelliTraxEditorTest.HandheldConnectionLauncherMock(),
                                            new EditorsWizardLauncherIntelliTrax(), new TestableApplicationOptions());
            frm.Show();
            try
            {
                Assert.IsTrue(panels[2].Visible);
                ((Button)frm.Controls.Find("m_btnPressEditor", true)[0]).PerformClick();
                Assert.IsTrue(panels[0].Visible);
                Assert.IsFalse(panels[2].Visible);
            }
            finally
            {
                // Closing in finally keeps a failed assertion from leaving the form open.
                frm.Close();
            }
        }
    }
}
