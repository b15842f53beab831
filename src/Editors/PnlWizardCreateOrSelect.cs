/*
 * Shows a wizard panel with a titled list of existing items and two action buttons, and passes the
 * user's choices on as events. Property setters hand their work to
 * SynchronizedInvokeHelper.ExecuteOnCreateThread with this panel, so callers set button texts, the
 * secondary button's visibility and the item list through that helper rather than touching the
 * controls directly. A click on either button raises its own event and then clears that button's
 * Selected flag. Choosing a list item raises OptionSelectedEvent with the item's string form.
 */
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
        private BtnEditor m_btnAction;
        private BtnEditor m_btnSecondaryAction;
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
            // The designer sets the literal title "Existing Items"; this replaces it with the
            // resource bundle's string, so it must run after InitializeComponent.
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
                            m_btnAction.Text = value;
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
                            m_btnSecondaryAction.Text = value;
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
                            m_btnSecondaryAction.Visible = value;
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
                            // Clearing first makes the list show exactly the new strings, in their
                            // given order; duplicates become separate items, and a null list
                            // throws when the foreach starts.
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
            // Unlike the setters above, both accessors go straight to the list box without the
            // invoke helper.
            get { return m_ctrlListBoxLibrary.GetSelectedIndex(); }
            set { m_ctrlListBoxLibrary.SelectListBoxIndex(value); }
        }
        #endregion

        #region event handlers
        private void OnCreateClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(ActionClickedEvent);
            // Runs after every handler of ActionClickedEvent has returned.
            m_btnAction.Selected = false;
        }

        private void OnSecondaryAction(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(SecondaryActionClickedEvent);
            m_btnSecondaryAction.Selected = false;
        }
        private void OnItemSelected(object sender, EventArgs e)
        {
            // The event's string is the selected item's ToString() result, not its index.
            GenericEventWithStringHandlerHelper.FireEvent(OptionSelectedEvent, m_ctrlListBoxLibrary.GetSelectedItem().ToString());
        }
        #endregion

        #region designer
        /// <summary>
        /// Designer-built layout: ApplyResources supplies each control's stored settings, and the
        /// explicit colors and flags that follow are assigned after it. The two button Click events
        /// and the list box selection are wired here to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlWizardCreateOrSelect));
            this.m_ctrlListBoxLibrary = new CtrlScalableListBox();
            this.m_btnAction = new BtnEditor();
            this.m_btnSecondaryAction = new BtnEditor();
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
            // m_btnAction
            // 
            resources.ApplyResources(this.m_btnAction, "m_btnAction");
            this.m_btnAction.BackColor = Color.Transparent;
            this.m_btnAction.ForeColor = Color.White;
            this.m_btnAction.Icon = null;
            this.m_btnAction.IconLocation = new Point(0, 0);
            this.m_btnAction.IconSize = new Size(0, 0);
            this.m_btnAction.InActive = false;
            this.m_btnAction.Name = "m_btnAction";
            this.m_btnAction.Selected = false;
            this.m_btnAction.TextVerticalCentered = true;
            this.m_btnAction.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnAction.XRiteFontSize = EFontSize.Large;
            this.m_btnAction.XRiteFontStyle = EFontStyle.Bold;
            this.m_btnAction.XRiteFontType = EFontType.Default;
            this.m_btnAction.Click += new EventHandler(this.OnCreateClicked);
            // 
            // m_btnSecondaryAction
            // 
            resources.ApplyResources(this.m_btnSecondaryAction, "m_btnSecondaryAction");
            this.m_btnSecondaryAction.BackColor = Color.Transparent;
            this.m_btnSecondaryAction.ForeColor = Color.White;
            this.m_btnSecondaryAction.Icon = null;
            this.m_btnSecondaryAction.IconLocation = new Point(0, 0);
            this.m_btnSecondaryAction.IconSize = new Size(0, 0);
            this.m_btnSecondaryAction.InActive = false;
            this.m_btnSecondaryAction.Name = "m_btnSecondaryAction";
            this.m_btnSecondaryAction.Selected = false;
            this.m_btnSecondaryAction.TextVerticalCentered = true;
            this.m_btnSecondaryAction.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnSecondaryAction.XRiteFontSize = EFontSize.Large;
            this.m_btnSecondaryAction.XRiteFontStyle = EFontStyle.Bold;
            this.m_btnSecondaryAction.XRiteFontType = EFontType.Default;
            this.m_btnSecondaryAction.Click += new EventHandler(this.OnSecondaryAction);
            // 
            // PnlWizardCreateOrSelect
            // 
            this.BackColor = Color.FromArgb(205, 205, 205);
            this.Controls.Add(this.m_btnSecondaryAction);
            this.Controls.Add(this.m_btnAction);
            this.Controls.Add(this.m_ctrlListBoxLibrary);
            this.Name = "PnlWizardCreateOrSelect";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
        #endregion
    }
}
