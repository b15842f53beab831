/*
 * A wizard page panel that lists project template options, takes a name for a new template and
 * shows a launch-on-startup checkbox. Each property setter routes its update through
 * SynchronizedInvokeHelper.ExecuteOnCreateThread. User actions go out as events: picking a list
 * item raises ProjectTemplateSelectedEvent with its text, a found non-empty name raises
 * NameChangedEvent, and clicking the checkbox raises LaunchOnStartupEvent. The constructor runs
 * InitializeComponent first, because every other member uses the child controls it creates.
 */
namespace Editors
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using IntelliTraxEditors.Resources;
  using LibraryUI;
  using XRite.UI;
  using XRite.UI.Enums;
  using XRite.UI.Scalable.Control;
  using XRite.Utility;

  public class PnlWizardProjectTemplate : ScalablePanel
  {
    #region Fields

    private CtrlScalableListBox m_ctrlListBoxLibrary;
    private ScalableLabel m_lblLaunchOnStartup;
    private BtnCheckBox m_btnLaunchWizard;
    private NameUserControl m_nameUserControl;

    #endregion Fields

    #region Initialization

    public PnlWizardProjectTemplate()
    {
      this.InitializeComponent();
      // These localized strings replace the literal description and title set in
      // InitializeComponent, so they must come after that call.
      this.m_nameUserControl.NameDescription = ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("New Project Template Name");
      this.m_ctrlListBoxLibrary.ListBoxTitle = ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("Existing Items");
    }

    #endregion Initialization

    #region Properties

    /// <summary>
    /// Write-only. The setter replaces the whole list: it removes every item, then adds each string
    /// in order as an icon-list item. An empty list leaves the list box empty.
    /// </summary>
    public List<String> ProjectTemplateOptions
    {
      set
      {
        SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
        {
            this.m_ctrlListBoxLibrary.RemoveAllItems();
            foreach (String option in value)
            {
              this.m_ctrlListBoxLibrary.AddItem(option, EListBoxItemType.IconList);
            }
        });
      }
    }

    public Boolean LaunchOnStartupSelected
    {
      set
      {
        SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
        {
            this.m_btnLaunchWizard.Selected = value;
        });
      }
    }

    /// <summary>
    /// The label and the checkbox are always shown or hidden together. Layout is suspended so that
    /// both changes are applied in one pass.
    /// </summary>
    public Boolean LaunchOnStartupVisible
    {
      set
      {
        SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
        {
            this.SuspendLayout();
            if (value)
            {
              this.m_btnLaunchWizard.Visible = true;
              this.m_lblLaunchOnStartup.Visible = true;
            }
            else
            {
              this.m_btnLaunchWizard.Visible = false;
              this.m_lblLaunchOnStartup.Visible = false;
            }
            this.ResumeLayout();
        });
      }
    }

    public Int32 SelectProjectTemplateIndex
    {
      set
      {
        SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
        {
            this.m_ctrlListBoxLibrary.SelectListBoxIndex(value);
        });
      }
    }

    public String ProjectTemplateName
    {
      set
      {
        SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
        {
            this.m_nameUserControl.ItemName = value;
        });
      }
    }

    #endregion Properties

    #region Events

    public event GenericEventWithStringHandler ProjectTemplateSelectedEvent;
    public event GenericEventWithStringHandler NameChangedEvent;
    public event GenericEventHandler LaunchOnStartupEvent;

    #endregion Events

    #region Public Methods

    /// <summary>
    /// This calls the list box directly on the calling thread, not through
    /// SynchronizedInvokeHelper.
    /// </summary>
    public void ClearAllProjectTemplateOptionSelections()
    {
      this.m_ctrlListBoxLibrary.SetAllListBoxItemsAsUnSelected();
    }

    #endregion Public Methods

    #region Private Methods

    private void OnItemSelected(Object sender, EventArgs e)
    {
      // Runs through the list box's ListBoxItemSelected wiring. It passes the selected item's
      // ToString text to subscribers.
      GenericEventWithStringHandlerHelper.FireEvent(this.ProjectTemplateSelectedEvent, this.m_ctrlListBoxLibrary.GetSelectedItem().ToString());
    }

    /// <summary>
    /// Runs on the checkbox Click. The event carries no value, so the checkbox's Selected state is
    /// not passed along.
    /// </summary>
    private void OnLaunchOnStartup(Object sender, EventArgs e)
    {
      GenericEventHandlerHelper.FireEvent(this.LaunchOnStartupEvent);
    }

    /// <summary>
    /// Handles the name control's eNameFoundEvent. A null or empty name raises nothing, so
    /// subscribers only receive non-empty names.
    /// </summary>
    private void OnGoodNameFound()
    {
      if (!String.IsNullOrEmpty(this.m_nameUserControl.ItemName))
      {
        GenericEventWithStringHandlerHelper.FireEvent(this.NameChangedEvent, this.m_nameUserControl.ItemName);
      }
    }

    /// <summary>
    /// Creates the four child controls, applies their resource-based layout and wires the three
    /// handlers. It then adds the controls to this panel between SuspendLayout and
    /// ResumeLayout(false).
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(PnlWizardProjectTemplate));
      this.m_nameUserControl = new NameUserControl();
      this.m_ctrlListBoxLibrary = new CtrlScalableListBox();
      this.m_lblLaunchOnStartup = new ScalableLabel();
      this.m_btnLaunchWizard = new BtnCheckBox();
      this.SuspendLayout();
      //
      // m_nameUserControl
      //
      resources.ApplyResources(this.m_nameUserControl, "m_nameUserControl");
      this.m_nameUserControl.BackColor = Color.FromArgb(205, 205, 205);
      this.m_nameUserControl.BackGroundImageSelected = null;
      this.m_nameUserControl.BackGroundImageUnSelected = null;
      this.m_nameUserControl.ItemName = "";
      this.m_nameUserControl.ItemNameTextBoxEnabled = true;
      this.m_nameUserControl.Name = "m_nameUserControl";
      this.m_nameUserControl.NameDescription = "New Project Template Name";
      this.m_nameUserControl.Selected = false;
      this.m_nameUserControl.eNameFoundEvent += new NameUserControl.NameFoundEventHandler(this.OnGoodNameFound);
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
      this.m_ctrlListBoxLibrary.ListBoxItemSelected += new CtrlScalableListBox.ListBoxItemSelectedDelegate(this.OnItemSelected);
      //
      // m_lblLaunchOnStartup
      //
      resources.ApplyResources(this.m_lblLaunchOnStartup, "m_lblLaunchOnStartup");
      this.m_lblLaunchOnStartup.BackColor = Color.Transparent;
      this.m_lblLaunchOnStartup.BorderColor = Color.Red;
      this.m_lblLaunchOnStartup.CausesValidation = false;
      this.m_lblLaunchOnStartup.ForeColor = Color.Black;
      this.m_lblLaunchOnStartup.Name = "m_lblLaunchOnStartup";
      this.m_lblLaunchOnStartup.PaintBorder = false;
      this.m_lblLaunchOnStartup.XRiteFontSize = (EFontSize)6;
      this.m_lblLaunchOnStartup.XRiteFontType = EFontType.Default;
      //
      // m_btnLaunchWizard
      //
      resources.ApplyResources(this.m_btnLaunchWizard, "m_btnLaunchWizard");
      this.m_btnLaunchWizard.BackColor = Color.Transparent;
      this.m_btnLaunchWizard.Icon = null;
      this.m_btnLaunchWizard.IconLocation = new Point(0, 0);
      this.m_btnLaunchWizard.IconSize = new Size(0, 0);
      this.m_btnLaunchWizard.InActive = false;
      this.m_btnLaunchWizard.Name = "m_btnLaunchWizard";
      this.m_btnLaunchWizard.Selected = false;
      this.m_btnLaunchWizard.TextVerticalCentered = true;
      this.m_btnLaunchWizard.TransparentColor = Color.FromArgb(255, 0, 0);
      this.m_btnLaunchWizard.XRiteFontSize = EFontSize.eSmall;
      this.m_btnLaunchWizard.XRiteFontStyle = EFontStyle.Default;
      this.m_btnLaunchWizard.XRiteFontType = EFontType.Default;
      this.m_btnLaunchWizard.Click += new EventHandler(this.OnLaunchOnStartup);
      //
      // PnlWizardProjectTemplate
      //
      this.BackColor = Color.FromArgb(205, 205, 205);
      this.Controls.Add(this.m_lblLaunchOnStartup);
      this.Controls.Add(this.m_btnLaunchWizard);
      this.Controls.Add(this.m_nameUserControl);
      this.Controls.Add(this.m_ctrlListBoxLibrary);
      this.Name = "PnlWizardProjectTemplate";
      resources.ApplyResources(this, "$this");
      this.ResumeLayout(false);
    }

    #endregion Private Methods
  }
}
