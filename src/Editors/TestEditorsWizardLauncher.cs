/*
 * NUnit tests for EditorsWizardLauncher, built on Rhino Mocks strict mocks of the model and the
 * ini file. SetupImpl creates the mocks and stores a delegate that builds the launcher with its
 * third argument false. The tests show that this flag decides whether the tutorial is supported at
 * all and whether the ini setting is ever consulted.
 */
using NUnit.Framework;
using Rhino.Mocks;
using XRite.Utility.Rhino;
using ATSIICore;

namespace Editors
{
    [TestFixture]
    public class TestEditorsWizardLauncher : MockTestClass
    {
        #region members
        EditorsWizardLauncher instance;
        IEditorWizardModel modelMock;
        ATS2IniFile ats2IniMock;
        #endregion

        #region implement base class abstract functions

        protected override void SetupImpl()
        {
            modelMock = Mocks.CreateMock<IEditorWizardModel>();
            ats2IniMock = Mocks.CreateMock<ATS2IniFile>();
            StoreConstructor(delegate
            {
                instance = new EditorsWizardLauncher(modelMock, ats2IniMock, false);
            });
        }
        #endregion

        #region tests
        [Test]
        public void TestConstructor()
        {
            ReplayAndVerify(() => { });
        }

        [Test]
        public void TestIsLaunchTutorialOnStartup()
        {
            // Two ordered expectations, true then false; on a strict mock any further call to this
            // method fails the test.
            Expect.Call(ats2IniMock.IsLaunchEditorsTutorialOnStartup()).Return(true);
            Expect.Call(ats2IniMock.IsLaunchEditorsTutorialOnStartup()).Return(false);
            ReplayAndVerify(() =>
            {
                Assert.IsTrue(instance.IsLaunchTutorialOnStartup());
                Assert.IsFalse(instance.IsLaunchTutorialOnStartup());
                // No third expectation is recorded, so this instance, built with the flag true,
                // must return false without reading the ini file.
                EditorsWizardLauncher instanceWithFlagSet = new EditorsWizardLauncher(modelMock, ats2IniMock, true);
                Assert.IsFalse(instanceWithFlagSet.IsLaunchTutorialOnStartup());
            });
        }

        [Test]
        public void TestIsEditorsTutorialSupported()
        {
            ReplayAndVerify(() =>
            {
                Assert.IsTrue(instance.IsEditorsTutorialSupported());
                EditorsWizardLauncher instanceWithFlagSet = new EditorsWizardLauncher(modelMock, ats2IniMock, true);
                // The flag alone decides support; neither call reads the ini file, since no
                // expectation is recorded.
                Assert.IsFalse(instanceWithFlagSet.IsEditorsTutorialSupported());
            });
        }
        #endregion
    }
}
