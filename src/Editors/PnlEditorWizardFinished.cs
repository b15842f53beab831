/*
 * Final wizard page with three buttons: exit application, close wizard and restart wizard. Each
 * click clears that button's Selected state and raises the matching event for whoever subscribes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IntelliTraxEditors.Resources;
using IntelliTraxEditors.UI;
using XRite.UI;
using XRite.UI.Scalable.Control;
using XRite.Utility;
using ResourceBundle = IntelliTraxEditors.Resources.ResourceBundleIntelliTraxEditors;

namespace Editors
{
    public class PnlEditorWizardFinished : ScalablePanel
    {
        private BtnEditor m_btnExitApp;
        private BtnEditor m_btnCloseWizard;
        private BtnEditor m_btnRestart;
        public event GenericEventHandler RestartWizardEvent;
        public event GenericEventHandler ExitAppEvent;
        public event GenericEventHandler CloseWizard;

        public PnlEditorWizardFinished()
        {
            InitializeComponent();
            // Text centering is set here after InitializeComponent rather than in the designer
            // setup.
            m_btnExitApp.TextCentered = true;
            m_btnRestart.TextCentered = true;
            m_btnCloseWizard.TextCentered = true;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PnlEditorWizardFinished));
            this.m_btnExitApp = new IntelliTraxEditors.UI.BtnEditor();
            this.m_btnRestart = new IntelliTraxEditors.UI.BtnEditor();
            this.m_btnCloseWizard = new IntelliTraxEditors.UI.BtnEditor();
            this.SuspendLayout();

            resources.ApplyResources(this.m_btnExitApp, "m_btnExitApp");
            this.m_btnExitApp.BackColor = System.Drawing.Color.Transparent;
            this.m_btnExitApp.ForeColor = System.Drawing.Color.White;
            this.m_btnExitApp.Icon = null;
            this.m_btnExitApp.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnExitApp.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnExitApp.InActive = false;
            this.m_btnExitApp.Name = "m_btnExitApp";
            this.m_btnExitApp.Selected = false;
            this.m_btnExitApp.TextVerticalCentered = true;
            this.m_btnExitApp.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_btnExitApp.XRiteFontSize = XRite.UI.EFontSize.Large;
            this.m_btnExitApp.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this.m_btnExitApp.XRiteFontType = XRite.UI.EFontType.Light;
            this.m_btnExitApp.Click += new System.EventHandler(this.OnExitApplication);

            resources.ApplyResources(this.m_btnRestart, "m_btnRestart");
            this.m_btnRestart.BackColor = System.Drawing.Color.Transparent;
            this.m_btnRestart.ForeColor = System.Drawing.Color.White;
            this.m_btnRestart.Icon = null;
            this.m_btnRestart.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnRestart.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnRestart.InActive = false;
            this.m_btnRestart.Name = "m_btnRestart";
            this.m_btnRestart.Selected = false;
            this.m_btnRestart.TextVerticalCentered = true;
            this.m_btnRestart.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_btnRestart.XRiteFontSize = XRite.UI.EFontSize.Large;
            this.m_btnRestart.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this.m_btnRestart.XRiteFontType = XRite.UI.EFontType.Light;
            this.m_btnRestart.Click += new System.EventHandler(this.OnRestartWizard);

            resources.ApplyResources(this.m_btnCloseWizard, "m_btnCloseWizard");
            this.m_btnCloseWizard.BackColor = System.Drawing.Color.Transparent;
            this.m_btnCloseWizard.ForeColor = System.Drawing.Color.White;
            this.m_btnCloseWizard.Icon = null;
            this.m_btnCloseWizard.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnCloseWizard.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnCloseWizard.InActive = false;
            this.m_btnCloseWizard.Name = "m_btnCloseWizard";
            this.m_btnCloseWizard.Selected = false;
            this.m_btnCloseWizard.TextVerticalCentered = true;
            this.m_btnCloseWizard.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_btnCloseWizard.XRiteFontSize = XRite.UI.EFontSize.Large;
            this.m_btnCloseWizard.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this.m_btnCloseWizard.XRiteFontType = XRite.UI.EFontType.Light;
            this.m_btnCloseWizard.Click += new System.EventHandler(this.OnCloseWizard);

            this.BackColor = System.Drawing.Color.FromArgb(205, 205, 205);

            Controls.Add(this.m_btnCloseWizard);
            Controls.Add(this.m_btnExitApp);
            Controls.Add(this.m_btnRestart);
            this.Name = "PnlEditorWizardFinished";
           
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Restart raises its event before clearing Selected. Exit and close clear Selected first,
        /// then raise.
        /// </summary>
        private void OnRestartWizard(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(RestartWizardEvent);
            m_btnRestart.Selected = false;
        }

        private void OnExitApplication(object sender, EventArgs e)
        {
            m_btnExitApp.Selected = false;
            GenericEventHandlerHelper.FireEvent(ExitAppEvent);
        }

        private void OnCloseWizard(object sender, EventArgs e)
        {
            m_btnCloseWizard.Selected = false;
            GenericEventHandlerHelper.FireEvent(CloseWizard);
        }
    }
}
