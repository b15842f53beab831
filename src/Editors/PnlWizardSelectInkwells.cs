/*
 * Runs a wizard panel with eight inkwell buttons, a list of target libraries and a list of ink
 * targets, and reports the user's choices through events. Callers fill the lists and set
 * selections through properties that run on the control's creating thread. The selection setters
 * clear _fireSelectionEvent while they change a list, so the list's own selection callback does
 * not raise LibrarySelected or InkSelected for that change. Clicking an inkwell selects only that
 * inkwell and raises InkUnitSelectedEvent with its zero-based index. The Create and Empty buttons
 * raise their events and then deselect themselves.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IntelliTraxEditors.Resources;
using XRite.ColorContainer;
using XRite.UI;
using XRite.UI.Enums;
using XRite.UI.Scalable.Control;
using XRite.Utility;

namespace Editors
{
    public partial class PnlWizardSelectInkwells : ScalablePanel
    {
        public PnlWizardSelectInkwells()
        {
            InitializeComponent();
            this.m_lstbxTargets.ListBoxTitle = ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("Ink Target");
            this.m_lstbxLibraries.ListBoxTitle = ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("Target Library");
            // The order here sets each inkwell's index: Top1 is 0 and Top8 is 7. The click
            // handlers and the index-based methods below rely on this order.
            this.m_inkwells = new List<BtnInkWell>(8);
            this.m_inkwells.Add(this.m_inkwellTop1);
            this.m_inkwells.Add(this.m_inkwellTop2);
            this.m_inkwells.Add(this.m_inkwellTop3);
            this.m_inkwells.Add(this.m_inkwellTop4);
            this.m_inkwells.Add(this.m_inkwellTop5);
            this.m_inkwells.Add(this.m_inkwellTop6);
            this.m_inkwells.Add(this.m_inkwellTop7);
            this.m_inkwells.Add(this.m_inkwellTop8);
            // Selection forwarding is turned on only after the designer setup and list titles are
            // in place.
            _fireSelectionEvent = true;
        }

        #region public interface

        public event GenericEventWithStringHandler LibrarySelected;

        public event GenericEventWithStringHandler InkSelected;

        public event GenericEventHandler CreateInk;

        public event GenericEventHandler EmptyInk;

        public event InkUnitSelected InkUnitSelectedEvent;

        /// <summary>
        /// Each assignment replaces the whole library list and adds every name as a list-type item.
        /// A null list would throw inside the delegate.
        /// </summary>
        public List<string> TargetLibraries
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
                    delegate
                    {
                        m_lstbxLibraries.RemoveAllItems();
                        foreach (var name in value)
                        {
                            m_lstbxLibraries.AddItem(name, EListBoxItemType.NCC_List);
                        }
                    });
            }
        }

        public int SelectedLibraryIndex
        {
            get
            {
                // Reads the list directly without switching threads, unlike the setter.
                return m_lstbxLibraries.GetSelectedIndex();
            }

            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    // Muted so that OnLibrarySelected skips firing while the selection is set in
                    // code. It is switched back on straight after.
                    _fireSelectionEvent = false;
                    m_lstbxLibraries.SelectListBoxIndex(value);
                    _fireSelectionEvent = true;
                });
            }
        }

        /// <summary>
        /// Adds the color containers themselves as items. OnInkSelected later reports the selected
        /// one through its ToString text.
        /// </summary>
        public List<IColorContainer> AvailableInks
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
                    delegate
                    {
                        m_lstbxTargets.RemoveAllItems();
                        foreach (var name in value)
                        {
                            m_lstbxTargets.AddItem(name);
                        }
                    });
            }
        }

        public int SelectedInkIndex
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _fireSelectionEvent = false;
                    m_lstbxTargets.SelectListBoxIndex(value);
                    _fireSelectionEvent = true;
                });
            }
        }

        /// <summary>
        /// Marks the inkwell at the given index as selected and clears every other one. An index
        /// outside 0..7, such as -1, clears all of them. This method does not switch threads.
        /// </summary>
        public void SetSelectedInkwell(int selectedInkwellIndex)
        {
            this.SuspendLayout();
            for (int i = 0; i < m_inkwells.Count; i++)
            {
                m_inkwells[i].SetSelected(selectedInkwellIndex == i);
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Returns the first selected inkwell's index, or -1 when none is selected.
        /// </summary>
        public int GetSelectedInkwellIndex()
        {
            for (int index = 0; index < m_inkwells.Count; index++)
            {
                if (m_inkwells[index].Selected)
                {
                    return index;
                }
            }
            return -1;
        }

        public void SetInkwellNumber(int unitIndex, int inkwellNumber)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
                delegate
                {
                    // Indexes outside the inkwell list are ignored without an error.
                    if (unitIndex > -1 && unitIndex < m_inkwells.Count)
                    {
                        m_inkwells[unitIndex].InkWellNumber = inkwellNumber;
                    }
                });
        }

        public void SetInkwellColor(int unitIndex, Color color)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
                delegate
                {
                    if (unitIndex > -1 && unitIndex < m_inkwells.Count)
                    {
                        // Only Color.Empty turns the well off. Any other value, even
                        // Color.Transparent, leaves it on and shows that color.
                        m_inkwells[unitIndex].InkWellOn = color != Color.Empty;
                        m_inkwells[unitIndex].InkColor = color;
                    }
                });
        }

        /// <summary>
        /// A value of n shows the first n inkwells. For example, 5 shows Top1 to Top5 and hides
        /// Top6 to Top8. A value of 0 or less hides all eight, and anything above 8 shows all
        /// eight.
        /// </summary>
        public int NumberOfVisibleInkwells
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
                    delegate
                    {
                        // Layout is suspended so that the eight visibility changes are laid out
                        // once.
                        this.SuspendLayout();
                        m_inkwellTop1.Visible = value > 0;
                        m_inkwellTop2.Visible = value > 1;
                        m_inkwellTop3.Visible = value > 2;
                        m_inkwellTop4.Visible = value > 3;
                        m_inkwellTop5.Visible = value > 4;
                        m_inkwellTop6.Visible = value > 5;
                        m_inkwellTop7.Visible = value > 6;
                        m_inkwellTop8.Visible = value > 7;
                        this.ResumeLayout();
                    });
            }
        }

        #endregion

        #region private event handlers

        /// <summary>
        /// Each click handler maps inkwell TopN to index N-1. It updates the highlight first and
        /// then tells subscribers the index.
        /// </summary>
        private void OnInkwellClicked8(object sender, System.EventArgs e)
        {
            SetSelectedInkwell(7);
            InkUnitSelectedEvent(7);
        }

        private void OnInkwellClicked7(object sender, System.EventArgs e)
        {
            SetSelectedInkwell(6);
            InkUnitSelectedEvent(6);
        }

        private void OnInkwellClicked6(object sender, System.EventArgs e)
        {
            SetSelectedInkwell(5);
            InkUnitSelectedEvent(5);
        }

        private void OnInkwellClicked5(object sender, System.EventArgs e)
        {
            SetSelectedInkwell(4);
            InkUnitSelectedEvent(4);
        }

        private void OnInkwellClicked4(object sender, System.EventArgs e)
        {
            SetSelectedInkwell(3);
            InkUnitSelectedEvent(3);
        }

        private void OnInkwellClicked3(object sender, System.EventArgs e)
        {
            SetSelectedInkwell(2);
            InkUnitSelectedEvent(2);
        }

        private void OnInkwellClicked2(object sender, System.EventArgs e)
        {
            SetSelectedInkwell(1);
            InkUnitSelectedEvent(1);
        }

        private void OnInkwellClicked1(object sender, System.EventArgs e)
        {
            SetSelectedInkwell(0);
            InkUnitSelectedEvent(0);
        }

        private void OnLibrarySelected(object sender, System.EventArgs e)
        {
            // The event is raised only for selections not made through SelectedLibraryIndex. It
            // passes the selected item's text.
            if (_fireSelectionEvent)
            {
                GenericEventWithStringHandlerHelper.FireEvent(this.LibrarySelected,
                    m_lstbxLibraries.GetSelectedItem().ToString());
            }
        }

        private void OnInkSelected(object sender, System.EventArgs e)
        {
            if (_fireSelectionEvent)
            {
                // Raises InkSelected with the ToString text of the selected color container.
                GenericEventWithStringHandlerHelper.FireEvent(this.InkSelected, 
                    m_lstbxTargets.GetSelectedItem().ToString());
            }
        }

        private void OnCreateSelected(object sender, System.EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(this.CreateInk);
            // Cleared after the event fires, so the button does not stay highlighted as if it were
            // a toggle.
            m_btnCreate.Selected = false;
        }

        private void OnEmptySelected(object sender, System.EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(this.EmptyInk);
            // Cleared for the same reason as the Create button, after EmptyInk has fired.
            m_btnEmpty.Selected = false;
        }

        #endregion

        #region Private Data Members

        /// <summary>
        /// Holds the eight inkwells in index order, filled once in the constructor.
        /// </summary>
        private readonly List<BtnInkWell> m_inkwells;
        /// <summary>
        /// When false, the list selection callbacks do not raise LibrarySelected or InkSelected.
        /// The selection setters set it to false only for the time of their own call.
        /// </summary>
        private bool _fireSelectionEvent;

        #endregion
    }
}
