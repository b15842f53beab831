using System.Collections;
using System.Windows.Forms;
using ATSIICore.Connection.Handheld;
using XRite.UI.Scalable.Form;
using XRite.Utility;
using IntelliTraxEditors.UI;
using Handheld;
using ATSIICore;

namespace IntelliTraxEditors
{
	/// <summary>
	/// Controls the functional interaction between the IntelliTrax common editors views.
	/// </summary>
	public class ControllerIntelliTraxEditor
	{
		private readonly IIntelliTraxEditorView m_view;
		internal const EEditorType DEFAULT_EDITOR = EEditorType.TARGET_EDITOR;
  		private EEditorType m_currentEditorType;
		private readonly Hashtable m_hashEditorTypeToItem;
		/// <summary>
		/// Display order of the editor panels. Each type's position here must equal its numeric
		/// value, because EditorSelectedEvent passes (int) editorType to SelectControl as an index
		/// into the controls added in this order. The tests expect PRESS_EDITOR at 0 through
		/// PROJECT_EDITOR at 5.
		/// </summary>
		private readonly ArrayList m_alOrderedEditors;
		private readonly IHandheldConnectionLauncher m_connectionLauncher;
		private readonly Editors.IEditorsWizardLauncher _wizardLauncher;
		private readonly TestableApplicationOptions _applicationOptions;
		private readonly IHandheldConnectionStatus m_connectionStatus;

		///<summary>
		/// Constructor for <c>ControllerIntelliTraxEditor</c>
		///</summary>
		///<param name="view">the view for this controller</param>
		///<param name="itemPressEditor">the Press Editor Item</param>
		///<param name="itemTargetLibraryEditor">the Target Library Editor Item</param>
		///<param name="itemTargetEditor">the Target Editor Item</param>
		///<param name="itemColorbarEditor">the Colorbar Editor Item</param>
		///<param name="itemProjectEditor">the Project Editor Item</param>
		///<param name="itemProfileTargetEditor">the Profile Target Editor Item</param>
		///<param name="connectionStatus">Interface for the connection status of the handheld.</param>
		///<param name="connectionLauncher">object used to launch the handheld connection utility.</param>
        ///<param name="wizardLauncher">interface used to launch the editors wizard</param>
        ///<param name="applicationOptions">Provides information about application wide options.</param>
        public ControllerIntelliTraxEditor(IIntelliTraxEditorView view,
			IntelliTraxEditorItem itemPressEditor,
			IntelliTraxEditorItem itemTargetLibraryEditor,
			IntelliTraxEditorItem itemTargetEditor,
			IntelliTraxEditorItem itemColorbarEditor,
		    IntelliTraxEditorItem itemProjectEditor,
			IntelliTraxEditorItem itemProfileTargetEditor,
			IHandheldConnectionStatus connectionStatus,
			IHandheldConnectionLauncher connectionLauncher,
            Editors.IEditorsWizardLauncher wizardLauncher,
            TestableApplicationOptions applicationOptions)
		{
			// Each editor type maps to exactly one item. Every type in m_alOrderedEditors needs an
			// entry here, or reading its panel in InitializeView throws.
			m_hashEditorTypeToItem = new Hashtable();
			m_hashEditorTypeToItem.Add(EEditorType.PRESS_EDITOR, itemPressEditor);
			m_hashEditorTypeToItem.Add(EEditorType.TARGET_LIBRARY_EDITOR, itemTargetLibraryEditor);
			m_hashEditorTypeToItem.Add(EEditorType.TARGET_EDITOR, itemTargetEditor);
			m_hashEditorTypeToItem.Add(EEditorType.COLORBAR_EDITOR, itemColorbarEditor);
			m_hashEditorTypeToItem.Add(EEditorType.PROJECT_EDITOR, itemProjectEditor);
			m_hashEditorTypeToItem.Add(EEditorType.PROFILE_TARGET_EDITOR, itemProfileTargetEditor);
			m_alOrderedEditors = new ArrayList();
			m_alOrderedEditors.Add(EEditorType.PRESS_EDITOR);
			m_alOrderedEditors.Add(EEditorType.TARGET_LIBRARY_EDITOR);
			m_alOrderedEditors.Add(EEditorType.TARGET_EDITOR);
			m_alOrderedEditors.Add(EEditorType.COLORBAR_EDITOR);
			m_alOrderedEditors.Add(EEditorType.PROFILE_TARGET_EDITOR);
			m_alOrderedEditors.Add(EEditorType.PROJECT_EDITOR);
			m_view = view;
		    m_connectionStatus = connectionStatus;
		    m_connectionLauncher = connectionLauncher;
            _wizardLauncher = wizardLauncher;
            _applicationOptions = applicationOptions;
			InitializeView();
		}
		
		/// <summary>
		/// Called to initialize the view.
		/// </summary>
		private void InitializeView()
		{
			m_view.AddEditorSelectedListener(EditorSelectedEvent);
			m_view.AddHelpListener(HelpEvent);
			m_view.AddHandheldConnectionListener(OnHandheldEvent);
		    m_view.HandheldConnected = m_connectionStatus.IsDeviceConnected;
            m_view.EditorsViewShown += OnEditorsViewShownForFirstTime;
            m_view.LaunchProjectTemplateWizard += OnLaunchProjectTemplateWizard;
			lock (m_alOrderedEditors.SyncRoot)
			{
				foreach (EEditorType editorType in m_alOrderedEditors)
				{
					XRite.UI.Scalable.Control.ScalablePanel panel = ((IntelliTraxEditorItem) m_hashEditorTypeToItem[editorType]).ScalablePanel;
					// The current location is saved as the original before Scale is applied. Each
					// panel gets exactly one of each call.
					panel.SaveCurrentLocationAsOriginal();
					panel.Scale();
					m_view.AddControl(panel);
				}
			}
			// Runs only after all panels are added, because SelectControl selects by index into
			// them.
			EditorSelectedEvent(DEFAULT_EDITOR);

            // Capricorn hides the normal handheld control. Its own handheld button is shown unless
            // the application is density-only.
            if (_applicationOptions.IsCapricorn)
            {
                m_view.HandheldVisible = false;
                m_view.ShowCapricornHandheldButton = !_applicationOptions.IsDensityOnly;
            }

            // Hidden for Capricorn, or for a density-only Belrero setup. Every other combination
            // leaves it shown.
            m_view.IsProfileTargetEditorHidden = _applicationOptions.IsCapricorn || (_applicationOptions.IsDensityOnly && _applicationOptions.IsBelrero);
            // This only ever disables. When profiling is enabled, the view keeps whatever state it
            // already had.
            if (!_applicationOptions.IsProfilingAUIEnabled)
            {
                m_view.ProfileTargetEditorEnabled = false;
            }

            m_view.LaunchProjectTemplateWizardVisible = _wizardLauncher.IsEditorsTutorialSupported();
		}

        private void OnLaunchProjectTemplateWizard()
        {
            LaunchEditorsTutorial();
        }

        private void OnEditorsViewShownForFirstTime()
        {
            if (_wizardLauncher.IsLaunchTutorialOnStartup())
            {
                LaunchEditorsTutorial();
            }

        }

        private void LaunchEditorsTutorial()
        {
            _wizardLauncher.LaunchTutorial(m_view);
            // Checked after the tutorial returns. A request to leave the editors closes the whole
            // application.
            if (_wizardLauncher.IsExitEditorsRequested())
            {
                m_view.CloseApplication();
            }
        }

        /// <summary>
		/// Handles help from the view.
		/// </summary>
		private void HelpEvent()
		{
			((IntelliTraxEditorItem) m_hashEditorTypeToItem[m_currentEditorType]).HelpEvent.DisplayHelpDialog();
		}

		/// <summary>
		/// Handles the view telling us that an editor type has been selected.
		/// </summary>
		/// <param name="editorType">type of editor selected</param>
		public void EditorSelectedEvent(EEditorType editorType)
		{
	      	// The original cursor is restored in finally, so a throwing reload never leaves the
	      	// wait cursor showing.
	      	Cursor originalCursor = m_view.Cursor;
			try
			{
				m_view.Cursor = Cursors.WaitCursor;
				// Set before reloading, so HelpEvent targets this editor even if the reload
				// throws.
				m_currentEditorType = editorType;
				((IntelliTraxEditorItem) m_hashEditorTypeToItem[m_currentEditorType]).ReloadList.ReloadSelectionList();
				m_view.SelectControl((int) m_currentEditorType);
			}
			finally
			{
				m_view.Cursor = originalCursor;
			}
		}

		private void OnHandheldEvent()
		{
            // Status is read after the launcher returns, because the connection state can change
            // inside it.
            m_connectionLauncher.Launch(m_view);
            m_view.HandheldConnected = m_connectionStatus.IsDeviceConnected;
		}
	}
}
