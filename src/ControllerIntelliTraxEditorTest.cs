/*
 * Unit tests for ControllerIntelliTraxEditor. The view, panels, reload lists, help events,
 * connection status and handheld launcher are hand-written fakes that count calls or keep the
 * values and delegates they receive. Application options and the wizard launcher are Rhino mocks.
 * SetupImpl builds the fakes and registers the controller's construction with StoreConstructor.
 * Each test then records option results and runs ReplayAndVerify, and the asserts after it read
 * state that only the controller could have set on the fakes. Tests also invoke the captured
 * delegates to act as the UI would.
 */
using System;
using ATSIICore;
using ATSIICore.Connection.Handheld;
using ATSIICore.Library;
using Editors;
using IntelliTraxEditors.UI;
using NUnit.Framework;
using Rhino.Mocks;
using XRite.ColorEnumerations;
using XRite.Help.UI;
using XRite.UI.Scalable.Control;
using XRite.UI.Scalable.Form;
using System.Windows.Forms;
using XRite.Utility;
using XRite.Utility.Rhino;
using Cursors=System.Windows.Forms.Cursors;

namespace IntelliTraxEditors
{
    /// <summary>
    /// a class to provide unit tests for ControllerIntelliTraxEditor...
	/// </summary>
    [TestFixture]
	public class ControllerIntelliTraxEditorTest : MockTestClass
	{
		#region Mock Classes
        /// <summary>
        /// Connection status fake. IsDeviceConnected reads the public field on each call, so
        /// test_HandheldLauncher can flip it between firings. Density-only is hard-wired to false.
        /// </summary>
        public class IHandheldConnectionStatusMock : Handheld.IHandheldConnectionStatus
        {
            public bool IsDeviceConnected
            {
                get
                {
                    return m_bDeviceConnected;
                }
            }
            public bool IsDensityOnlyDevice
            {
                get { return false; }
            }
            /// <summary>
            /// Starts true, which AssertConstructor relies on when it asserts that the view was
            /// told the handheld is connected.
            /// </summary>
            public bool m_bDeviceConnected = true;
        }
		/// <summary>
		/// View fake. Write-only properties store their values in public fields, methods count
		/// calls or keep the delegates passed in, and Fire methods let a test raise what the
		/// controller subscribed to.
		/// </summary>
		public class IntelliTraxEditorViewMock : IIntelliTraxEditorView
		{
            public bool m_ShowCapricornHandheldButton;

            public bool ShowCapricornHandheldButton
            {
                set { m_ShowCapricornHandheldButton = value; }
            }

            public bool HandheldVisibleParam;

            public bool HandheldVisible
            {
                set { HandheldVisibleParam = value; }
            }

            public bool m_IsProfileTargetEditorHidden;
            public bool IsProfileTargetEditorHidden
            {
                set { m_IsProfileTargetEditorHidden = value; }
            }
            /// <summary>
            /// Left null until the first AddControl call creates it. Its insertion order is what
            /// AssertConstructor checks by index.
            /// </summary>
            public System.Collections.ArrayList m_alControls;

			public void AddControl(Control item)
			{
				if (m_alControls == null)
				{
					m_alControls = new System.Collections.ArrayList();
				}
				m_alControls.Add(item);
			}

			public int m_iSelectedIndex;

			public void SelectControl(int iIndex)
			{
				m_iSelectedIndex = iIndex;
			}

			/// <summary>
			/// Plain assignment, so only the most recently registered selection listener is kept.
			/// </summary>
			public EditorSelectedDelegate m_del;

			public void AddEditorSelectedListener(EditorSelectedDelegate del)
			{
				m_del = del;
			}

			public DlgTemplate.OnHelpEvent m_helpDel;

			public void AddHelpListener(DlgTemplate.OnHelpEvent del)
			{
				m_helpDel = del;
			}

            /// <summary>
            /// Combined with +=, so every registered connection handler runs when
            /// FireConnectionListener is called.
            /// </summary>
            public GenericEventHandler eConnectionListener;

            public void AddHandheldConnectionListener(GenericEventHandler del)
            {
                eConnectionListener += del;
            }

            public event GenericEventHandler EditorsViewShown;

            public event GenericEventHandler LaunchProjectTemplateWizard;

            public void FireLaunchProjectTemplateWizard()
            {
                GenericEventHandlerHelper.FireEvent(LaunchProjectTemplateWizard);
            }

            public void FireEditorsViewLoaded()
            {
                GenericEventHandlerHelper.FireEvent(EditorsViewShown);
            }

            public bool LaunchProjectTemplateWizardVisible
            {
                set { LaunchProjectTemplateWizardVisibleValue = value; }
            }

            /// <summary>
            /// Counts CloseApplication calls so the exit-wizard test can assert exactly one.
            /// </summary>
            public int CloseApplicationCalled;
            public bool LaunchProjectTemplateWizardVisibleValue;
            public void CloseApplication()
            {
                CloseApplicationCalled++;
            }

            /// <summary>
            /// The null check makes firing before any registration a no-op instead of a
            /// NullReferenceException.
            /// </summary>
            public virtual void FireConnectionListener()
            {
                if (eConnectionListener != null)
                    eConnectionListener();
            }
            public bool m_bHandheldConnected;

            public bool HandheldConnected
            {
                set { m_bHandheldConnected = value; }
            }

            /// <summary>
            /// SetUpConstructorExpectations sets this field to true before construction, so a false
            /// result after construction shows the controller wrote it.
            /// </summary>
            public bool m_bProfileEditorEnabled;

            public bool ProfileTargetEditorEnabled
            {
                get { return m_bProfileEditorEnabled; }
                set { m_bProfileEditorEnabled = value; }
            }

            /// <summary>
            /// Starts as PanWest. m_CursorSet counts every assignment, and the selection tests
            /// expect the cursor to be back at PanWest after all sets.
            /// </summary>
            public Cursor m_Cursor = Cursors.PanWest;
            public int m_CursorSet;

            public Cursor Cursor
            {
                get { return m_Cursor; }
                set
                {
                    m_CursorSet++;
                    m_Cursor = value;
                }
            }

            #region IWin32Window Members

            /// <summary>
            /// A zero handle lets the fake satisfy IWin32Window, for example as the argument the
            /// wizard tests expect LaunchTutorial to receive.
            /// </summary>
            public IntPtr Handle
            {
                get { return new IntPtr(0); }
            }

            #endregion
        }

		/// <summary>
		/// Passes false to the base constructor and replaces layout work with counters.
		/// AssertConstructor expects each panel to be scaled and saved exactly once.
		/// </summary>
		public class ScalablePanelMock : ScalablePanel
		{
            public ScalablePanelMock() : base(false)
			{
			}

			public int m_iScale;

			public override void Scale()
			{
				m_iScale++;
			}

			public int m_iSaveCurrentLocationAsOriginal;

			public override void SaveCurrentLocationAsOriginal()
			{
				m_iSaveCurrentLocationAsOriginal++;
			}
		}

		/// <summary>
		/// Counts ReloadSelectionList calls so selection tests can see which editor's list was
		/// refreshed.
		/// </summary>
		public class ReloadListMock : IReloadList
		{
			public int m_ReloadSelectionList;

			public void ReloadSelectionList()
			{
				m_ReloadSelectionList++;
			}
		}

		/// <summary>
		/// Counts DisplayHelpDialog calls so help tests can see which editor's help was shown.
		/// </summary>
		public class HelpEventMock : HelpEvent
		{
			public int m_DisplayHelpDialog;

			public override void DisplayHelpDialog()
			{
				m_DisplayHelpDialog++;
			}
		}

        /// <summary>
        /// Counts Launch calls. IsCapricorn throws, so any controller path that calls it under
        /// these tests fails the test.
        /// </summary>
        public class HandheldConnectionLauncherMock : IHandheldConnectionLauncher
        {
            public int m_iLaunchCalled;

            public void Launch(IWin32Window owner)
            {
                m_iLaunchCalled++;
            }
            #region IHandheldConnectionLauncher Members

            public bool IsCapricorn()
            {
                throw new NotImplementedException();
            }

            #endregion
        }
		#endregion

		#region member variables
		/// <summary>
		/// All fixture fields are rebuilt by SetupImpl, so no counter carries over between tests.
		/// </summary>
		public IntelliTraxEditorViewMock m_viewMock;
		public IntelliTraxEditorItem m_itemPressMock;
		public IntelliTraxEditorItem m_itemTargetMock;
		public IntelliTraxEditorItem m_itemTargetLibraryMock;
		public IntelliTraxEditorItem m_itemColorbarMock;
		public IntelliTraxEditorItem m_itemProjectMock;
        public ControllerIntelliTraxEditor m_controller;
        public IHandheldConnectionStatusMock m_connectionStatus;
        public HandheldConnectionLauncherMock m_hhLauncherMock;
        public IntelliTraxEditorItem m_itemProfileTargetMock;
        /// <summary>
        /// Strict Rhino mock; the flags it returns are recorded per test in
        /// SetUpConstructorExpectations.
        /// </summary>
        private TestableApplicationOptions _applicationOptionsMock;
        private IEditorsWizardLauncher _wizardLauncherMock;


		#endregion

		#region Methods

		/// <summary>
		/// Each editor item gets its own panel, reload list and help fakes, so counters for
		/// different editors stay independent and can be cast back to their fake types in asserts.
		/// </summary>
		protected override void SetupImpl()
		{
			m_viewMock = new IntelliTraxEditorViewMock();

		    m_itemPressMock = new IntelliTraxEditorItem(new ScalablePanelMock(),
				new ReloadListMock(), new HelpEventMock());
			m_itemTargetMock = new IntelliTraxEditorItem(new ScalablePanelMock(),
				new ReloadListMock(), new HelpEventMock());
			m_itemTargetLibraryMock = new IntelliTraxEditorItem(new ScalablePanelMock(),
				new ReloadListMock(), new HelpEventMock());
			m_itemColorbarMock = new IntelliTraxEditorItem(new ScalablePanelMock(),
				new ReloadListMock(), new HelpEventMock());
			m_itemProjectMock = new IntelliTraxEditorItem(new ScalablePanelMock(),
				new ReloadListMock(), new HelpEventMock());
            m_itemProfileTargetMock = new IntelliTraxEditorItem(new ScalablePanelMock(),
                new ReloadListMock(), new HelpEventMock());

            m_connectionStatus = new IHandheldConnectionStatusMock();
            m_hhLauncherMock = new HandheldConnectionLauncherMock();
            // Rhino's CreateMock makes strict mocks, so any call not recorded beforehand fails
            // verification.
            _applicationOptionsMock = Mocks.CreateMock<TestableApplicationOptions>();
            _wizardLauncherMock = Mocks.CreateMock<IEditorsWizardLauncher>();

            // Recorded for every test. AssertConstructor checks that the wizard-button visibility
            // ends up true.
            Expect.Call(_wizardLauncherMock.IsEditorsTutorialSupported()).Return(true);

		    // Construction is deferred rather than run here, so each test can record option
		    // results first. Items are passed as press, target library, target, colorbar, project,
		    // profile target.
		    StoreConstructor(() =>
		        m_controller = new ControllerIntelliTraxEditor(m_viewMock, m_itemPressMock,
				m_itemTargetLibraryMock, m_itemTargetMock, m_itemColorbarMock,
                m_itemProjectMock, m_itemProfileTargetMock, m_connectionStatus, m_hhLauncherMock, _wizardLauncherMock,
                _applicationOptionsMock));
		}

	    /// <summary>
	    /// Flags are density-only, Belrero, Capricorn and profiling, followed by the expected
	    /// Capricorn button, profile-target-hidden and profile-editor-enabled values.
	    /// </summary>
	    [Test]
        public void TestConstructorBelreroCapricornDensityOnly()
        {
            AssertConstructor(true, true, true,
                false, false, true, false);
        }

        [Test]
        public void TestConstructorBelreroCapricornSpectral()
        {
            AssertConstructor(false, true, true,
                false, true, true, false);
        }

        [Test]
        public void testConstructor_PDCLite()
        {
            AssertConstructor(true, true, false, false, false, true, false);
        }

        [Test]
        public void testConstructor_ITXDensity()
        {
            AssertConstructor(true, false, false, false, false, false, false);
        }

        [Test]
        public void testConstructor_ITXSpectral()
        {
            AssertConstructor(false, false, false, false, false, false, false);
        }

        [Test]
        public void testConstructor_ITXICC()
        {
            AssertConstructor(false, false, false, true, false, false, true);
        }

        /// <summary>
        /// Parameter order here (density, Belrero, Capricorn) differs from
        /// SetUpConstructorExpectations (density, Capricorn, Belrero), and the call below reorders
        /// them by name. Across the six cases, hidden equals isBelrero, enabled equals
        /// isProfilingAUIEnabled, and the button is shown only when Capricorn is set without
        /// density-only.
        /// </summary>
        private void AssertConstructor(bool isDensityOnly, bool isBelrero, bool isCapricorn, 
            bool isProfilingAUIEnabled, bool expectedShowCapricornHandheldButton,
            bool expectedIsProfileTargetEditorHidden,
            bool expectedProfileEditorEnabled)
        {
            SetUpConstructorExpectations(isDensityOnly, isCapricorn, isBelrero, isProfilingAUIEnabled);
            // Construction happens inside this call; everything asserted below was set on the
            // fakes by the controller.
            CreateTestObject();
            // Six panels are added in the order press, target library, target, colorbar, profile
            // target, project. Profile target sits at index 4 even though it is passed to the
            // constructor after project.
            Assert.AreEqual(6, m_viewMock.m_alControls.Count);
            Assert.IsNotNull(m_viewMock.m_alControls[0]);
            Assert.AreSame(m_viewMock.m_alControls[0], m_itemPressMock.ScalablePanel);
            Assert.AreEqual(1, ((ScalablePanelMock)m_itemPressMock.ScalablePanel).m_iScale);
            Assert.AreEqual(1, ((ScalablePanelMock)m_itemPressMock.ScalablePanel).
                m_iSaveCurrentLocationAsOriginal);
            Assert.IsNotNull(m_viewMock.m_alControls[1]);
            Assert.AreSame(m_viewMock.m_alControls[1], m_itemTargetLibraryMock.ScalablePanel);
            Assert.AreEqual(1, ((ScalablePanelMock)m_itemTargetLibraryMock.ScalablePanel).m_iScale);
            Assert.AreEqual(1, ((ScalablePanelMock)m_itemTargetLibraryMock.ScalablePanel).
                m_iSaveCurrentLocationAsOriginal);
            Assert.IsNotNull(m_viewMock.m_alControls[2]);
            Assert.AreSame(m_viewMock.m_alControls[2], m_itemTargetMock.ScalablePanel);
            Assert.AreEqual(1, ((ScalablePanelMock)m_itemTargetMock.ScalablePanel).m_iScale);
            Assert.AreEqual(1, ((ScalablePanelMock)m_itemTargetMock.ScalablePanel).
                m_iSaveCurrentLocationAsOriginal);
            Assert.IsNotNull(m_viewMock.m_alControls[3]);
            Assert.AreSame(m_viewMock.m_alControls[3], m_itemColorbarMock.ScalablePanel);
            Assert.AreEqual(1, ((ScalablePanelMock)m_itemColorbarMock.ScalablePanel).m_iScale);
            Assert.AreEqual(1, ((ScalablePanelMock)m_itemColorbarMock.ScalablePanel).
                m_iSaveCurrentLocationAsOriginal);
            Assert.IsNotNull(m_viewMock.m_alControls[4]);
            Assert.AreSame(m_viewMock.m_alControls[4], m_itemProfileTargetMock.ScalablePanel);
            Assert.AreEqual(1, ((ScalablePanelMock)m_itemProfileTargetMock.ScalablePanel).m_iScale);
            Assert.AreEqual(1, ((ScalablePanelMock)m_itemProfileTargetMock.ScalablePanel).
                m_iSaveCurrentLocationAsOriginal);
            Assert.IsNotNull(m_viewMock.m_alControls[5]);
            Assert.AreSame(m_viewMock.m_alControls[5], m_itemProjectMock.ScalablePanel);
            Assert.AreEqual(1, ((ScalablePanelMock)m_itemProjectMock.ScalablePanel).m_iScale);
            Assert.AreEqual(1, ((ScalablePanelMock)m_itemProjectMock.ScalablePanel).
                m_iSaveCurrentLocationAsOriginal);
            Assert.IsNotNull(m_viewMock.m_del);
            // Index 2 is the target panel, so the target editor is selected at construction.
            Assert.AreEqual(2, m_viewMock.m_iSelectedIndex);
            Assert.IsNotNull(m_viewMock.m_helpDel);

            // Checked both against the status fake and as literally true, because the status field
            // starts true.
            Assert.AreEqual(m_connectionStatus.m_bDeviceConnected, m_viewMock.m_bHandheldConnected);
            Assert.IsTrue(m_viewMock.m_bHandheldConnected);

            Assert.AreEqual(expectedShowCapricornHandheldButton, m_viewMock.m_ShowCapricornHandheldButton);

            Assert.AreEqual(expectedIsProfileTargetEditorHidden, m_viewMock.m_IsProfileTargetEditorHidden);
            Assert.AreEqual(expectedProfileEditorEnabled, m_viewMock.m_bProfileEditorEnabled);
            Assert.IsTrue(m_viewMock.LaunchProjectTemplateWizardVisibleValue);
        }

        private void SetUpConstructorExpectations(bool isDensityOnly, bool isCapricorn, bool isBelrero,
            bool isProfilingAUIEnabled)
        {
            m_viewMock.ProfileTargetEditorEnabled = true; // must not be a defualt value
            // SetupResult allows any number of reads, so the test does not depend on how often the
            // controller queries each flag.
            SetupResult.For(_applicationOptionsMock.IsDensityOnly).Return(isDensityOnly);
            SetupResult.For(_applicationOptionsMock.IsCapricorn).Return(isCapricorn);
            SetupResult.For(_applicationOptionsMock.IsBelrero).Return(isBelrero);
            SetupResult.For(_applicationOptionsMock.IsProfilingAUIEnabled).Return(isProfilingAUIEnabled);
        }

        /// <summary>
        /// Nothing runs inside the replay; construction and verification happen in ReplayAndVerify,
        /// and the caller's asserts follow.
        /// </summary>
        private void CreateTestObject()
        {
            ReplayAndVerify(() => { } );
        }

        [Test]
		public void testEditorSelected_PressEditor()
		{
            SetUpConstructorExpectations(false, false, false, true);
            CreateTestObject();

			// Reset to -1 so the assert shows the selection handler wrote the index rather than
			// leaving the constructor's value of 2.
			m_viewMock.m_iSelectedIndex = -1;
			// Invoking the captured listener plays the part of the view reporting that the user
			// picked an editor.
			m_viewMock.m_del.Invoke(EEditorType.PRESS_EDITOR);
			Assert.AreEqual(0, m_viewMock.m_iSelectedIndex);
			Assert.AreEqual(1, ((ReloadListMock)m_itemPressMock.ReloadList).m_ReloadSelectionList);
			// The counter covers every assignment since the fake was built, so the expected four
			// includes construction as well as this selection.
			Assert.AreEqual(4, m_viewMock.m_CursorSet);
			Assert.AreSame(m_viewMock.Cursor, Cursors.PanWest);
			// The help listener was captured at construction, and showing the press editor's help
			// shows it follows the current selection.
			m_viewMock.m_helpDel.Invoke();
			Assert.AreEqual(1, ((HelpEventMock)m_itemPressMock.HelpEvent).m_DisplayHelpDialog);
		}

		[Test]
		public void testEditorSelected_TargetLibraryEditor()
		{
			SetUpConstructorExpectations(false, false, false, true);
            CreateTestObject();

			m_viewMock.m_iSelectedIndex = -1;
			m_viewMock.m_del.Invoke(EEditorType.TARGET_LIBRARY_EDITOR);
			Assert.AreEqual(1, m_viewMock.m_iSelectedIndex);
			Assert.AreEqual(1, ((ReloadListMock)m_itemTargetLibraryMock.ReloadList).m_ReloadSelectionList);
			Assert.AreEqual(4, m_viewMock.m_CursorSet);
			Assert.AreSame(m_viewMock.Cursor, Cursors.PanWest);
			m_viewMock.m_helpDel.Invoke();
			Assert.AreEqual(1, ((HelpEventMock)m_itemTargetLibraryMock.HelpEvent).m_DisplayHelpDialog);
		}

		[Test]
		public void testEditorSelected_TargetEditor()
		{
			SetUpConstructorExpectations(false, false, false, true);
            CreateTestObject();

			m_viewMock.m_iSelectedIndex = -1;
			m_viewMock.m_del.Invoke(EEditorType.TARGET_EDITOR);
			Assert.AreEqual(2, m_viewMock.m_iSelectedIndex);
			// Two reloads, where other editors show one. This matches the target editor also being
			// selected at construction (index 2), followed by this second selection.
			Assert.AreEqual(2, ((ReloadListMock)m_itemTargetMock.ReloadList).m_ReloadSelectionList);
			Assert.AreEqual(4, m_viewMock.m_CursorSet);
			Assert.AreSame(m_viewMock.Cursor, Cursors.PanWest);
			m_viewMock.m_helpDel.Invoke();
			Assert.AreEqual(1, ((HelpEventMock)m_itemTargetMock.HelpEvent).m_DisplayHelpDialog);
		}

		[Test]
		public void testEditorSelected_ColorbarEditor()
		{
			SetUpConstructorExpectations(false, false, false, true);
            CreateTestObject();

			m_viewMock.m_iSelectedIndex = -1;
			m_viewMock.m_del.Invoke(EEditorType.COLORBAR_EDITOR);
			Assert.AreEqual(3, m_viewMock.m_iSelectedIndex);
			Assert.AreEqual(1, ((ReloadListMock)m_itemColorbarMock.ReloadList).m_ReloadSelectionList);
			Assert.AreEqual(4, m_viewMock.m_CursorSet);
			Assert.AreSame(m_viewMock.Cursor, Cursors.PanWest);
			m_viewMock.m_helpDel.Invoke();
			Assert.AreEqual(1, ((HelpEventMock)m_itemColorbarMock.HelpEvent).m_DisplayHelpDialog);
		}

		[Test]
		public void testEditorSelected_ProjectEditor()
		{
			SetUpConstructorExpectations(false, false, false, true);
            CreateTestObject();

			m_viewMock.m_iSelectedIndex = -1;
			m_viewMock.m_del.Invoke(EEditorType.PROJECT_EDITOR);
			// Project maps to index 5 and profile target to 4, following the panel order checked
			// in AssertConstructor.
			Assert.AreEqual(5, m_viewMock.m_iSelectedIndex);
			Assert.AreEqual(1, ((ReloadListMock)m_itemProjectMock.ReloadList).m_ReloadSelectionList);
			Assert.AreEqual(4, m_viewMock.m_CursorSet);
			Assert.AreSame(m_viewMock.Cursor, Cursors.PanWest);
			m_viewMock.m_helpDel.Invoke();
			Assert.AreEqual(1, ((HelpEventMock)m_itemProjectMock.HelpEvent).m_DisplayHelpDialog);
		}

        [Test]
        public void testEditorSelected_ProfileTargetEditor()
        {
            SetUpConstructorExpectations(false, false, false, true);
            CreateTestObject();

            m_viewMock.m_iSelectedIndex = -1;
            m_viewMock.m_del.Invoke(EEditorType.PROFILE_TARGET_EDITOR);
            Assert.AreEqual(4, m_viewMock.m_iSelectedIndex);
            Assert.AreEqual(1, ((ReloadListMock)m_itemProfileTargetMock.ReloadList).m_ReloadSelectionList);
            Assert.AreEqual(4, m_viewMock.m_CursorSet);
            Assert.AreSame(m_viewMock.Cursor, Cursors.PanWest);
            m_viewMock.m_helpDel.Invoke();
            Assert.AreEqual(1, ((HelpEventMock)m_itemProfileTargetMock.HelpEvent).m_DisplayHelpDialog);
        }

        /// <summary>
        /// Each firing of the connection listener calls Launch and then copies the current
        /// connection state onto the view, whether the device is connected or not.
        /// </summary>
        [Test]
        public void test_HandheldLauncher()
        {
            SetUpConstructorExpectations(false, false, false, true);
            CreateTestObject();

            // Launch is counted on both firings (1, then 2), while the view's connected flag
            // follows the status field each time.
            m_connectionStatus.m_bDeviceConnected = true;
            m_viewMock.FireConnectionListener();
            Assert.AreEqual(1, m_hhLauncherMock.m_iLaunchCalled);
            Assert.AreEqual(m_connectionStatus.m_bDeviceConnected, m_viewMock.m_bHandheldConnected);

            m_connectionStatus.m_bDeviceConnected = false;
            m_viewMock.FireConnectionListener();
            Assert.AreEqual(2, m_hhLauncherMock.m_iLaunchCalled);
            Assert.AreEqual(m_connectionStatus.m_bDeviceConnected, m_viewMock.m_bHandheldConnected);
        }

        [Test]
        public void TestLaunchProjectTemplateWizardEvent()
        {
            SetUpConstructorExpectations(false, false, false, true);
            // In record mode this call records an expectation that LaunchTutorial receives the
            // view fake.
            _wizardLauncherMock.LaunchTutorial(m_viewMock);
            // False means the controller should not close the application after the tutorial.
            Expect.Call(_wizardLauncherMock.IsExitEditorsRequested()).Return(false);

            ReplayAndVerify(() => {
                m_viewMock.FireLaunchProjectTemplateWizard();
            });
        }

        [Test]
        public void TestLaunchProjectTemplateWizardEventExitApp()
        {
            SetUpConstructorExpectations(false, false, false, true);
            _wizardLauncherMock.LaunchTutorial(m_viewMock);
            // True means exit was requested, so the controller is expected to call
            // CloseApplication once.
            Expect.Call(_wizardLauncherMock.IsExitEditorsRequested()).Return(true);

            ReplayAndVerify(() => {
                m_viewMock.FireLaunchProjectTemplateWizard();
                // Asserted inside the replay action so it runs before expectations are verified.
                Assert.AreEqual(1, m_viewMock.CloseApplicationCalled);
            });            
        }
        #endregion
    }
}
