// Replacement for X-Rite's ATSIICore.ATS2IniFile (outside code): small working version written from its callers.
// Keeps the launch-wizard-on-startup setting in IntelliTraxEditors.ini in the data folder (default: off).
using System;
using System.Collections.Generic;
using System.IO;
using XRite.Utility.IniFile;

namespace ATSIICore
{
    public interface IATS2IniFile
    {
        bool IsLaunchEditorsTutorialOnStartup();

        void SetLaunchEditorsTutorialOnStartup(bool launch);
    }

    public class ATS2IniFile : IATS2IniFile
    {
        private const string LaunchKey = "LaunchEditorsTutorialOnStartup";

        protected ATS2IniFile()
        {
        }

        public ATS2IniFile(INIFileFactory iniFileFactory)
        {
        }

        private static string IniPath
        {
            get { return Path.Combine(FileLocationHelper.GetDataFolder(null), "IntelliTraxEditors.ini"); }
        }

        public virtual bool IsLaunchEditorsTutorialOnStartup()
        {
            return DataFile.Get(DataFile.Read(IniPath), LaunchKey) == "1";
        }

        public virtual void SetLaunchEditorsTutorialOnStartup(bool launch)
        {
            var lines = new List<string> { "[Editors]" };
            foreach (KeyValuePair<string, string> pair in DataFile.Read(IniPath) ?? new Dictionary<string, string>())
            {
                if (!string.Equals(pair.Key, LaunchKey, StringComparison.OrdinalIgnoreCase))
                    lines.Add(pair.Key + "=" + pair.Value);
            }
            lines.Add(LaunchKey + "=" + (launch ? "1" : "0"));
            File.WriteAllLines(IniPath, lines.ToArray());
        }
    }
}
