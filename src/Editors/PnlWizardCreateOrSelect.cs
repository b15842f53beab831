using System;
using System.Drawing;
using IntelliTraxEditors.Resources;
using IntelliTraxEditors.UI;
using XRite.UI.Scalable.Control;
using XRite.UI;
using XRite.UI.Enums;
using XRite.Utility;
namespace Editors
{
    public class PnlWizardCreateOrSelect : ScalablePanel
    {
        #region members
        private BtnEditor btnEditor1;
        private BtnEditor btnEditor2;
        private CtrlScalableListBox m_ctrlListBoxLibrary;
        #endregion

        #region events
        public event GenericEventHandler ActionClickedEvent;
        public event GenericEventHandler SecondaryActionClickedEvent;
        public event GenericEventWithStringHandler OptionSelectedEvent;
        #endregion  

        #region c'tor
        public PnlWizardCreateOrSelect()
        {
            InitializeComponent();
            m_ctrlListBoxLibrary.ListBoxTitle = ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("Existing Items");
        }
        #endregion

        #region properties

        /// <summary>
        /// sets the action buttons text
        /// </summary>
        public string ActionText
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(
                    this,
                    delegate
                        {
                            btnEditor1.Text = value;
                        });
            }
        }

        /// <summary>
        /// sets the secondary action buttons text
        /// </summary>
        public string SecondaryActionText
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(
                    this,
                    delegate
                        {
                            btnEditor2.Text = value;
                        });
            }
        }

        /// <summary>
        /// sets the secondary action buttons visibility
        /// </summary>
        public bool SecondaryActionVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(
                    this,
                    delegate
                        {
                            btnEditor2.Visible = value;
                        });
            }
        }

        /// <summary>
        /// sets the options as a list of strings
        /// </summary>
        public System.Collections.Generic.List<string> Options
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(
                    this,
                    delegate
                        {
                            m_ctrlListBoxLibrary.RemoveAllItems();
                            foreach (string option in value)
                            {
                                m_ctrlListBoxLibrary.AddItem(option, EListBoxItemType.Regular);
                            }
                        });
            }
        }

        /// <summary>
        /// gets and sets the selected option index
        /// </summary>
        public int SelectedOptionIndex
        {
            get { return m_ctrlListBoxLibrary.GetSelectedIndex(); }
            set { m_ctrlListBoxLibrary.SelectListBoxIndex(value); }
        }
        #endregion

        #region event handlers
        private void OnCreateClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(ActionClickedEvent);
            btnEditor1.Selected = false;
        }

        private void OnSecondaryAction(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(SecondaryActionClickedEvent);
            btnEditor2.Selected = false;
        }
        private void OnItemSelected(object sender, EventArgs e)
        {
            GenericEventWithStringHandlerHelper.FireEvent(OptionSelectedEvent, m_ctrlListBoxLibrary.GetSelectedItem().ToString());
        }
        #endregion

        #region designer
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlWizardCreateOrSelect));
            this.m_ctrlListBoxLibrary = new CtrlScalableListBox();
            this.btnEditor1 = new BtnEditor();
            this.btnEditor2 = new BtnEditor();
            this.SuspendLayout();
            // 
            // m_ctrlListBoxLibrary
            // 
            resources.ApplyResources(this.m_ctrlListBoxLibrary, "m_ctrlListBoxLibrary");
            this.m_ctrlListBoxLibrary.BackColor = Color.FromArgb(205, 205, 205);
            this.m_ctrlListBoxLibrary.BackGroundImageSelected = null;
            this.m_ctrlListBoxLibrary.BackGroundImageUnSelected = null;
            this.m_ctrlListBoxLibrary.FindComponentsLocation = new Point(352, 35);
            this.m_ctrlListBoxLibrary.ListBoxTitle = "Existing Items";
            this.m_ctrlListBoxLibrary.Name = "m_ctrlListBoxLibrary";
            this.m_ctrlListBoxLibrary.PageComponentsLocation = new Point(352, 146);
            this.m_ctrlListBoxLibrary.Selected = false;
            this.m_ctrlListBoxLibrary.VisibleItems = 5;
            this.m_ctrlListBoxLibrary.ListBoxItemSelected += new CtrlScalableListBox.ListBoxItemSelectedDelegate(this.OnItemSelected);
            // 
            // btnEditor1
            // 
            resources.ApplyResources(this.btnEditor1, "btnEditor1");
            this.btnEditor1.BackColor = Color.Transparent;
            this.btnEditor1.ForeColor = Color.White;
            this.btnEditor1.Icon = null;
            this.btnEditor1.IconLocation = new Point(0, 0);
            this.btnEditor1.IconSize = new Size(0, 0);
            this.btnEditor1.InActive = false;
            this.btnEditor1.Name = "btnEditor1";
            this.btnEditor1.Selected = false;
            this.btnEditor1.TextVerticalCentered = true;
            this.btnEditor1.TransparentColor = Color.FromArgb(255, 0, 0);
            this.btnEditor1.XRiteFontSize = EFontSize.Large;
            this.btnEditor1.XRiteFontStyle = EFontStyle.Bold;
            this.btnEditor1.XRiteFontType = EFontType.Default;
            this.btnEditor1.Click += new EventHandler(this.OnCreateClicked);
            // 
            // btnEditor2
            // 
            resources.ApplyResources(this.btnEditor2, "btnEditor2");
            this.btnEditor2.BackColor = Color.Transparent;
            this.btnEditor2.ForeColor = Color.White;
            this.btnEditor2.Icon = null;
            this.btnEditor2.IconLocation = new Point(0, 0);
            this.btnEditor2.IconSize = new Size(0, 0);
            this.btnEditor2.InActive = false;
            this.btnEditor2.Name = "btnEditor2";
            this.btnEditor2.Selected = false;
            this.btnEditor2.TextVerticalCentered = true;
            this.btnEditor2.TransparentColor = Color.FromArgb(255, 0, 0);
            this.btnEditor2.XRiteFontSize = EFontSize.Large;
            this.btnEditor2.XRiteFontStyle = EFontStyle.Bold;
            this.btnEditor2.XRiteFontType = EFontType.Default;
            this.btnEditor2.Click += new EventHandler(this.OnSecondaryAction);
            // 
            // PnlWizardCreateOrSelect
            // 
            this.BackColor = Color.FromArgb(205, 205, 205);
            this.Controls.Add(this.btnEditor2);
            this.Controls.Add(this.btnEditor1);
            this.Controls.Add(this.m_ctrlListBoxLibrary);
            this.Name = "PnlWizardCreateOrSelect";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
        #endregion
    }
}
