using System;
using System.Drawing;
using System.Windows.Forms;
using XRite.ColorContainer;
using XRite.UI;
using XRite.UI.Scalable.Control;
using XRite.Utility;
using IntelliTraxEditors.UI;
using IntelliTraxEditors.Resources;

namespace Editors
{
    partial class PnlWizardSelectInkwells
    {
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private global::XRite.UI.Scalable.Control.BtnInkWell m_inkwellTop2;
        private global::XRite.UI.Scalable.Control.BtnInkWell m_inkwellTop3;
        private global::XRite.UI.Scalable.Control.BtnInkWell m_inkwellTop4;
        private global::XRite.UI.Scalable.Control.BtnInkWell m_inkwellTop5;
        private global::XRite.UI.Scalable.Control.BtnInkWell m_inkwellTop6;
        private global::XRite.UI.Scalable.Control.BtnInkWell m_inkwellTop7;
        private global::XRite.UI.Scalable.Control.BtnInkWell m_inkwellTop8;
        private global::XRite.UI.Scalable.Control.BtnInkWell m_inkwellTop1;


        private CtrlScalableListBox m_lstbxTargets;
        private XRite.UI.Scalable.Control.CtrlScalableListBox m_lstbxLibraries;
        private BtnEditor m_btnEmpty;
        private BtnEditor m_btnCreate;

        /// <summary> 
        /// Component Designer Generated code
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlWizardSelectInkwells));
            this.m_inkwellTop1 = new XRite.UI.Scalable.Control.BtnInkWell();
            this.m_inkwellTop2 = new XRite.UI.Scalable.Control.BtnInkWell();
            this.m_inkwellTop3 = new XRite.UI.Scalable.Control.BtnInkWell();
            this.m_inkwellTop4 = new XRite.UI.Scalable.Control.BtnInkWell();
            this.m_inkwellTop5 = new XRite.UI.Scalable.Control.BtnInkWell();
            this.m_inkwellTop6 = new XRite.UI.Scalable.Control.BtnInkWell();
            this.m_inkwellTop7 = new XRite.UI.Scalable.Control.BtnInkWell();
            this.m_inkwellTop8 = new XRite.UI.Scalable.Control.BtnInkWell();
            this.m_lstbxTargets = new XRite.UI.Scalable.Control.CtrlScalableListBox();
            this.m_lstbxLibraries = new XRite.UI.Scalable.Control.CtrlScalableListBox();
            this.m_btnEmpty = new IntelliTraxEditors.UI.BtnEditor();
            this.m_btnCreate = new IntelliTraxEditors.UI.BtnEditor();
            this.SuspendLayout();
            // 
            // m_inkwellTop1
            // 
            this.m_inkwellTop1.AllowSelection = true;
            resources.ApplyResources(this.m_inkwellTop1, "m_inkwellTop1");
            this.m_inkwellTop1.BackColor = System.Drawing.Color.Transparent;
            this.m_inkwellTop1.ColorName = "";
            this.m_inkwellTop1.Icon = null;
            this.m_inkwellTop1.IconLocation = new System.Drawing.Point(0, 0);
            this.m_inkwellTop1.IconSize = new System.Drawing.Size(0, 0);
            this.m_inkwellTop1.InActive = false;
            this.m_inkwellTop1.InkColor = System.Drawing.Color.Blue;
            this.m_inkwellTop1.InkWellOn = false;
            this.m_inkwellTop1.Name = "m_inkwellTop1";
            this.m_inkwellTop1.Selected = false;
            this.m_inkwellTop1.TextVerticalCentered = true;
            this.m_inkwellTop1.TransparentColor = System.Drawing.Color.Red;
            this.m_inkwellTop1.XRiteFontSize = XRite.UI.EFontSize.NCC_Normal;
            this.m_inkwellTop1.XRiteFontStyle = XRite.UI.EFontStyle.NCC_Regular;
            this.m_inkwellTop1.XRiteFontType = XRite.UI.EFontType.NCC_WidthCondensed;
            this.m_inkwellTop1.Click += new System.EventHandler(this.OnInkwellClicked1);
            // 
            // m_inkwellTop2
            // 
            this.m_inkwellTop2.AllowSelection = true;
            resources.ApplyResources(this.m_inkwellTop2, "m_inkwellTop2");
            this.m_inkwellTop2.BackColor = System.Drawing.Color.Transparent;
            this.m_inkwellTop2.ColorName = "";
            this.m_inkwellTop2.Icon = null;
            this.m_inkwellTop2.IconLocation = new System.Drawing.Point(0, 0);
            this.m_inkwellTop2.IconSize = new System.Drawing.Size(0, 0);
            this.m_inkwellTop2.InActive = false;
            this.m_inkwellTop2.InkColor = System.Drawing.Color.Blue;
            this.m_inkwellTop2.InkWellOn = false;
            this.m_inkwellTop2.Name = "m_inkwellTop2";
            this.m_inkwellTop2.Selected = false;
            this.m_inkwellTop2.TextVerticalCentered = true;
            this.m_inkwellTop2.TransparentColor = System.Drawing.Color.Red;
            this.m_inkwellTop2.XRiteFontSize = XRite.UI.EFontSize.NCC_Normal;
            this.m_inkwellTop2.XRiteFontStyle = XRite.UI.EFontStyle.NCC_Regular;
            this.m_inkwellTop2.XRiteFontType = XRite.UI.EFontType.NCC_WidthCondensed;
            this.m_inkwellTop2.Click += new System.EventHandler(this.OnInkwellClicked2);
            // 
            // m_inkwellTop3
            // 
            this.m_inkwellTop3.AllowSelection = true;
            resources.ApplyResources(this.m_inkwellTop3, "m_inkwellTop3");
            this.m_inkwellTop3.BackColor = System.Drawing.Color.Transparent;
            this.m_inkwellTop3.ColorName = "";
            this.m_inkwellTop3.Icon = null;
            this.m_inkwellTop3.IconLocation = new System.Drawing.Point(0, 0);
            this.m_inkwellTop3.IconSize = new System.Drawing.Size(0, 0);
            this.m_inkwellTop3.InActive = false;
            this.m_inkwellTop3.InkColor = System.Drawing.Color.Blue;
            this.m_inkwellTop3.InkWellOn = false;
            this.m_inkwellTop3.Name = "m_inkwellTop3";
            this.m_inkwellTop3.Selected = false;
            this.m_inkwellTop3.TextVerticalCentered = true;
            this.m_inkwellTop3.TransparentColor = System.Drawing.Color.Red;
            this.m_inkwellTop3.XRiteFontSize = XRite.UI.EFontSize.NCC_Normal;
            this.m_inkwellTop3.XRiteFontStyle = XRite.UI.EFontStyle.NCC_Regular;
            this.m_inkwellTop3.XRiteFontType = XRite.UI.EFontType.NCC_WidthCondensed;
            this.m_inkwellTop3.Click += new System.EventHandler(this.OnInkwellClicked3);
            // 
            // m_inkwellTop4
            // 
            this.m_inkwellTop4.AllowSelection = true;
            resources.ApplyResources(this.m_inkwellTop4, "m_inkwellTop4");
            this.m_inkwellTop4.BackColor = System.Drawing.Color.Transparent;
            this.m_inkwellTop4.ColorName = "";
            this.m_inkwellTop4.Icon = null;
            this.m_inkwellTop4.IconLocation = new System.Drawing.Point(0, 0);
            this.m_inkwellTop4.IconSize = new System.Drawing.Size(0, 0);
            this.m_inkwellTop4.InActive = false;
            this.m_inkwellTop4.InkColor = System.Drawing.Color.Blue;
            this.m_inkwellTop4.InkWellOn = false;
            this.m_inkwellTop4.Name = "m_inkwellTop4";
            this.m_inkwellTop4.Selected = false;
            this.m_inkwellTop4.TextVerticalCentered = true;
            this.m_inkwellTop4.TransparentColor = System.Drawing.Color.Red;
            this.m_inkwellTop4.XRiteFontSize = XRite.UI.EFontSize.NCC_Normal;
            this.m_inkwellTop4.XRiteFontStyle = XRite.UI.EFontStyle.NCC_Regular;
            this.m_inkwellTop4.XRiteFontType = XRite.UI.EFontType.NCC_WidthCondensed;
            this.m_inkwellTop4.Click += new System.EventHandler(this.OnInkwellClicked4);
            // 
            // m_inkwellTop5
            // 
            this.m_inkwellTop5.AllowSelection = true;
            resources.ApplyResources(this.m_inkwellTop5, "m_inkwellTop5");
            this.m_inkwellTop5.BackColor = System.Drawing.Color.Transparent;
            this.m_inkwellTop5.ColorName = "";
            this.m_inkwellTop5.Icon = null;
            this.m_inkwellTop5.IconLocation = new System.Drawing.Point(0, 0);
            this.m_inkwellTop5.IconSize = new System.Drawing.Size(0, 0);
            this.m_inkwellTop5.InActive = false;
            this.m_inkwellTop5.InkColor = System.Drawing.Color.Blue;
            this.m_inkwellTop5.InkWellOn = false;
            this.m_inkwellTop5.Name = "m_inkwellTop5";
            this.m_inkwellTop5.Selected = false;
            this.m_inkwellTop5.TextVerticalCentered = true;
            this.m_inkwellTop5.TransparentColor = System.Drawing.Color.Red;
            this.m_inkwellTop5.XRiteFontSize = XRite.UI.EFontSize.NCC_Normal;
            this.m_inkwellTop5.XRiteFontStyle = XRite.UI.EFontStyle.NCC_Regular;
            this.m_inkwellTop5.XRiteFontType = XRite.UI.EFontType.NCC_WidthCondensed;
            this.m_inkwellTop5.Click += new System.EventHandler(this.OnInkwellClicked5);
            // 
            // m_inkwellTop6
            // 
            this.m_inkwellTop6.AllowSelection = true;
            resources.ApplyResources(this.m_inkwellTop6, "m_inkwellTop6");
            this.m_inkwellTop6.BackColor = System.Drawing.Color.Transparent;
            this.m_inkwellTop6.ColorName = "";
            this.m_inkwellTop6.Icon = null;
            this.m_inkwellTop6.IconLocation = new System.Drawing.Point(0, 0);
            this.m_inkwellTop6.IconSize = new System.Drawing.Size(0, 0);
            this.m_inkwellTop6.InActive = false;
            this.m_inkwellTop6.InkColor = System.Drawing.Color.Blue;
            this.m_inkwellTop6.InkWellOn = false;
            this.m_inkwellTop6.Name = "m_inkwellTop6";
            this.m_inkwellTop6.Selected = false;
            this.m_inkwellTop6.TextVerticalCentered = true;
            this.m_inkwellTop6.TransparentColor = System.Drawing.Color.Red;
            this.m_inkwellTop6.XRiteFontSize = XRite.UI.EFontSize.NCC_Normal;
            this.m_inkwellTop6.XRiteFontStyle = XRite.UI.EFontStyle.NCC_Regular;
            this.m_inkwellTop6.XRiteFontType = XRite.UI.EFontType.NCC_WidthCondensed;
            this.m_inkwellTop6.Click += new System.EventHandler(this.OnInkwellClicked6);
            // 
            // m_inkwellTop7
            // 
            this.m_inkwellTop7.AllowSelection = true;
            resources.ApplyResources(this.m_inkwellTop7, "m_inkwellTop7");
            this.m_inkwellTop7.BackColor = System.Drawing.Color.Transparent;
            this.m_inkwellTop7.ColorName = "";
            this.m_inkwellTop7.Icon = null;
            this.m_inkwellTop7.IconLocation = new System.Drawing.Point(0, 0);
            this.m_inkwellTop7.IconSize = new System.Drawing.Size(0, 0);
            this.m_inkwellTop7.InActive = false;
            this.m_inkwellTop7.InkColor = System.Drawing.Color.Blue;
            this.m_inkwellTop7.InkWellOn = false;
            this.m_inkwellTop7.Name = "m_inkwellTop7";
            this.m_inkwellTop7.Selected = false;
            this.m_inkwellTop7.TextVerticalCentered = true;
            this.m_inkwellTop7.TransparentColor = System.Drawing.Color.Red;
            this.m_inkwellTop7.XRiteFontSize = XRite.UI.EFontSize.NCC_Normal;
            this.m_inkwellTop7.XRiteFontStyle = XRite.UI.EFontStyle.NCC_Regular;
            this.m_inkwellTop7.XRiteFontType = XRite.UI.EFontType.NCC_WidthCondensed;
            this.m_inkwellTop7.Click += new System.EventHandler(this.OnInkwellClicked7);
            // 
            // m_inkwellTop8
            // 
            this.m_inkwellTop8.AllowSelection = true;
            resources.ApplyResources(this.m_inkwellTop8, "m_inkwellTop8");
            this.m_inkwellTop8.BackColor = System.Drawing.Color.Transparent;
            this.m_inkwellTop8.ColorName = "";
            this.m_inkwellTop8.Icon = null;
            this.m_inkwellTop8.IconLocation = new System.Drawing.Point(0, 0);
            this.m_inkwellTop8.IconSize = new System.Drawing.Size(0, 0);
            this.m_inkwellTop8.InActive = false;
            this.m_inkwellTop8.InkColor = System.Drawing.Color.Blue;
            this.m_inkwellTop8.InkWellOn = false;
            this.m_inkwellTop8.Name = "m_inkwellTop8";
            this.m_inkwellTop8.Selected = false;
            this.m_inkwellTop8.TextVerticalCentered = true;
            this.m_inkwellTop8.TransparentColor = System.Drawing.Color.Red;
            this.m_inkwellTop8.XRiteFontSize = XRite.UI.EFontSize.NCC_Normal;
            this.m_inkwellTop8.XRiteFontStyle = XRite.UI.EFontStyle.NCC_Regular;
            this.m_inkwellTop8.XRiteFontType = XRite.UI.EFontType.NCC_WidthCondensed;
            this.m_inkwellTop8.Click += new System.EventHandler(this.OnInkwellClicked8);
            // 
            // m_lstbxTargets
            // 
            resources.ApplyResources(this.m_lstbxTargets, "m_lstbxTargets");
            this.m_lstbxTargets.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lstbxTargets.BackGroundImageSelected = null;
            this.m_lstbxTargets.BackGroundImageUnSelected = null;
            this.m_lstbxTargets.FindComponentsLocation = new System.Drawing.Point(352, 15);
            this.m_lstbxTargets.ListBoxTitle = "Ink Targets";
            this.m_lstbxTargets.Name = "m_lstbxTargets";
            this.m_lstbxTargets.PageComponentsLocation = new System.Drawing.Point(352, 130);
            this.m_lstbxTargets.Selected = false;
            this.m_lstbxTargets.ListBoxItemSelected += new CtrlScalableListBox.ListBoxItemSelectedDelegate(OnInkSelected);
            // 
            // m_lstbxLibraries
            // 
            resources.ApplyResources(this.m_lstbxLibraries, "m_lstbxLibraries");
            this.m_lstbxLibraries.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lstbxLibraries.BackGroundImageSelected = null;
            this.m_lstbxLibraries.BackGroundImageUnSelected = null;
            this.m_lstbxLibraries.FindComponentsLocation = new System.Drawing.Point(352, 30);
            this.m_lstbxLibraries.ListBoxTitle = "Target Libraries";
            this.m_lstbxLibraries.Name = "m_lstbxLibraries";
            this.m_lstbxLibraries.PageComponentsLocation = new System.Drawing.Point(352, 25);
            this.m_lstbxLibraries.Selected = false;
            this.m_lstbxLibraries.UseFindButton = false;
            this.m_lstbxLibraries.VisibleItems = 2;
            this.m_lstbxLibraries.ListBoxItemSelected += new CtrlScalableListBox.ListBoxItemSelectedDelegate(OnLibrarySelected);
            // 
            // m_btnEmpty
            // 
            resources.ApplyResources(this.m_btnEmpty, "m_btnEmpty");
            this.m_btnEmpty.BackColor = System.Drawing.Color.Transparent;
            this.m_btnEmpty.ForeColor = System.Drawing.Color.White;
            this.m_btnEmpty.Icon = null;
            this.m_btnEmpty.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnEmpty.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnEmpty.InActive = false;
            this.m_btnEmpty.Name = "m_btnEmpty";
            this.m_btnEmpty.Selected = false;
            this.m_btnEmpty.TextVerticalCentered = true;
            this.m_btnEmpty.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_btnEmpty.XRiteFontSize = XRite.UI.EFontSize.NCC_HugeEx;
            this.m_btnEmpty.XRiteFontStyle = XRite.UI.EFontStyle.NCC_Bold;
            this.m_btnEmpty.XRiteFontType = XRite.UI.EFontType.NCC_Regular;
            this.m_btnEmpty.Click += new System.EventHandler(this.OnEmptySelected);
            // 
            // m_btnCreate
            // 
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
            this.m_btnCreate.XRiteFontSize = XRite.UI.EFontSize.NCC_HugeEx;
            this.m_btnCreate.XRiteFontStyle = XRite.UI.EFontStyle.NCC_Bold;
            this.m_btnCreate.XRiteFontType = XRite.UI.EFontType.NCC_Regular;
            this.m_btnCreate.Click += new System.EventHandler(this.OnCreateSelected);
            // 
            // PnlWizardSelectInkwells
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.Controls.Add(this.m_lstbxTargets);
            this.Controls.Add(this.m_lstbxLibraries);
            this.Controls.Add(this.m_btnEmpty);
            this.Controls.Add(this.m_btnCreate);
            this.Controls.Add(this.m_inkwellTop8);
            this.Controls.Add(this.m_inkwellTop7);
            this.Controls.Add(this.m_inkwellTop6);
            this.Controls.Add(this.m_inkwellTop5);
            this.Controls.Add(this.m_inkwellTop4);
            this.Controls.Add(this.m_inkwellTop3);
            this.Controls.Add(this.m_inkwellTop2);
            this.Controls.Add(this.m_inkwellTop1);
            this.Name = "PnlWizardSelectInkwells";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion
    }
}
