/*
 * Bundles one editor's panel, its reload list and its help event. The constructor rejects each
 * null argument with ArgumentNullException. The read-only properties return the stored references.
 */
using System;

using ATSIICore.Library;
using XRite.UI.Scalable.Control;
using XRite.Help.UI;

namespace IntelliTraxEditors
{
    public class IntelliTraxEditorItem
    {
        private ScalablePanel m_panel;
        private IReloadList m_reloadList;
        private HelpEvent m_helpEvent;

        /// <summary>
        /// The fields are set only here and have no setters, so a constructed item always holds
        /// three non-null references.
        /// </summary>
        public IntelliTraxEditorItem(ScalablePanel panel, IReloadList reloadList, HelpEvent helpEvent)
        {
            if (panel == null) throw new ArgumentNullException("panel");
            if (reloadList == null) throw new ArgumentNullException("reloadList");
            if (helpEvent == null) throw new ArgumentNullException("helpEvent");

            m_panel = panel;
            m_reloadList = reloadList;
            m_helpEvent = helpEvent;
        }

        public IReloadList ReloadList
        {
            get { return m_reloadList; }
        }

        public ScalablePanel ScalablePanel
        {
            get { return m_panel; }
        }

        public HelpEvent HelpEvent
        {
            get { return m_helpEvent; }
        }
    }
}
