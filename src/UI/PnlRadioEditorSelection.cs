namespace IntelliTraxEditors.UI
{
    using System;
    using System.Windows.Forms;
    using XRite.UI.Scalable.Control;

    /// <summary>
    /// This control is a panel to instantiate the selection section in the editor window.
    /// </summary>
    public partial class PnlRadioEditorSelection : ScalableRadioButtonPanel
    {
        /// <summary>
        /// Fires off the event to have the editors switch.
        /// </summary>
        public event EditorSelectedDelegate eEditorSelected;

        #region Private Members
        /// <summary>
        /// A variable to hold the Press Editor Button. (Needed for other jobs)
        /// </summary>
        private BtnEditor m_btnPressEditor;

        /// <summary>
        /// A variable to hold the Target Library Editor Button.
        /// </summary>
        private BtnEditor m_btnTargetLibrary;

        /// <summary>
        /// A variable to hold the Target Editor Button.
        /// </summary>
        private BtnEditor m_btnTarget;

        /// <summary>
        /// A variable to hold the ProjectEditor Button 
        /// </summary>
        private BtnEditor m_btnProjectEditor;

        /// <summary>
        /// A variable to hold the ProfileTargetEditor Button.
        /// </summary>
        private BtnEditor m_btnProfileTarget;

        /// <summary>
        /// A variable to hold the ColorBar Editor Button
        /// </summary>
        private BtnEditor m_btnColorBar;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="PnlRadioEditorSelection"/> class.
        /// </summary>
        public PnlRadioEditorSelection()
        {
            InitializeComponent();
        }

        #region Public Properties
        /// <summary>
        /// Gets or sets a value indicating whether the ProfileTargetEditor button is enabled or not.
        /// </summary>
        public bool ProfileTargetEditorEnabled
        {
            get
            {
                // EditorType also reads this flag to decide whether the profile target button's
                // selection may change.
                return m_btnProfileTarget.Enabled;
            }

            set
            {
                m_btnProfileTarget.Enabled = value;
            }
        }

        /// <summary>
        /// Sets a value indicating whether the profile target editor is visible in the editor selection bar.
        /// </summary>
        public bool ProfileTargetEditorVisible
        {
            set
            {
                // Hiding the button does not change Enabled, so EditorType still updates its
                // Selected flag while it is hidden.
                m_btnProfileTarget.Visible = value;
            }
        }

        /// <summary>
        /// Sets the EditorType with a value based on the enum passed in.
        /// </summary>
        public EEditorType EditorType
        {
            set
            {
                // Every case writes all six Selected flags so that only one button shows as
                // selected. A new button needs a line in each case.
                switch (value)
                {
                    case EEditorType.PRESS_EDITOR:
                        m_btnPressEditor.Selected = true;
                        m_btnTargetLibrary.Selected = false;
                        m_btnTarget.Selected = false;
                        m_btnProjectEditor.Selected = false;
                        m_btnColorBar.Selected = false;
                        // The profile target button's Selected flag is only written while it is
                        // enabled. When it is disabled, it keeps whatever value it had.
                        if (m_btnProfileTarget.Enabled)
                        {
                            m_btnProfileTarget.Selected = false;
                        }

                        break;
                    case EEditorType.TARGET_LIBRARY_EDITOR:
                        m_btnPressEditor.Selected = false;
                        m_btnTargetLibrary.Selected = true;
                        m_btnTarget.Selected = false;
                        m_btnProjectEditor.Selected = false;
                        m_btnColorBar.Selected = false;
                        if (m_btnProfileTarget.Enabled)
                        {
                            m_btnProfileTarget.Selected = false;
                        }

                        break;
                    case EEditorType.TARGET_EDITOR:
                        m_btnPressEditor.Selected = false;
                        m_btnTargetLibrary.Selected = false;
                        m_btnTarget.Selected = true;
                        m_btnProjectEditor.Selected = false;
                        m_btnColorBar.Selected = false;
                        if (m_btnProfileTarget.Enabled)
                        {
                            m_btnProfileTarget.Selected = false;
                        }

                        break;
                    case EEditorType.PROJECT_EDITOR:
                        m_btnPressEditor.Selected = false;
                        m_btnTargetLibrary.Selected = false;
                        m_btnTarget.Selected = false;
                        m_btnProjectEditor.Selected = true;
                        m_btnColorBar.Selected = false;
                        if (m_btnProfileTarget.Enabled)
                        {
                            m_btnProfileTarget.Selected = false;
                        }

                        break;
                    case EEditorType.COLORBAR_EDITOR:
                        m_btnPressEditor.Selected = false;
                        m_btnTargetLibrary.Selected = false;
                        m_btnTarget.Selected = false;
                        m_btnProjectEditor.Selected = false;
                        m_btnColorBar.Selected = true;
                        if (m_btnProfileTarget.Enabled)
                        {
                            m_btnProfileTarget.Selected = false;
                        }

                        break;
                    // If the profile target button is disabled, this case leaves no button
                    // selected.
                    case EEditorType.PROFILE_TARGET_EDITOR:
                        m_btnPressEditor.Selected = false;
                        m_btnTargetLibrary.Selected = false;
                        m_btnTarget.Selected = false;
                        m_btnProjectEditor.Selected = false;
                        m_btnColorBar.Selected = false;
                        if (m_btnProfileTarget.Enabled)
                        {
                            m_btnProfileTarget.Selected = true;
                        }

                        break;
                    default:
                        // This throws before any flag is written, so the previous selection stays
                        // as it was.
                        throw new ArgumentException("Not a valid Editor Type");
                }
            }
        }
        #endregion

        #region Protected override void OnControlClickedImpl()
        /// <summary>
        /// This is an overriden method to which fires when the control is clicked.
        /// </summary>
        protected override void OnControlClickedImpl()
        {
            EEditorType e = EEditorType.PRESS_EDITOR;
            // Buttons are matched by reference, not by position, so reordering the Controls.Add
            // calls does not change which editor type a click maps to.
            if (Controls[m_iSelectedIndex] == m_btnPressEditor)
            {
                e = EEditorType.PRESS_EDITOR;
            }
            else if (Controls[m_iSelectedIndex] == m_btnTargetLibrary)
            {
                e = EEditorType.TARGET_LIBRARY_EDITOR;
            }
            else if (Controls[m_iSelectedIndex] == m_btnTarget)
            {
                e = EEditorType.TARGET_EDITOR;
            }
            else if(Controls[m_iSelectedIndex] == m_btnColorBar)
            {
                e = EEditorType.COLORBAR_EDITOR ;
            }
            else if (Controls[m_iSelectedIndex] == m_btnProjectEditor)
            {
                e = EEditorType.PROJECT_EDITOR;
            }
            else if (Controls[m_iSelectedIndex] == m_btnProfileTarget)
            {
                e = EEditorType.PROFILE_TARGET_EDITOR;
            }
            else
            {
                // Any control in Controls other than the six editor buttons ends up here.
                throw new ApplicationException("An invalid Button was selected");
            }

            // The Selected flags are updated before the event is raised, so handlers already see
            // the new selection.
            this.EditorType = e;
            this.OnEditorTypeSelected(e);
        }
        #endregion

        /// <summary>
        /// This is the method which actually fires off the event.
        /// </summary>
        /// <param name="eEditorType">Type of the e editor.</param>
        private void OnEditorTypeSelected(EEditorType eEditorType)
        {
            // With no subscribers, the selection still changes but nobody is told.
            if (eEditorSelected != null)
            {
                eEditorSelected(eEditorType);
            }
        }
    }
}
