// Replacement for X-Rite's PressLibrary.Data press data source (outside code): small working version written from its callers.
// One file per press in <data folder>/presses/<name>.txt with the keys name, type, units and tumbler.
using System.Collections;
using System.Collections.Generic;
using ATSIICore;
using PressInterface;

namespace PressLibrary.Data
{
    public class PressDataSource
    {
        private static string Folder
        {
            get { return FileLocationHelper.GetDataFolder("presses"); }
        }

        public virtual ArrayList ListPressNames()
        {
            return DataFile.ListNames(Folder);
        }

        /// <summary>The press of that name, or null when there is none.</summary>
        public virtual Press LoadPress(string name)
        {
            Dictionary<string, string> values = DataFile.Read(DataFile.PathOf(Folder, name));
            if (values == null)
                return null;

            EPressType pressType = DataFile.GetEnum(values, "type", EPressType.ePressNormal);
            int inkUnits = DataFile.GetInt(values, "units");
            if (pressType == EPressType.ePressPerfector || pressType == EPressType.ePressRevPerfector)
                return new PressPerfected(pressType, inkUnits, DataFile.GetInt(values, "tumbler"));

            return new Press(pressType, inkUnits);
        }

        internal void StorePress(string name, EPressType pressType, int inkUnits, int tumblerLocation)
        {
            DataFile.Write(DataFile.PathOf(Folder, name), "name", name, "type", pressType.ToString(),
                           "units", inkUnits.ToString(), "tumbler", tumblerLocation > 0 ? tumblerLocation.ToString() : null);
        }
    }

    public class PressDataSourceFactory
    {
        public PressDataSource CreateTemplatePressDataSource()
        {
            return new PressDataSource();
        }
    }
}
