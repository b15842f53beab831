/*
 * Provides a dialog that hosts switchable editor panels under a radio-style editor selector, plus
 * a handheld connection panel, an instrument connection button and a project template wizard
 * button. Through IIntelliTraxEditorView a controller adds editor controls, selects one by index,
 * toggles control visibility and subscribes to events. Clicks on either connection control and on
 * the wizard button are forwarded as parameterless events, and EditorsViewShown fires once the
 * form has been shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using XRite.UI;
using XRite.Utility;
using XRite.UI.Scalable.Control;
using IntelliTraxEditors.UI;

namespace IntelliTraxEditors
{
    public class FrmEditors : XRite.UI.Scalable.Form.DlgTemplate, IIntelliTraxEditorView
    {
        private IntelliTraxEditors.UI.PnlRadioEditorSelection m_pnlEditorSelector;
        private IntelliTraxEditors.UI.PnlSwitchable m_pnlSwitchable;
        private ATSIICore.PnlConnectionHandheld m_pnlHandheldConnection;
        private ATSIICore.PnlConnectionInstrument m_capricornHandheldButton;
        private XRite.UI.BtnProjectTemplateWizard btnProjectTemplateWizard1;

        #region IIntelliTraxEditorView Members
        /// <summary>
        /// Has no access modifier, so it is private. Listeners attach only through
        /// AddHandheldConnectionListener, and clicks on both connection controls raise it.
        /// </summary>
        event GenericEventHandler eHandheldConnection;
        public event GenericEventHandler LaunchProjectTemplateWizard;
        public event GenericEventHandler EditorsViewShown;

        public void CloseApplication()
        {
            Close();
        }

        public bool LaunchProjectTemplateWizardVisible
        {
            set
            {
                // The assignment goes through ExecuteOnCreateThread with this form, while the
                // other setters here set control properties directly.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                    delegate()
                    {
                        this.btnProjectTemplateWizard1.Visible = value;
                    });
            }
        }

        #endregion

        public FrmEditors()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            AdjustFormToUsersResolution();

            //the constructor does not run on the UI thread so it is critical this handle is created on UI thread
            // first otherwise events can come in before the UI thread is started and moves the handle to the UI
            // thread.
		    IntPtr handle = Handle;
        }

	    protected override void OnShown(EventArgs e)
	    {
		    base.OnShown(e);
            // Fires after base.OnShown, so listeners run once the form's own Shown handling is
            // done.
            GenericEventHandlerHelper.FireEvent(this.EditorsViewShown);
	    }

	    protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Activate();
        }

        #region IIntelliTraxEditorView Members

        public bool ProfileTargetEditorEnabled
        {
            set { m_pnlEditorSelector.ProfileTargetEditorEnabled = value; }
            get { return m_pnlEditorSelector.ProfileTargetEditorEnabled; }
        }

        #endregion

        public void AddHelpListener( OnHelpEvent helpEvent )
        {
            this.eOnHelpEvent += helpEvent;
        }

        #region IIntelliTraxEditorView Members


        public void AddHandheldConnectionListener(GenericEventHandler del)
        {
            this.eHandheldConnection += del;
        }

        /// <summary>
        /// The setter is write-only and updates both connection controls, so the panel and the
        /// instrument button always get the same state.
        /// </summary>
        public bool HandheldConnected
        {
            set
            {
                m_pnlHandheldConnection.Connected = value;
		        this.m_capricornHandheldButton.Connected = value;
            }
        }

        public bool ShowCapricornHandheldButton
        {
            set 
            { 
                this.m_capricornHandheldButton.Visible = value;
            }
        }

        /// <summary>
        /// The value is inverted: true hides the profile target editor and false shows it.
        /// </summary>
        public bool IsProfileTargetEditorHidden
        {
            set { m_pnlEditorSelector.ProfileTargetEditorVisible = !value; }
        }

        public bool HandheldVisible
        {
            set { m_pnlHandheldConnection.Visible = value; }
        }

        public void AddControl(Control ctrl)
        {
            m_pnlSwitchable.AddControl(ctrl);
        }

        /// <summary>
        /// The index selects a control in the switchable panel and is also cast to EEditorType, so
        /// controls must be added in the order of the enum's values. For example, the control added
        /// second (index 1) pairs with the EEditorType whose value is 1.
        /// </summary>
        public void SelectControl(int iIndex)
        {
            m_pnlSwitchable.SelectControl(iIndex);
            m_pnlEditorSelector.EditorType = (EEditorType)iIndex;
        }

        public void AddEditorSelectedListener(EditorSelectedDelegate del)
        {
            m_pnlEditorSelector.eEditorSelected += del;
        }

        #endregion

        private void InitializeComponent()
        {
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditors));
		    this.m_pnlEditorSelector = new IntelliTraxEditors.UI.PnlRadioEditorSelection();
		    this.m_pnlSwitchable = new IntelliTraxEditors.UI.PnlSwitchable();
		    this.m_pnlHandheldConnection = new ATSIICore.PnlConnectionHandheld();
		    this.m_capricornHandheldButton = new ATSIICore.PnlConnectionInstrument();
		    this.btnProjectTemplateWizard1 = new XRite.UI.BtnProjectTemplateWizard();
            this.SuspendLayout();
            // 
            // m_lblClose
            // 
            resources.ApplyResources(this.m_lblClose, "m_lblClose");
            // 
            // m_btnClose
            // 
            resources.ApplyResources(this.m_btnClose, "m_btnClose");
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            // 
            // m_lblCancel
            // 
            resources.ApplyResources(this.m_lblCancel, "m_lblCancel");
            // 
            // m_pnlEditorSelector
            // 
            resources.ApplyResources(this.m_pnlEditorSelector, "m_pnlEditorSelector");
            this.m_pnlEditorSelector.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_pnlEditorSelector.BackGroundImageSelected = null;
            this.m_pnlEditorSelector.BackGroundImageUnSelected = null;
            this.m_pnlEditorSelector.Name = "m_pnlEditorSelector";
            this.m_pnlEditorSelector.ProfileTargetEditorEnabled = true;
            this.m_pnlEditorSelector.Selected = false;
            // 
            // m_pnlSwitchable
            // 
            resources.ApplyResources(this.m_pnlSwitchable, "m_pnlSwitchable");
            this.m_pnlSwitchable.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_pnlSwitchable.BackGroundImageSelected = null;
            this.m_pnlSwitchable.BackGroundImageUnSelected = null;
            this.m_pnlSwitchable.Name = "m_pnlSwitchable";
            this.m_pnlSwitchable.Selected = false;
            // 
            // m_pnlHandheldConnection
            // 
            resources.ApplyResources(this.m_pnlHandheldConnection, "m_pnlHandheldConnection");
            this.m_pnlHandheldConnection.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlHandheldConnection.BackGroundImageSelected = null;
            this.m_pnlHandheldConnection.BackGroundImageUnSelected = null;
            this.m_pnlHandheldConnection.Name = "m_pnlHandheldConnection";
            this.m_pnlHandheldConnection.Selected = false;
            this.m_pnlHandheldConnection.ePanelClicked += new System.EventHandler(this.OnHandheldConnectionClicked);
            // 
            // m_capricornHandheldButton
            // 
            resources.ApplyResources(this.m_capricornHandheldButton, "m_capricornHandheldButton");
            this.m_capricornHandheldButton.BackColor = System.Drawing.Color.Transparent;
            this.m_capricornHandheldButton.BackGroundImageSelected = null;
            this.m_capricornHandheldButton.BackGroundImageUnSelected = null;
            this.m_capricornHandheldButton.Name = "m_capricornHandheldButton";
            this.m_capricornHandheldButton.Selected = false;
            this.m_capricornHandheldButton.ePanelClicked += new System.EventHandler(this.OnHandheldConnectionClicked);
            // 
            // btnProjectTemplateWizard1
            // 
            resources.ApplyResources(this.btnProjectTemplateWizard1, "btnProjectTemplateWizard1");
            this.btnProjectTemplateWizard1.BackColor = System.Drawing.Color.Transparent;
            this.btnProjectTemplateWizard1.Icon = null;
            this.btnProjectTemplateWizard1.IconLocation = new System.Drawing.Point(0, 0);
            this.btnProjectTemplateWizard1.IconSize = new System.Drawing.Size(0, 0);
            this.btnProjectTemplateWizard1.InActive = false;
            this.btnProjectTemplateWizard1.Name = "btnProjectTemplateWizard1";
            this.btnProjectTemplateWizard1.Selected = false;
            this.btnProjectTemplateWizard1.TextVerticalCentered = true;
            this.btnProjectTemplateWizard1.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnProjectTemplateWizard1.XRiteFontSize = XRite.UI.EFontSize.Default;
            this.btnProjectTemplateWizard1.XRiteFontStyle = XRite.UI.EFontStyle.Default;
            this.btnProjectTemplateWizard1.XRiteFontType = XRite.UI.EFontType.Default;
            this.btnProjectTemplateWizard1.Click += new System.EventHandler(this.OnProjectTemplateWizardClicked);
            // 
            // FrmEditors
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnProjectTemplateWizard1);
            this.Controls.Add(this.m_capricornHandheldButton);
            this.Controls.Add(this.m_pnlHandheldConnection);
            this.Controls.Add(this.m_pnlSwitchable);
            this.Controls.Add(this.m_pnlEditorSelector);
            this.Name = "FrmEditors";
            this.ShowHelpButton = true;
            this.ShowInTaskbar = true;
            this.SizeOfDialog = new System.Drawing.Size(866, 800);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_lblCancel, 0);
            this.Controls.SetChildIndex(this.m_pnlEditorSelector, 0);
            this.Controls.SetChildIndex(this.m_pnlSwitchable, 0);
            this.Controls.SetChildIndex(this.m_pnlHandheldConnection, 0);
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_lblClose, 0);
            this.Controls.SetChildIndex(this.m_capricornHandheldButton, 0);
            this.Controls.SetChildIndex(this.btnProjectTemplateWizard1, 0);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The delegate is copied to a local before the null check, so a listener removed between
        /// the check and the call cannot cause a null invocation. With no listeners the click does
        /// nothing.
        /// </summary>
        void OnHandheldConnectionClicked( object o, EventArgs args )
        {
            GenericEventHandler eHandler = this.eHandheldConnection;
            if (eHandler != null)
            {
                eHandler();
            }
        }

        void OnProjectTemplateWizardClicked(object o, EventArgs args)
        {
            GenericEventHandlerHelper.FireEvent(this.LaunchProjectTemplateWizard);
            // Selected is cleared after the listeners run, so the button does not stay in the
            // selected state.
            this.btnProjectTemplateWizard1.Selected = false;
        }
    }
}
