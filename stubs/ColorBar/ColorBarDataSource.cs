// Replacement for X-Rite's ColorBar data source (outside code): small working version written from its callers.
// One file per colour bar in <data folder>/colorbars/<name>.txt with the keys name and (for an imported bar) source.
using System.Collections;
using ATSIICore;

namespace ColorBar
{
    /// <summary>Patch types; the two spellings the callers use name the same values.</summary>
    public enum EPatchType
    {
        PATCH_TYPE_PAPER,
        PATCH_TYPE_SOLID_INK,
        ePatchTypePaper = PATCH_TYPE_PAPER
    }

    public class ColorBarDataSource
    {
        private static string Folder
        {
            get { return FileLocationHelper.GetDataFolder("colorbars"); }
        }

        public virtual ArrayList ListColorBarNames()
        {
            return DataFile.ListNames(Folder);
        }

        internal void StoreColorBar(string name, string source)
        {
            DataFile.Write(DataFile.PathOf(Folder, name), "name", name, "source", source);
        }
    }

    public class ColorBarDataSourceFactory
    {
        public ColorBarDataSource CreateTemplateColorBarDataSource()
        {
            return new ColorBarDataSource();
        }
    }
}
