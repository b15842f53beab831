// Replacement for X-Rite's XRite.UI.Scalable.Control list box (outside code): small working version written from its callers.
// A title over a list of names (strings, or colour containers shown by their colour name).
using System;
using System.Drawing;
using System.Windows.Forms;
using XRite.ColorContainer;
using XRite.UI.Enums;

namespace XRite.UI.Scalable.Control
{
    public class CtrlScalableListBox : ScalablePanel
    {
        public delegate void ListBoxItemSelectedDelegate(object sender, EventArgs e);

        public event ListBoxItemSelectedDelegate ListBoxItemSelected;

        private readonly Label m_lblTitle;
        private readonly ListBox m_listBox;
        private bool m_settingSelection;

        public CtrlScalableListBox()
        {
            m_lblTitle = new Label();
            m_lblTitle.Dock = DockStyle.Top;
            m_lblTitle.Height = 24;
            m_lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            m_lblTitle.Font = XRiteFont.Create(EFontSize.MEDIUM, EFontStyle.Bold);
            m_listBox = new ListBox();
            m_listBox.Dock = DockStyle.Fill;
            m_listBox.IntegralHeight = false;
            m_listBox.BackColor = SystemColors.Window;
            m_listBox.Font = XRiteFont.Create(EFontSize.MEDIUM, EFontStyle.Default);
            m_listBox.SelectedIndexChanged += OnSelectedIndexChanged;
            Controls.Add(m_listBox);
            Controls.Add(m_lblTitle);
        }

        public string ListBoxTitle
        {
            get { return m_lblTitle.Text; }
            set { m_lblTitle.Text = value; }
        }

        public Point FindComponentsLocation { get; set; }

        public Point PageComponentsLocation { get; set; }

        public bool UseFindButton { get; set; }

        public int VisibleItems { get; set; }

        public void AddItem(string name, EListBoxItemType type)
        {
            m_listBox.Items.Add(name);
        }

        public void AddItem(IColorContainer color)
        {
            m_listBox.Items.Add(new ColorItem(color.GetColorName()));
        }

        public void RemoveAllItems()
        {
            m_settingSelection = true;
            m_listBox.Items.Clear();
            m_settingSelection = false;
        }

        public int GetSelectedIndex()
        {
            return m_listBox.SelectedIndex;
        }

        /// <summary>The selected item (its ToString() is the item's name), or null.</summary>
        public object GetSelectedItem()
        {
            return m_listBox.SelectedItem;
        }

        /// <summary>Selects an item as a click would, and raises ListBoxItemSelected when one is selected.</summary>
        public void SelectListBoxIndex(int index)
        {
            m_settingSelection = true;
            m_listBox.SelectedIndex = index >= 0 && index < m_listBox.Items.Count ? index : -1;
            m_settingSelection = false;
            RaiseItemSelected();
        }

        public void SetAllListBoxItemsAsUnSelected()
        {
            m_settingSelection = true;
            m_listBox.SelectedIndex = -1;
            m_settingSelection = false;
        }

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_settingSelection)
            {
                RaiseItemSelected();
            }
        }

        private void RaiseItemSelected()
        {
            ListBoxItemSelectedDelegate handler = ListBoxItemSelected;
            if (handler != null && m_listBox.SelectedIndex >= 0)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private class ColorItem
        {
            private readonly string m_name;

            public ColorItem(string name)
            {
                m_name = name;
            }

            public override string ToString()
            {
                return m_name;
            }
        }
    }
}
