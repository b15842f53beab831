namespace IntelliTraxEditors.UI
{
    using System.Resources;
    using XRite.UI;
    using XRite.UI.Scalable.Control;

    public partial class PnlRadioEditorSelection : ScalableRadioButtonPanel
    {
        #region private void InitializeComponent()
        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(PnlRadioEditorSelection));
            this.m_btnPressEditor = new BtnEditor();
            this.m_btnTargetLibrary = new BtnEditor();
            this.m_btnTarget = new BtnEditor();
            this.m_btnColorBar = new BtnEditor();
            this.m_btnProjectEditor = new BtnEditor();
            this.m_btnProfileTarget = new BtnEditor();
            this.SuspendLayout();
            //
            // m_btnPressEditor
            //
            this.m_btnPressEditor.AccessibleDescription = resources.GetString("m_btnPressEditor.AccessibleDescription");
            this.m_btnPressEditor.AccessibleName = resources.GetString("m_btnPressEditor.AccessibleName");
            this.m_btnPressEditor.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnPressEditor.Anchor"));
            this.m_btnPressEditor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnPressEditor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnPressEditor.BackgroundImage")));
            this.m_btnPressEditor.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("m_btnPressEditor.Dock"));
            this.m_btnPressEditor.Enabled = ((bool)(resources.GetObject("m_btnPressEditor.Enabled")));
            this.m_btnPressEditor.Font = ((System.Drawing.Font)(resources.GetObject("m_btnPressEditor.Font")));
            this.m_btnPressEditor.ForeColor = System.Drawing.Color.White;
            this.m_btnPressEditor.Icon = ((System.Drawing.Icon)(resources.GetObject("m_btnPressEditor.Icon")));
            this.m_btnPressEditor.IconLocation = new System.Drawing.Point(20, 20);
            this.m_btnPressEditor.IconSize = new System.Drawing.Size(35, 35);
            this.m_btnPressEditor.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("m_btnPressEditor.ImeMode"));
            this.m_btnPressEditor.InActive = false;
            this.m_btnPressEditor.Location = ((System.Drawing.Point)(resources.GetObject("m_btnPressEditor.Location")));
            this.m_btnPressEditor.Name = "m_btnPressEditor";
            this.m_btnPressEditor.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnPressEditor.RightToLeft"));
            this.m_btnPressEditor.Selected = false;
            this.m_btnPressEditor.Size = ((System.Drawing.Size)(resources.GetObject("m_btnPressEditor.Size")));
            this.m_btnPressEditor.TabIndex = ((int)(resources.GetObject("m_btnPressEditor.TabIndex")));
            this.m_btnPressEditor.Text = resources.GetString("m_btnPressEditor.Text");
            this.m_btnPressEditor.TextCentered = ((bool)(resources.GetObject("m_btnPressEditor.TextCentered")));
            this.m_btnPressEditor.TextXOffset = ((int)(resources.GetObject("m_btnPressEditor.TextXOffset")));
            this.m_btnPressEditor.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnPressEditor.Visible = ((bool)(resources.GetObject("m_btnPressEditor.Visible")));
            this.m_btnPressEditor.XRiteFontSize = XRite.UI.EFontSize.MEDIUM;
            this.m_btnPressEditor.XRiteFontSizeString = resources.GetString("m_btnPressEditor.XRiteFontSizeString");
            this.m_btnPressEditor.XRiteFontStyle = XRite.UI.EFontStyle.REGULAR;
            this.m_btnPressEditor.XRiteFontType = XRite.UI.EFontType.FONT_1;
            this.m_btnPressEditor.Click += new System.EventHandler(this.OnControlClicked);
            //
            // m_btnTargetLibrary
            //
            this.m_btnTargetLibrary.AccessibleDescription = resources.GetString("m_btnTargetLibrary.AccessibleDescription");
            this.m_btnTargetLibrary.AccessibleName = resources.GetString("m_btnTargetLibrary.AccessibleName");
            this.m_btnTargetLibrary.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnTargetLibrary.Anchor"));
            this.m_btnTargetLibrary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnTargetLibrary.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnTargetLibrary.BackgroundImage")));
            this.m_btnTargetLibrary.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("m_btnTargetLibrary.Dock"));
            this.m_btnTargetLibrary.Enabled = ((bool)(resources.GetObject("m_btnTargetLibrary.Enabled")));
            this.m_btnTargetLibrary.Font = ((System.Drawing.Font)(resources.GetObject("m_btnTargetLibrary.Font")));
            this.m_btnTargetLibrary.ForeColor = System.Drawing.Color.White;
            this.m_btnTargetLibrary.Icon = ((System.Drawing.Icon)(resources.GetObject("m_btnTargetLibrary.Icon")));
            this.m_btnTargetLibrary.IconLocation = new System.Drawing.Point(20, 20);
            this.m_btnTargetLibrary.IconSize = new System.Drawing.Size(30, 30);
            this.m_btnTargetLibrary.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("m_btnTargetLibrary.ImeMode"));
            this.m_btnTargetLibrary.InActive = false;
            this.m_btnTargetLibrary.Location = ((System.Drawing.Point)(resources.GetObject("m_btnTargetLibrary.Location")));
            this.m_btnTargetLibrary.Name = "m_btnTargetLibrary";
            this.m_btnTargetLibrary.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnTargetLibrary.RightToLeft"));
            this.m_btnTargetLibrary.Selected = false;
            this.m_btnTargetLibrary.Size = ((System.Drawing.Size)(resources.GetObject("m_btnTargetLibrary.Size")));
            this.m_btnTargetLibrary.TabIndex = ((int)(resources.GetObject("m_btnTargetLibrary.TabIndex")));
            this.m_btnTargetLibrary.Text = resources.GetString("m_btnTargetLibrary.Text");
            this.m_btnTargetLibrary.TextCentered = ((bool)(resources.GetObject("m_btnTargetLibrary.TextCentered")));
            this.m_btnTargetLibrary.TextXOffset = ((int)(resources.GetObject("m_btnTargetLibrary.TextXOffset")));
            this.m_btnTargetLibrary.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnTargetLibrary.Visible = ((bool)(resources.GetObject("m_btnTargetLibrary.Visible")));
            this.m_btnTargetLibrary.XRiteFontSize = XRite.UI.EFontSize.MEDIUM;
            this.m_btnTargetLibrary.XRiteFontSizeString = resources.GetString("m_btnTargetLibrary.XRiteFontSizeString");
            this.m_btnTargetLibrary.XRiteFontStyle = XRite.UI.EFontStyle.REGULAR;
            this.m_btnTargetLibrary.XRiteFontType = XRite.UI.EFontType.FONT_1;
            this.m_btnTargetLibrary.Click += new System.EventHandler(this.OnControlClicked);
            //
            // m_btnTarget
            //
            this.m_btnTarget.AccessibleDescription = resources.GetString("m_btnTarget.AccessibleDescription");
            this.m_btnTarget.AccessibleName = resources.GetString("m_btnTarget.AccessibleName");
            this.m_btnTarget.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnTarget.Anchor"));
            this.m_btnTarget.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnTarget.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnTarget.BackgroundImage")));
            this.m_btnTarget.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("m_btnTarget.Dock"));
            this.m_btnTarget.Enabled = ((bool)(resources.GetObject("m_btnTarget.Enabled")));
            this.m_btnTarget.Font = ((System.Drawing.Font)(resources.GetObject("m_btnTarget.Font")));
            this.m_btnTarget.ForeColor = System.Drawing.Color.White;
            this.m_btnTarget.Icon = ((System.Drawing.Icon)(resources.GetObject("m_btnTarget.Icon")));
            this.m_btnTarget.IconLocation = new System.Drawing.Point(20, 20);
            this.m_btnTarget.IconSize = new System.Drawing.Size(30, 30);
            this.m_btnTarget.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("m_btnTarget.ImeMode"));
            this.m_btnTarget.InActive = false;
            this.m_btnTarget.Location = ((System.Drawing.Point)(resources.GetObject("m_btnTarget.Location")));
            this.m_btnTarget.Name = "m_btnTarget";
            this.m_btnTarget.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnTarget.RightToLeft"));
            this.m_btnTarget.Selected = false;
            this.m_btnTarget.Size = ((System.Drawing.Size)(resources.GetObject("m_btnTarget.Size")));
            this.m_btnTarget.TabIndex = ((int)(resources.GetObject("m_btnTarget.TabIndex")));
            this.m_btnTarget.Text = resources.GetString("m_btnTarget.Text");
            this.m_btnTarget.TextCentered = ((bool)(resources.GetObject("m_btnTarget.TextCentered")));
            this.m_btnTarget.TextXOffset = ((int)(resources.GetObject("m_btnTarget.TextXOffset")));
            this.m_btnTarget.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnTarget.Visible = ((bool)(resources.GetObject("m_btnTarget.Visible")));
            this.m_btnTarget.XRiteFontSize = XRite.UI.EFontSize.MEDIUM;
            this.m_btnTarget.XRiteFontSizeString = resources.GetString("m_btnTarget.XRiteFontSizeString");
            this.m_btnTarget.XRiteFontStyle = XRite.UI.EFontStyle.REGULAR;
            this.m_btnTarget.XRiteFontType = XRite.UI.EFontType.FONT_1;
            this.m_btnTarget.Click += new System.EventHandler(this.OnControlClicked);
            //
            // m_btnColorBar
            //
            this.m_btnColorBar.AccessibleDescription = resources.GetString("m_btnColorBar.AccessibleDescription");
            this.m_btnColorBar.AccessibleName = resources.GetString("m_btnColorBar.AccessibleName");
            this.m_btnColorBar.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnColorBar.Anchor"));
            this.m_btnColorBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnColorBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnColorBar.BackgroundImage")));
            this.m_btnColorBar.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("m_btnColorBar.Dock"));
            this.m_btnColorBar.Enabled = ((bool)(resources.GetObject("m_btnColorBar.Enabled")));
            this.m_btnColorBar.Font = ((System.Drawing.Font)(resources.GetObject("m_btnColorBar.Font")));
            this.m_btnColorBar.ForeColor = System.Drawing.Color.White;
            this.m_btnColorBar.Icon = ((System.Drawing.Icon)(resources.GetObject("m_btnColorBar.Icon")));
            this.m_btnColorBar.IconLocation = new System.Drawing.Point(20, 20);
            this.m_btnColorBar.IconSize = new System.Drawing.Size(30, 30);
            this.m_btnColorBar.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("m_btnColorBar.ImeMode"));
            this.m_btnColorBar.InActive = false;
            this.m_btnColorBar.Location = ((System.Drawing.Point)(resources.GetObject("m_btnColorBar.Location")));
            this.m_btnColorBar.Name = "m_btnColorBar";
            this.m_btnColorBar.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnColorBar.RightToLeft"));
            this.m_btnColorBar.Selected = false;
            this.m_btnColorBar.Size = ((System.Drawing.Size)(resources.GetObject("m_btnColorBar.Size")));
            this.m_btnColorBar.TabIndex = ((int)(resources.GetObject("m_btnColorBar.TabIndex")));
            this.m_btnColorBar.Text = resources.GetString("m_btnColorBar.Text");
            this.m_btnColorBar.TextCentered = ((bool)(resources.GetObject("m_btnColorBar.TextCentered")));
            this.m_btnColorBar.TextXOffset = ((int)(resources.GetObject("m_btnColorBar.TextXOffset")));
            this.m_btnColorBar.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnColorBar.Visible = ((bool)(resources.GetObject("m_btnColorBar.Visible")));
            this.m_btnColorBar.XRiteFontSize = XRite.UI.EFontSize.MEDIUM;
            this.m_btnColorBar.XRiteFontSizeString = resources.GetString("m_btnColorBar.XRiteFontSizeString");
            this.m_btnColorBar.XRiteFontStyle = XRite.UI.EFontStyle.REGULAR;
            this.m_btnColorBar.XRiteFontType = XRite.UI.EFontType.FONT_1;
            this.m_btnColorBar.Click += new System.EventHandler(this.OnControlClicked);
            //
            // m_btnProjectEditor
            //
            this.m_btnProjectEditor.AccessibleDescription = resources.GetString("m_btnProjectEditor.AccessibleDescription");
            this.m_btnProjectEditor.AccessibleName = resources.GetString("m_btnProjectEditor.AccessibleName");
            this.m_btnProjectEditor.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnProjectEditor.Anchor"));
            this.m_btnProjectEditor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnProjectEditor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnProjectEditor.BackgroundImage")));
            this.m_btnProjectEditor.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("m_btnProjectEditor.Dock"));
            this.m_btnProjectEditor.Enabled = ((bool)(resources.GetObject("m_btnProjectEditor.Enabled")));
            this.m_btnProjectEditor.Font = ((System.Drawing.Font)(resources.GetObject("m_btnProjectEditor.Font")));
            this.m_btnProjectEditor.ForeColor = System.Drawing.Color.White;
            this.m_btnProjectEditor.Icon = ((System.Drawing.Icon)(resources.GetObject("m_btnProjectEditor.Icon")));
            this.m_btnProjectEditor.IconLocation = new System.Drawing.Point(20, 20);
            this.m_btnProjectEditor.IconSize = new System.Drawing.Size(30, 30);
            this.m_btnProjectEditor.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("m_btnProjectEditor.ImeMode"));
            this.m_btnProjectEditor.InActive = false;
            this.m_btnProjectEditor.Location = ((System.Drawing.Point)(resources.GetObject("m_btnProjectEditor.Location")));
            this.m_btnProjectEditor.Name = "m_btnProjectEditor";
            this.m_btnProjectEditor.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnProjectEditor.RightToLeft"));
            this.m_btnProjectEditor.Selected = false;
            this.m_btnProjectEditor.Size = ((System.Drawing.Size)(resources.GetObject("m_btnProjectEditor.Size")));
            this.m_btnProjectEditor.TabIndex = ((int)(resources.GetObject("m_btnProjectEditor.TabIndex")));
            this.m_btnProjectEditor.Text = resources.GetString("m_btnProjectEditor.Text");
            this.m_btnProjectEditor.TextCentered = ((bool)(resources.GetObject("m_btnProjectEditor.TextCentered")));
            this.m_btnProjectEditor.TextXOffset = ((int)(resources.GetObject("m_btnProjectEditor.TextXOffset")));
            this.m_btnProjectEditor.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnProjectEditor.Visible = ((bool)(resources.GetObject("m_btnProjectEditor.Visible")));
            this.m_btnProjectEditor.XRiteFontSize = XRite.UI.EFontSize.MEDIUM;
            this.m_btnProjectEditor.XRiteFontSizeString = resources.GetString("m_btnProjectEditor.XRiteFontSizeString");
            this.m_btnProjectEditor.XRiteFontStyle = XRite.UI.EFontStyle.REGULAR;
            this.m_btnProjectEditor.XRiteFontType = XRite.UI.EFontType.FONT_1;
            this.m_btnProjectEditor.Click += new System.EventHandler(this.OnControlClicked);
            // 
            // m_btnProfileTarget
            // 
            this.m_btnProfileTarget.AccessibleDescription = resources.GetString("m_btnProfileTarget.AccessibleDescription");
            this.m_btnProfileTarget.AccessibleName = resources.GetString("m_btnProfileTarget.AccessibleName");
            this.m_btnProfileTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnProfileTarget.Anchor")));
            this.m_btnProfileTarget.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnProfileTarget.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnProfileTarget.BackgroundImage")));
            this.m_btnProfileTarget.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnProfileTarget.Dock")));
            this.m_btnProfileTarget.Enabled = ((bool)(resources.GetObject("m_btnProfileTarget.Enabled")));
            this.m_btnProfileTarget.Font = ((System.Drawing.Font)(resources.GetObject("m_btnProfileTarget.Font")));
            this.m_btnProfileTarget.ForeColor = System.Drawing.Color.White;
            this.m_btnProfileTarget.Icon = ((System.Drawing.Icon)(resources.GetObject("m_btnProfileTarget.Icon")));
            this.m_btnProfileTarget.IconLocation = new System.Drawing.Point(20, 20);
            this.m_btnProfileTarget.IconSize = new System.Drawing.Size(30, 30);
            this.m_btnProfileTarget.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnProfileTarget.ImeMode")));
            this.m_btnProfileTarget.InActive = false;
            this.m_btnProfileTarget.Location = ((System.Drawing.Point)(resources.GetObject("m_btnProfileTarget.Location")));
            this.m_btnProfileTarget.Name = "m_btnProfileTarget";
            this.m_btnProfileTarget.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnProfileTarget.RightToLeft")));
            this.m_btnProfileTarget.Selected = false;
            this.m_btnProfileTarget.Size = ((System.Drawing.Size)(resources.GetObject("m_btnProfileTarget.Size")));
            this.m_btnProfileTarget.TabIndex = ((int)(resources.GetObject("m_btnProfileTarget.TabIndex")));
            this.m_btnProfileTarget.Text = resources.GetString("m_btnProfileTarget.Text");
            this.m_btnProfileTarget.TextCentered = ((bool)(resources.GetObject("m_btnProfileTarget.TextCentered")));
            this.m_btnProfileTarget.TextXOffset = ((int)(resources.GetObject("m_btnProfileTarget.TextXOffset")));
            this.m_btnProfileTarget.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnProfileTarget.Visible = ((bool)(resources.GetObject("m_btnProfileTarget.Visible")));
            this.m_btnProfileTarget.XRiteFontSize = XRite.UI.EFontSize.MEDIUM;
            this.m_btnProfileTarget.XRiteFontSizeString = resources.GetString("m_btnProfileTarget.XRiteFontSizeString");
            this.m_btnProfileTarget.XRiteFontStyle = XRite.UI.EFontStyle.REGULAR;
            this.m_btnProfileTarget.XRiteFontType = XRite.UI.EFontType.FONT_1;
            this.m_btnProfileTarget.Click += new System.EventHandler(this.OnControlClicked);
            //
            // PnlRadioEditorSelection
            //
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.m_btnProfileTarget);
            this.Controls.Add(this.m_btnProjectEditor);
            this.Controls.Add(this.m_btnPressEditor);
            this.Controls.Add(this.m_btnTargetLibrary);
            this.Controls.Add(this.m_btnTarget);
            this.Controls.Add(this.m_btnColorBar);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PnlRadioEditorSelection";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);
        }
        #endregion
    }
}
