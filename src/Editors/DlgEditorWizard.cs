/*
 * Works as a wizard dialog that an outside caller drives through IEditorWizardView. User actions
 * in five child panels and on the Back and Next buttons are passed outward as this form's own
 * events, and content, selections, visibility and breadcrumb state come inward through setter
 * properties. Every property setter, ClearAllProjectTemplateSelections and the two SetInkUnit
 * methods pass their change as a delegate to SynchronizedInvokeHelper.ExecuteOnCreateThread with
 * the form as target, while getters and CloseWizard touch the controls directly. Selection setters
 * for three panels detach the matching relay handler around the assignment, so a selection made
 * from code is not reported back as a user selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using XRite.ColorContainer;
using XRite.UI;
using XRite.UI.Scalable.Control;
using XRite.UI.Scalable.Form;
using XRite.Utility;


namespace Editors
{

    
    /// <summary>
    /// Holds no wizard state of its own: which step is shown, which breadcrumb is lit and which
    /// buttons appear are all set from outside, and each user action is only re-raised as an event.
    /// </summary>
    public class DlgEditorWizard : DlgTemplate, IEditorWizardView
    {

        #region Instance Members

        /// <summary>
        /// Each of these events is raised through GenericEventHandlerHelper or
        /// GenericEventWithStringHandlerHelper, or, for InkUnitSelectedEvent, by a null-checked
        /// direct call, from the relay handlers below. None is raised by the setters directly.
        /// </summary>
        public event GenericEventHandler CloseWizardEvent;
        public event GenericEventHandler PreviousClickedEvent;
        public event GenericEventWithStringHandler ProjectTemplateNameChangedEvent;
        public event GenericEventHandler ActionClickedEvent;
        public event GenericEventHandler SecondaryActionClickedEvent;
        public event InkUnitSelected InkUnitSelectedEvent;
        public event GenericEventHandler GoToNextStepClickedEvent;
        public event GenericEventHandler RestartWizardClickedEvent;
        public event GenericEventHandler QuitEditorsClickedEvent;

        /// <summary>
        /// The string carried by these events is whatever the raising panel passed along; this form
        /// neither reads nor changes it.
        /// </summary>
        public event GenericEventWithStringHandler OptionSelectedEvent;
        public event GenericEventWithStringHandler ProjectTemplateSelectedEvent;
        public event GenericEventWithStringHandler TopOptionsSelectedEvent;
        public event GenericEventWithStringHandler BottomOptionsSelectedEvent;
        public event GenericEventWithStringHandler TargetInkLibrarySelectedEvent;
        public event GenericEventWithStringHandler TargetInkSelectedEvent;

        /// <summary>
        /// Relayed unchanged from the inkwell selection panel and from the project-template panel's
        /// startup option.
        /// </summary>
        public event GenericEventHandler CreateInk;
        public event GenericEventHandler EmptyInk;
        public event GenericEventHandler HelpEvent;
        public event GenericEventHandler LaunchOnStartupEvent;

        /// <summary>
        /// The five panels share one area of the dialog. Callers pick which ones are shown through
        /// the *ModeVisible setters; nothing here hides one panel when another is shown.
        /// </summary>
        private BtnKeyDoubleWidthGray m_btnBack;
        private BtnKeyDoubleWidthGray m_btnNext;
        private PnlWizardCreateOrSelect m_pnlCreateOrSelect;
        private PnlCreateOrMultiSelect m_pnlCreateOrMultiSelect;
        private PnlEditorWizardFinished m_pnlWizardFinished;
        private PnlWizardSelectInkwells m_pnlSelectInkwells;
        private PnlWizardProjectTemplate m_pnlWizardProjectTemplate;

        /// <summary>
        /// Breadcrumb indicators, one per wizard stage. Enabled and Selected are set through
        /// separate properties, so a caller must manage both.
        /// </summary>
        private WizardBreadCrumb _statusColorbar;
        private WizardBreadCrumb _statusInks;
        private WizardBreadCrumb _statusPaper;
        private WizardBreadCrumb _statusPress;
        private WizardBreadCrumb _statusProjectTemplate;
        private ScalableLabel m_lblInstructions;

        #endregion

        #region Constructors

        /// <summary>
        /// The order of these steps is required: the panel fields are null until
        /// InitializeComponent has run, so AttachListenersFromWizardPanels must come after it.
        /// </summary>
        public DlgEditorWizard()
        {
            InitializeComponent();
            m_lblInstructions.TextAlign = ContentAlignment.BottomLeft;

            // The base dialog's help button raises eOnHelpEvent, which is passed on as HelpEvent
            // so the caller decides what help to show.
            ShowHelpButton = true;

            AdjustFormToUsersResolution();
            eOnHelpEvent += () => GenericEventHandlerHelper.FireEvent(HelpEvent);

            AttachListenersFromWizardPanels();
        }

        #endregion

        #region Private API

        /// <summary>
        /// Lambdas are used where a relay never needs to be removed. The four selection relays
        /// added at the end use named methods because a lambda subscription cannot later be removed
        /// with -= using a new lambda.
        /// </summary>
        private void AttachListenersFromWizardPanels()
        {
            m_pnlWizardProjectTemplate.NameChangedEvent += (name) => GenericEventWithStringHandlerHelper.FireEvent(ProjectTemplateNameChangedEvent, name);
            m_pnlWizardProjectTemplate.LaunchOnStartupEvent += () => GenericEventHandlerHelper.FireEvent(LaunchOnStartupEvent);
            // Both create panels feed the same ActionClickedEvent, so subscribers cannot tell from
            // the event which panel raised it.
            m_pnlCreateOrSelect.ActionClickedEvent += () => GenericEventHandlerHelper.FireEvent(ActionClickedEvent);
            m_pnlCreateOrMultiSelect.ActionClickedEvent += () => GenericEventHandlerHelper.FireEvent(ActionClickedEvent);
            m_pnlCreateOrSelect.SecondaryActionClickedEvent += () => GenericEventHandlerHelper.FireEvent(SecondaryActionClickedEvent);
            m_pnlSelectInkwells.InkUnitSelectedEvent += OnInkwellSelectedEvent;
            m_pnlSelectInkwells.CreateInk += () => GenericEventHandlerHelper.FireEvent(CreateInk);
            m_pnlSelectInkwells.EmptyInk += () => GenericEventHandlerHelper.FireEvent(EmptyInk);
            m_pnlWizardFinished.RestartWizardEvent += () => GenericEventHandlerHelper.FireEvent(RestartWizardClickedEvent);
            m_pnlWizardFinished.ExitAppEvent += () => GenericEventHandlerHelper.FireEvent(QuitEditorsClickedEvent);
            m_pnlWizardFinished.CloseWizard += () => GenericEventHandlerHelper.FireEvent(CloseWizardEvent);
            m_pnlSelectInkwells.LibrarySelected += (str) => GenericEventWithStringHandlerHelper.FireEvent(TargetInkLibrarySelectedEvent, str);
            m_pnlSelectInkwells.InkSelected += (str) => GenericEventWithStringHandlerHelper.FireEvent(TargetInkSelectedEvent, str);

            AddOptionSelectedListener();
            AddLibrarySelectedListener();
            AddTargetSelectedListener();
            AddProjectTemplateOptionSelectedListener();
        }

        /// <summary>
        /// Paired with RemoveTargetSelectedListener. The SelectedMultiOptionsBottomIndex setter
        /// calls the two around a programmatic selection.
        /// </summary>
        private void AddTargetSelectedListener()
        {
            m_pnlCreateOrMultiSelect.TargetSelectedEvent += OnTargetSelected;
        }

        private void RemoveTargetSelectedListener()
        {
            m_pnlCreateOrMultiSelect.TargetSelectedEvent -= OnTargetSelected;
        }

        private void AddLibrarySelectedListener()
        {
            m_pnlCreateOrMultiSelect.LibrarySelectedEvent += OnLibrarySelected;
        }

        private void RemoveLibrarySelectedListener()
        {
            m_pnlCreateOrMultiSelect.LibrarySelectedEvent -= OnLibrarySelected;
        }

        /// <summary>
        /// Subscribed once from AttachListenersFromWizardPanels and again after each
        /// SelectedOptionIndex assignment, always after a matching removal, so OnOptionSelected
        /// stays attached exactly once.
        /// </summary>
        private void AddOptionSelectedListener()
        {
            m_pnlCreateOrSelect.OptionSelectedEvent += OnOptionSelected;
        }

        /// <summary>
        /// The multi-select panel's target list is exposed to callers as the "bottom" options, and
        /// its library list as the "top" options.
        /// </summary>
        private void OnTargetSelected(string str)
        {
            GenericEventWithStringHandlerHelper.FireEvent(BottomOptionsSelectedEvent, str);
        }

        private void OnLibrarySelected(string str)
        {
            GenericEventWithStringHandlerHelper.FireEvent(TopOptionsSelectedEvent, str);
        }

        private void OnOptionSelected(string str)
        {
            GenericEventWithStringHandlerHelper.FireEvent(OptionSelectedEvent, str);
        }

        private void OnProjectTemplateSelected(string str)
        {
            GenericEventWithStringHandlerHelper.FireEvent(ProjectTemplateSelectedEvent, str);
        }

        /// <summary>
        /// Copying the delegate to a local before the null check means that if the last subscriber
        /// is removed between the check and the call, the copy is still invoked and no null
        /// reference occurs.
        /// </summary>
        private void OnInkwellSelectedEvent(int inkunit)
        {
            InkUnitSelected handler = InkUnitSelectedEvent;
            if (handler != null) handler(inkunit);
        }

        /// <summary>
        /// Does not call the base OnCancel. Cancelling only raises CloseWizardEvent, and nothing in
        /// this method closes the form; a subscriber would call CloseWizard to do that.
        /// </summary>
        protected override void OnCancel(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(CloseWizardEvent);
        }

        /// <summary>
        /// Raises the event first and then clears the button's Selected state, so the button does
        /// not stay in its pressed look after the step changes.
        /// </summary>
        private void OnNextClick(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(GoToNextStepClickedEvent);
            m_btnNext.Selected = false;
        }

        private void OnBackClick(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(PreviousClickedEvent);
            m_btnBack.Selected = false;
        }

        #endregion


        #region IEditorWizardView Members

        /// <summary>
        /// Most properties in this region are write-only. The caller pushes values in and reads
        /// back only the handful of selection indexes that have getters.
        /// </summary>
        public string Title
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    TitleText = value;
                });
            }
        }

        public string Instructions
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_lblInstructions.Text = value;
                });
            }
        }

        /// <summary>
        /// One action label is shared by both create panels. Setting it updates the two together,
        /// whichever one is visible.
        /// </summary>
        public string ActionText
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlCreateOrMultiSelect.ActionText = value;
                    m_pnlCreateOrSelect.ActionText = value;
                });

            }
        }

        public List<string> Options
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlCreateOrSelect.Options = value;
                });
            }
        }

        /// <summary>
        /// The getter reads the panel directly and does not go through the thread helper. Only the
        /// setter does.
        /// </summary>
        public int SelectedOptionIndex
        {
            get
            {
                return m_pnlCreateOrSelect.SelectedOptionIndex;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    // Detaching OnOptionSelected during the assignment keeps a code-driven
                    // selection, such as restoring index 2 when a step is revisited, from firing
                    // OptionSelectedEvent back at the caller as if the user had chosen it.
                    RemoveOptionSelectedListener();
                    m_pnlCreateOrSelect.SelectedOptionIndex = value;
                    AddOptionSelectedListener();
                });
            }
        }


        public List<string> ProjectTemplateOptions
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlWizardProjectTemplate.ProjectTemplateOptions = value;
                });
            }
        }

        /// <summary>
        /// Uses the same detach, act and reattach sequence as the selection setters, so clearing
        /// the selections does not raise ProjectTemplateSelectedEvent.
        /// </summary>
        public void ClearAllProjectTemplateSelections()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                delegate
                {
                    RemoveProjectTemplateOptionSelectedListener();
                    m_pnlWizardProjectTemplate.ClearAllProjectTemplateOptionSelections();
                    AddProjectTemplateOptionSelectedListener();
                });
        }

        public string ProjectTemplateName
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlWizardProjectTemplate.ProjectTemplateName = value;
                });
            }
        }

        private void RemoveOptionSelectedListener()
        {
            m_pnlCreateOrSelect.OptionSelectedEvent -= OnOptionSelected;
        }

        private void RemoveProjectTemplateOptionSelectedListener()
        {
            m_pnlWizardProjectTemplate.ProjectTemplateSelectedEvent -= OnProjectTemplateSelected;
        }

        /// <summary>
        /// This is the only subscription to the project-template selection event. It is first made
        /// from AttachListenersFromWizardPanels, and ClearAllProjectTemplateSelections and
        /// SelectedProjectTemplateIndex always remove it before adding it back.
        /// </summary>
        private void AddProjectTemplateOptionSelectedListener()
        {
            m_pnlWizardProjectTemplate.ProjectTemplateSelectedEvent += OnProjectTemplateSelected;
        }

        /// <summary>
        /// Maps to the multi-select panel's library list. The items arrive as plain strings, while
        /// the bottom list takes color containers.
        /// </summary>
        public List<string> MultiOptionsTop
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlCreateOrMultiSelect.LibraryOptions = value;
                });
            }
        }

        public int SelectedMultiOptionsTopIndex
        {
            get
            {
                return m_pnlCreateOrMultiSelect.SelectedLibraryOptionIndex;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    // If the panel raises LibrarySelectedEvent during this assignment, it reaches
                    // no relay, so TopOptionsSelectedEvent stays silent for selections made from
                    // code.
                    RemoveLibrarySelectedListener();
                    m_pnlCreateOrMultiSelect.SelectedLibraryOptionIndex = value;
                    AddLibrarySelectedListener();
                });
            }
        }

        public List<IColorContainer> MultiOptionsBottom
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlCreateOrMultiSelect.TargetOptions = value;
                });
            }
        }

        public int SelectedMultiOptionsBottomIndex
        {
            get
            {
                return m_pnlCreateOrMultiSelect.SelectedTargetOptionIndex;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    RemoveTargetSelectedListener();
                    m_pnlCreateOrMultiSelect.SelectedTargetOptionIndex = value;
                    AddTargetSelectedListener();
                });
            }
        }

        /// <summary>
        /// Write-only. The panel member it sets is named SelectProjectTemplateIndex, and the
        /// listener is detached around the assignment as in the other selection setters.
        /// </summary>
        public int SelectedProjectTemplateIndex
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    RemoveProjectTemplateOptionSelectedListener();
                    m_pnlWizardProjectTemplate.SelectProjectTemplateIndex = value;
                    AddProjectTemplateOptionSelectedListener();
                });
            }
        }

        public List<string> TargetLibraries
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlSelectInkwells.TargetLibraries = value;
                });
            }
        }

        /// <summary>
        /// Unlike the multi-select setters, no listener is detached here. Whatever the inkwell
        /// panel raises during this assignment passes through the LibrarySelected lambda to
        /// TargetInkLibrarySelectedEvent.
        /// </summary>
        public int SelectedTargetLibraryIndex
        {
            get
            {
                return m_pnlSelectInkwells.SelectedLibraryIndex;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlSelectInkwells.SelectedLibraryIndex = value;
                });
            }
        }

        public List<IColorContainer> TargetInks
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlSelectInkwells.AvailableInks = value;
                });
            }
        }

        /// <summary>
        /// Also not guarded: if the assignment makes the panel raise InkSelected,
        /// TargetInkSelectedEvent fires.
        /// </summary>
        public int SelectedTargetInkIndex
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlSelectInkwells.SelectedInkIndex = value;
                });
            }
        }

        /// <summary>
        /// The getter and setter call differently named panel methods, GetSelectedInkwellIndex and
        /// SetSelectedInkwell, rather than a single panel property.
        /// </summary>
        public int SelectedInkwellIndex
        {
            get
            {
                return m_pnlSelectInkwells.GetSelectedInkwellIndex();
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlSelectInkwells.SetSelectedInkwell(value);
                });
            }
        }

        /// <summary>
        /// The five Enabled setters and the five Selected setters below each write one breadcrumb's
        /// flag and touch no other breadcrumb.
        /// </summary>
        public bool ProjectTemplateBreadCrumbEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _statusProjectTemplate.Enabled = value;
                });
            }
        }

        public bool PressBreadCrumbEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _statusPress.Enabled = value;
                });
            }
        }

        public bool PaperBreadCrumbEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _statusPaper.Enabled = value;
                });
            }
        }

        public bool SelectInksBreadCrumbEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _statusInks.Enabled = value;
                });
            }
        }

        public bool ColorbarBreadCrumbEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _statusColorbar.Enabled = value;
                });
            }
        }

        public bool ProjectTemplateBreadCrumbSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _statusProjectTemplate.Selected = value;
                });
            }
        }

        public bool PressBreadCrumbSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _statusPress.Selected = value;
                });
            }
        }

        public bool PaperBreadCrumbSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _statusPaper.Selected = value;
                });
            }
        }

        public bool SelectInksBreadCrumbSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _statusInks.Selected = value;
                });
            }
        }

        public bool ColorBarBreadCrumbSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _statusColorbar.Selected = value;
                });
            }
        }

        /// <summary>
        /// The startup option's state and visibility are set here, and the user's toggle comes back
        /// through LaunchOnStartupEvent.
        /// </summary>
        public bool LaunchOnStartupSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlWizardProjectTemplate.LaunchOnStartupSelected = value;
                });
            }
        }

        public bool LaunchOnStartupVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlWizardProjectTemplate.LaunchOnStartupVisible = value;
                });
            }
        }

        /// <summary>
        /// Affects only the single-select create panel. The multi-select panel has no secondary
        /// action, and SecondaryActionClickedEvent is relayed only from the single-select panel.
        /// </summary>
        public bool SecondaryActionVisible {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                                                            {
                    m_pnlCreateOrSelect.SecondaryActionVisible = value;
                });
            }

        }
        
        public string SecondaryActionText
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                                                            {
                    m_pnlCreateOrSelect.SecondaryActionText = value;
                });
            }
        }

        public bool PreviousButtonVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_btnBack.Visible = value;
                });
            }
        }

        /// <summary>
        /// Visibility and enabled state of the Next button are set separately. A visible but
        /// disabled button still shows without raising GoToNextStepClickedEvent.
        /// </summary>
        public bool GoToNextStepButtonVisible {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                                                            {
                                                                m_btnNext.Visible = value;
                                                            });
            }
            
        }

        public bool NextButtonEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_btnNext.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Each of these five setters shows or hides one panel. To show one step, the caller sets
        /// the others to false itself.
        /// </summary>
        public bool ProjectTemplateOptionsModeVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlWizardProjectTemplate.Visible = value;
                });
            }
        }

        public bool MultiOptionsModeVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlCreateOrMultiSelect.Visible = value;
                });
            }
        }

        public bool SelectOrCreateModeVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlCreateOrSelect.Visible = value;
                });
            }
        }

        public bool SelectInksModeVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlSelectInkwells.Visible = value;
                });
            }
        }

        public bool WizardCompletedModeVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlWizardFinished.Visible = value;
                });
            }
        }

        /// <summary>
        /// Limits how many inkwells the panel shows. The index passed to SetInkUnitDescription,
        /// SetInkUnitColor and SelectedInkwellIndex is expected to fall within it, but nothing here
        /// checks that.
        /// </summary>
        public int NumberOfInkwells
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    m_pnlSelectInkwells.NumberOfVisibleInkwells = value;
                });
            }
        }

        /// <summary>
        /// Calls Close directly, without the thread helper the other view members use, so it is
        /// expected to be called on the form's own thread.
        /// </summary>
        public void CloseWizard()
        {
            Close();
        }

        /// <summary>
        /// The int argument is forwarded unchanged to the panel's SetInkwellNumber for the inkwell
        /// at inkwellIndex.
        /// </summary>
        public void SetInkUnitDescription(int inkwellIndex, int description)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                m_pnlSelectInkwells.SetInkwellNumber(inkwellIndex, description);
            });
        }

        public void SetInkUnitColor(int inkwellIndex, Color color)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                m_pnlSelectInkwells.SetInkwellColor(inkwellIndex, color);
            });
        }

        #endregion

        #region Windows Forms .NET Code

        /// <summary>
        /// Creates all child controls and applies the form's resource entries to each, which supply
        /// the layout and text. It also wires the Back and Next buttons to their click handlers.
        /// The final SetChildIndex(…, 0) calls each move a control to the front, so the last one
        /// moved, _statusProjectTemplate, ends at index 0, the top of the drawing order. The close
        /// and cancel controls come from DlgTemplate and are only restyled here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgEditorWizard));
            this.m_lblInstructions = new ScalableLabel();
            this.m_btnBack = new BtnKeyDoubleWidthGray();
            this.m_btnNext = new BtnKeyDoubleWidthGray();
            this.m_pnlCreateOrMultiSelect = new PnlCreateOrMultiSelect();
            this.m_pnlCreateOrSelect = new PnlWizardCreateOrSelect();
            this.m_pnlWizardFinished = new PnlEditorWizardFinished();
            this.m_pnlSelectInkwells = new PnlWizardSelectInkwells();
            this.m_pnlWizardProjectTemplate = new PnlWizardProjectTemplate();
            this._statusColorbar = new WizardBreadCrumb();
            this._statusInks = new WizardBreadCrumb();
            this._statusPaper = new WizardBreadCrumb();
            this._statusPress = new WizardBreadCrumb();
            this._statusProjectTemplate = new WizardBreadCrumb();
            this.SuspendLayout();
            // 
            // m_lblClose
            // 
            resources.ApplyResources(this.m_lblClose, "m_lblClose");
            this.m_lblClose.XRiteFontSize = XRite.UI.EFontSize.eSmall;
            // 
            // m_btnClose
            // 
            resources.ApplyResources(this.m_btnClose, "m_btnClose");
            this.m_btnClose.XRiteFontSize = XRite.UI.EFontSize.eSmall;
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.XRiteFontSize = XRite.UI.EFontSize.eSmall;
            // 
            // m_lblCancel
            // 
            resources.ApplyResources(this.m_lblCancel, "m_lblCancel");
            // 
            // m_lblInstructions
            // 
            resources.ApplyResources(this.m_lblInstructions, "m_lblInstructions");
            this.m_lblInstructions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblInstructions.BorderColor = System.Drawing.Color.Red;
            this.m_lblInstructions.CausesValidation = false;
            this.m_lblInstructions.ForeColor = System.Drawing.Color.Black;
            this.m_lblInstructions.Name = "m_lblInstructions";
            this.m_lblInstructions.PaintBorder = false;
            this.m_lblInstructions.XRiteFontSize = XRite.UI.EFontSize.eNormal;
            this.m_lblInstructions.XRiteFontType = XRite.UI.EFontType.eRegular;
            // 
            // m_btnBack
            // 
            resources.ApplyResources(this.m_btnBack, "m_btnBack");
            this.m_btnBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnBack.Icon = null;
            this.m_btnBack.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnBack.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnBack.InActive = false;
            this.m_btnBack.Name = "m_btnBack";
            this.m_btnBack.Selected = false;
            this.m_btnBack.TextVerticalCentered = true;
            this.m_btnBack.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnBack.XRiteFontSize = XRite.UI.EFontSize.eNormal;
            this.m_btnBack.XRiteFontStyle = XRite.UI.EFontStyle.eRegular;
            this.m_btnBack.XRiteFontType = XRite.UI.EFontType.eRegular;
            this.m_btnBack.Click += this.OnBackClick;
            // 
            // m_btnNext
            // 
            resources.ApplyResources(this.m_btnNext, "m_btnNext");
            this.m_btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnNext.Icon = null;
            this.m_btnNext.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnNext.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnNext.InActive = false;
            this.m_btnNext.Name = "m_btnNext";
            this.m_btnNext.Selected = false;
            this.m_btnNext.TextVerticalCentered = true;
            this.m_btnNext.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnNext.XRiteFontSize = XRite.UI.EFontSize.eNormal;
            this.m_btnNext.XRiteFontStyle = XRite.UI.EFontStyle.eRegular;
            this.m_btnNext.XRiteFontType = XRite.UI.EFontType.eRegular;
            this.m_btnNext.Click += this.OnNextClick;
            // 
            // m_pnlCreateOrMultiSelect
            // 
            this.m_pnlCreateOrMultiSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_pnlCreateOrMultiSelect.BackGroundImageSelected = null;
            this.m_pnlCreateOrMultiSelect.BackGroundImageUnSelected = null;
            resources.ApplyResources(this.m_pnlCreateOrMultiSelect, "m_pnlCreateOrMultiSelect");
            this.m_pnlCreateOrMultiSelect.Name = "m_pnlCreateOrMultiSelect";
            this.m_pnlCreateOrMultiSelect.Selected = false;
            // 
            // m_pnlCreateOrSelect
            // 
            resources.ApplyResources(this.m_pnlCreateOrSelect, "m_pnlCreateOrSelect");
            this.m_pnlCreateOrSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_pnlCreateOrSelect.BackGroundImageSelected = null;
            this.m_pnlCreateOrSelect.BackGroundImageUnSelected = null;
            this.m_pnlCreateOrSelect.Name = "m_pnlCreateOrSelect";
            this.m_pnlCreateOrSelect.Selected = false;
            // 
            // m_pnlWizardFinished
            // 
            resources.ApplyResources(this.m_pnlWizardFinished, "m_pnlWizardFinished");
            this.m_pnlWizardFinished.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_pnlWizardFinished.BackGroundImageSelected = null;
            this.m_pnlWizardFinished.BackGroundImageUnSelected = null;
            this.m_pnlWizardFinished.Name = "m_pnlWizardFinished";
            this.m_pnlWizardFinished.Selected = false;
            // 
            // m_pnlSelectInkwells
            // 
            resources.ApplyResources(this.m_pnlSelectInkwells, "m_pnlSelectInkwells");
            this.m_pnlSelectInkwells.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_pnlSelectInkwells.BackGroundImageSelected = null;
            this.m_pnlSelectInkwells.BackGroundImageUnSelected = null;
            this.m_pnlSelectInkwells.Name = "m_pnlSelectInkwells";
            this.m_pnlSelectInkwells.Selected = false;
            // 
            // m_pnlWizardProjectTemplate
            // 
            this.m_pnlWizardProjectTemplate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_pnlWizardProjectTemplate.BackGroundImageSelected = null;
            this.m_pnlWizardProjectTemplate.BackGroundImageUnSelected = null;
            resources.ApplyResources(this.m_pnlWizardProjectTemplate, "m_pnlWizardProjectTemplate");
            this.m_pnlWizardProjectTemplate.Name = "m_pnlWizardProjectTemplate";
            this.m_pnlWizardProjectTemplate.Selected = false;
            // 
            // _statusColorbar
            // 
            resources.ApplyResources(this._statusColorbar, "_statusColorbar");
            this._statusColorbar.BackColor = System.Drawing.Color.Transparent;
            this._statusColorbar.BackGroundImageSelected = null;
            this._statusColorbar.BackGroundImageUnSelected = null;
            this._statusColorbar.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_statusColorbar.DisabledImage")));
            this._statusColorbar.EnabledImage = ((System.Drawing.Image)(resources.GetObject("_statusColorbar.EnabledImage")));
            this._statusColorbar.Name = "_statusColorbar";
            this._statusColorbar.Selected = false;
            this._statusColorbar.SelectedImage = ((System.Drawing.Image)(resources.GetObject("_statusColorbar.SelectedImage")));
            // 
            // _statusInks
            // 
            resources.ApplyResources(this._statusInks, "_statusInks");
            this._statusInks.BackColor = System.Drawing.Color.Transparent;
            this._statusInks.BackGroundImageSelected = null;
            this._statusInks.BackGroundImageUnSelected = null;
            this._statusInks.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_statusInks.DisabledImage")));
            this._statusInks.EnabledImage = ((System.Drawing.Image)(resources.GetObject("_statusInks.EnabledImage")));
            this._statusInks.Name = "_statusInks";
            this._statusInks.Selected = false;
            this._statusInks.SelectedImage = ((System.Drawing.Image)(resources.GetObject("_statusInks.SelectedImage")));
            // 
            // _statusPaper
            // 
            resources.ApplyResources(this._statusPaper, "_statusPaper");
            this._statusPaper.BackColor = System.Drawing.Color.Transparent;
            this._statusPaper.BackGroundImageSelected = null;
            this._statusPaper.BackGroundImageUnSelected = null;
            this._statusPaper.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_statusPaper.DisabledImage")));
            this._statusPaper.EnabledImage = ((System.Drawing.Image)(resources.GetObject("_statusPaper.EnabledImage")));
            this._statusPaper.Name = "_statusPaper";
            this._statusPaper.Selected = false;
            this._statusPaper.SelectedImage = ((System.Drawing.Image)(resources.GetObject("_statusPaper.SelectedImage")));
            // 
            // _statusPress
            // 
            resources.ApplyResources(this._statusPress, "_statusPress");
            this._statusPress.BackColor = System.Drawing.Color.Transparent;
            this._statusPress.BackGroundImageSelected = null;
            this._statusPress.BackGroundImageUnSelected = null;
            this._statusPress.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_statusPress.DisabledImage")));
            this._statusPress.EnabledImage = ((System.Drawing.Image)(resources.GetObject("_statusPress.EnabledImage")));
            this._statusPress.Name = "_statusPress";
            this._statusPress.Selected = false;
            this._statusPress.SelectedImage = ((System.Drawing.Image)(resources.GetObject("_statusPress.SelectedImage")));
            // 
            // _statusProjectTemplate
            // 
            resources.ApplyResources(this._statusProjectTemplate, "_statusProjectTemplate");
            this._statusProjectTemplate.BackColor = System.Drawing.Color.Transparent;
            this._statusProjectTemplate.BackGroundImageSelected = null;
            this._statusProjectTemplate.BackGroundImageUnSelected = null;
            this._statusProjectTemplate.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_statusProjectTemplate.DisabledImage")));
            this._statusProjectTemplate.EnabledImage = ((System.Drawing.Image)(resources.GetObject("_statusProjectTemplate.EnabledImage")));
            this._statusProjectTemplate.Name = "_statusProjectTemplate";
            this._statusProjectTemplate.Selected = false;
            this._statusProjectTemplate.SelectedImage = ((System.Drawing.Image)(resources.GetObject("_statusProjectTemplate.SelectedImage")));
            // 
            // DlgEditorWizard
            // 
            this.CancelMode = true;
            resources.ApplyResources(this, "$this");
            this.CloseMode = false;
            this.Controls.Add(this._statusProjectTemplate);
            this.Controls.Add(this._statusPress);
            this.Controls.Add(this._statusPaper);
            this.Controls.Add(this._statusInks);
            this.Controls.Add(this._statusColorbar);
            this.Controls.Add(this.m_pnlSelectInkwells);
            this.Controls.Add(this.m_pnlWizardProjectTemplate);
            this.Controls.Add(this.m_pnlWizardFinished);
            this.Controls.Add(this.m_pnlCreateOrMultiSelect);
            this.Controls.Add(this.m_pnlCreateOrSelect);
            this.Controls.Add(this.m_btnNext);
            this.Controls.Add(this.m_btnBack);
            this.Controls.Add(this.m_lblInstructions);
            this.HelpButton = true;
            this.Name = "DlgEditorWizard";
            this.SizeOfDialog = new System.Drawing.Size(800, 840);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DlgEditorWizard_MouseDoubleClick);
            this.Controls.SetChildIndex(this.m_lblInstructions, 0);
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_lblClose, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_lblCancel, 0);
            this.Controls.SetChildIndex(this.m_btnBack, 0);
            this.Controls.SetChildIndex(this.m_btnNext, 0);
            this.Controls.SetChildIndex(this.m_pnlCreateOrSelect, 0);
            this.Controls.SetChildIndex(this.m_pnlCreateOrMultiSelect, 0);
            this.Controls.SetChildIndex(this.m_pnlWizardFinished, 0);
            this.Controls.SetChildIndex(this.m_pnlWizardProjectTemplate, 0);
            this.Controls.SetChildIndex(this.m_pnlSelectInkwells, 0);
            this.Controls.SetChildIndex(this._statusColorbar, 0);
            this.Controls.SetChildIndex(this._statusInks, 0);
            this.Controls.SetChildIndex(this._statusPaper, 0);
            this.Controls.SetChildIndex(this._statusPress, 0);
            this.Controls.SetChildIndex(this._statusProjectTemplate, 0);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Writes the client coordinates of each double-click to standard output, for example
        /// "Clicked:  120,45". It has no effect on the wizard.
        /// </summary>
        private void DlgEditorWizard_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Console.Out.WriteLine(string.Format("Clicked:  {0},{1}", e.X, e.Y));
        }

        #endregion
    }
}
