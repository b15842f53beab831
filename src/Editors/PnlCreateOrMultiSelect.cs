/*
 * Panel with an action button above two scalable list boxes, one for libraries and one for
 * targets. Each property setter runs its update on the control's creating thread through
 * SynchronizedInvokeHelper, so callers may set them from any thread. User picks in either list are
 * re-raised as string events carrying the selected item's ToString text. A button click raises
 * ActionClickedEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using XRite.ColorContainer;
using IntelliTraxEditors.Resources;
using IntelliTraxEditors.UI;
using XRite.UI;
using XRite.UI.Enums;
using XRite.UI.Scalable.Control;
using XRite.Utility;

namespace Editors
{
    public class PnlCreateOrMultiSelect : ScalablePanel
    {
        private BtnEditor m_btnCreate;
        private CtrlScalableListBox m_lstbxLibraries;
        private CtrlScalableListBox m_lstbxTargets;
        public event GenericEventHandler ActionClickedEvent;
        public event GenericEventWithStringHandler LibrarySelectedEvent;
        public event GenericEventWithStringHandler TargetSelectedEvent;

        public PnlCreateOrMultiSelect()
        {
            InitializeComponent();
            // These titles overwrite the "Target Libraries" and "Paper Targets" titles set in
            // InitializeComponent, so they must run after it.
            m_lstbxLibraries.ListBoxTitle = ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("Paper Library");
            m_lstbxTargets.ListBoxTitle = ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("Paper Target");
        }

        /// <summary>
        /// Write-only; sets the button caption, such as a "Create..." label.
        /// </summary>
        public string ActionText
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(
                    this,
                    delegate
                    {
                        m_btnCreate.Text = value;
                    });
            }
        }

        /// <summary>
        /// Write-only. Clears the list before adding, so each assignment replaces the contents
        /// instead of appending. An empty list leaves the box empty.
        /// </summary>
        public System.Collections.Generic.List<string> LibraryOptions
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(
                    this,
                    delegate
                    {
                        m_lstbxLibraries.RemoveAllItems();
                        foreach (string library in value)
                        {
                            m_lstbxLibraries.AddItem(library, EListBoxItemType.Standard);
                        }
                    });
            }
        }

        /// <summary>
        /// The getter reads the list box on the calling thread; only the setter is marshalled.
        /// </summary>
        public int SelectedLibraryOptionIndex
        {
            get
            {
                return m_lstbxLibraries.GetSelectedIndex();
            }

            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(
                    this,
                    delegate
                    {
                        m_lstbxLibraries.SelectListBoxIndex(value);
                    });
            }
        }

        /// <summary>
        /// The list holds the IColorContainer objects themselves, and TargetSelectedEvent reports
        /// their ToString text rather than the object.
        /// </summary>
        public System.Collections.Generic.List<IColorContainer> TargetOptions
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(
                    this,
                    delegate
                    {
                        m_lstbxTargets.RemoveAllItems();
                        foreach (IColorContainer color in value)
                        {
                            m_lstbxTargets.AddItem(color);
                        }
                    });
            }
        }

        /// <summary>
        /// Same split as the library index: direct read, marshalled write.
        /// </summary>
        public int SelectedTargetOptionIndex
        {
            get
            {
                return m_lstbxTargets.GetSelectedIndex();
            }

            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(
                    this,
                    delegate
                    {
                        m_lstbxTargets.SelectListBoxIndex(value);
                    });
            }
        }

        private void OnTargetSelected(object sender, EventArgs e)
        {
            GenericEventWithStringHandlerHelper.FireEvent(TargetSelectedEvent, m_lstbxTargets.GetSelectedItem().ToString());
        }

        private void OnLibrarySelected(object sender, EventArgs e)
        {
            GenericEventWithStringHandlerHelper.FireEvent(LibrarySelectedEvent, m_lstbxLibraries.GetSelectedItem().ToString());
        }

        /// <summary>
        /// The handlers run first, then the button's Selected state is cleared.
        /// </summary>
        private void OnCreateClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(ActionClickedEvent);
            m_btnCreate.Selected = false;
        }

        /// <summary>
        /// Designer-style setup. Both list boxes get the same colours and have the find button off,
        /// but only the library list limits VisibleItems to 2. Applying "$this" resources after the
        /// children are added sets the panel's own layout last.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlCreateOrMultiSelect));
            this.m_btnCreate = new IntelliTraxEditors.UI.BtnEditor();
            this.m_lstbxLibraries = new XRite.UI.Scalable.Control.CtrlScalableListBox();
            this.m_lstbxTargets = new XRite.UI.Scalable.Control.CtrlScalableListBox();
            this.SuspendLayout();

            resources.ApplyResources(this.m_btnCreate, "m_btnCreate");
            this.m_btnCreate.BackColor = System.Drawing.Color.Transparent;
            this.m_btnCreate.ForeColor = System.Drawing.Color.White;
            this.m_btnCreate.Icon = null;
            this.m_btnCreate.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnCreate.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnCreate.InActive = false;
            this.m_btnCreate.Name = "m_btnCreate";
            this.m_btnCreate.Selected = false;
            this.m_btnCreate.TextVerticalCentered = true;
            this.m_btnCreate.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_btnCreate.XRiteFontSize = XRite.UI.EFontSize.Large;
            this.m_btnCreate.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this.m_btnCreate.XRiteFontType = XRite.UI.EFontType.Light;
            this.m_btnCreate.Click += new System.EventHandler(this.OnCreateClicked);

            resources.ApplyResources(this.m_lstbxLibraries, "m_lstbxLibraries");
            this.m_lstbxLibraries.BackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_lstbxLibraries.BackGroundImageSelected = null;
            this.m_lstbxLibraries.BackGroundImageUnSelected = null;
            this.m_lstbxLibraries.FindComponentsLocation = new System.Drawing.Point(352, 30);
            this.m_lstbxLibraries.ListBoxTitle = "Target Libraries";
            this.m_lstbxLibraries.Name = "m_lstbxLibraries";
            this.m_lstbxLibraries.PageComponentsLocation = new System.Drawing.Point(352, 25);
            this.m_lstbxLibraries.Selected = false;
            this.m_lstbxLibraries.UseFindButton = false;
            this.m_lstbxLibraries.VisibleItems = 2;
            this.m_lstbxLibraries.ListBoxItemSelected += new XRite.UI.Scalable.Control.CtrlScalableListBox.ListBoxItemSelectedDelegate(this.OnLibrarySelected);

            resources.ApplyResources(this.m_lstbxTargets, "m_lstbxTargets");
            this.m_lstbxTargets.BackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_lstbxTargets.BackGroundImageSelected = null;
            this.m_lstbxTargets.BackGroundImageUnSelected = null;
            this.m_lstbxTargets.FindComponentsLocation = new System.Drawing.Point(352, 35);
            this.m_lstbxTargets.ListBoxTitle = "Paper Targets";
            this.m_lstbxTargets.Name = "m_lstbxTargets";
            this.m_lstbxTargets.PageComponentsLocation = new System.Drawing.Point(352, 60);
            this.m_lstbxTargets.Selected = false;
            this.m_lstbxTargets.UseFindButton = false;
            this.m_lstbxTargets.ListBoxItemSelected += new XRite.UI.Scalable.Control.CtrlScalableListBox.ListBoxItemSelectedDelegate(this.OnTargetSelected);

            this.BackColor = System.Drawing.Color.FromArgb(205, 205, 205);

            Controls.Add(this.m_lstbxTargets);
            Controls.Add(this.m_btnCreate);
            Controls.Add(this.m_lstbxLibraries);
            this.Name = "PnlCreateOrMultiSelect";     
     
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
    }
}
