using System;
using System.Resources;

namespace IntelliTraxEditors.Resources
{
    /// <summary>
    /// The Editors' string table: gives the localized text for an English text, or the text itself where none is held.
    /// </summary>
    public class ResourceBundleIntelliTraxEditors
    {
        private static readonly ResourceBundleIntelliTraxEditors s_instance = new ResourceBundleIntelliTraxEditors();

        public static ResourceBundleIntelliTraxEditors GetResourceBundleIntelliTraxEditors()
        {
            return s_instance;
        }

        public String GetString(String key)
        {
            return Editors.IntelliTraxEditorsStrings.ResourceManager.GetString(key) ?? key;
        }
    }
}
