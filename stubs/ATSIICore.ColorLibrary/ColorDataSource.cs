// Replacement for X-Rite's ATSIICore.ColorLibrary colour data source (outside code): small working version written from its callers.
// Colour libraries are folders <data folder>/libraries/<library>/, one file per paper or solid-ink target
// (<name>.txt) with the keys name, type (paper or ink), color (r,g,b), illumobs and density; a target that leaves out
// illumobs or density has the settings the data source was made with.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using ATSIICore.Inks;
using ColorBar;
using XRite.ColorContainer;
using XRite.ColorEnumerations;
using XRite.Utility.Application;

namespace ATSIICore.ColorLibrary
{
    public class TargetColor : IColorContainer
    {
        private readonly string _name;

        protected TargetColor()
        {
        }

        internal TargetColor(string name, EPatchType patchType, Color color, EIllumObs illumObs, EDensityStatus densityStatus)
        {
            _name = name;
            PatchType = patchType;
            Color = color;
            IllumObs = illumObs;
            DensityStatus = densityStatus;
        }

        internal EPatchType PatchType { get; private set; }

        internal Color Color { get; private set; }

        internal EIllumObs IllumObs { get; private set; }

        internal EDensityStatus DensityStatus { get; private set; }

        public virtual string GetColorName()
        {
            return _name;
        }

        public override string ToString()
        {
            return _name;
        }
    }

    public class ColorDataSource
    {
        private readonly EIllumObs _illumObs;
        private readonly EDensityStatus _densityStatus;

        protected ColorDataSource()
        {
        }

        internal ColorDataSource(EIllumObs illumObs, EDensityStatus densityStatus)
        {
            _illumObs = illumObs;
            _densityStatus = densityStatus;
        }

        private static string LibraryFolder(string colorGroup)
        {
            return Path.Combine(FileLocationHelper.GetDataFolder("libraries"), DataFile.SafeName(colorGroup));
        }

        public virtual ArrayList ListColorGroupNames()
        {
            var names = new ArrayList();
            foreach (string folder in Directory.GetDirectories(FileLocationHelper.GetDataFolder("libraries")))
                names.Add(Path.GetFileName(folder));
            names.Sort();
            return names;
        }

        public virtual ArrayList ListTargetColorNames(string colorGroup, EPatchType patchType)
        {
            var names = new ArrayList();
            if (!Directory.Exists(LibraryFolder(colorGroup)))
                return names;

            foreach (string path in Directory.GetFiles(LibraryFolder(colorGroup), "*.txt"))
            {
                TargetColor target = Read(DataFile.Read(path), Path.GetFileNameWithoutExtension(path));
                if (target.PatchType == patchType)
                    names.Add(target.GetColorName());
            }
            names.Sort();
            return names;
        }

        /// <summary>The paper or ink target of that name in that library, or null when there is none.</summary>
        public virtual TargetColor LoadTargetColor(string name, string colorGroup)
        {
            Dictionary<string, string> values = DataFile.Read(DataFile.PathOf(LibraryFolder(colorGroup), name));
            return values == null ? null : Read(values, name);
        }

        /// <summary>The solid ink of that name in that library, or null when there is none.</summary>
        public virtual Ink LoadInk(string colorGroup, string name)
        {
            TargetColor target = LoadTargetColor(name, colorGroup);
            if (target == null || target.PatchType != EPatchType.PATCH_TYPE_SOLID_INK)
                return null;

            return new Ink(target.Color);
        }

        internal void StoreTargetColor(string colorGroup, string name, EPatchType patchType, Color color)
        {
            DataFile.Write(DataFile.PathOf(LibraryFolder(colorGroup), name), "name", name,
                           "type", patchType == EPatchType.PATCH_TYPE_PAPER ? "paper" : "ink",
                           "color", DataFile.FormatColor(color), "illumobs", _illumObs.ToString(), "density", _densityStatus.ToString());
        }

        private TargetColor Read(Dictionary<string, string> values, string fileName)
        {
            EPatchType patchType = "paper".Equals(DataFile.Get(values, "type"), System.StringComparison.OrdinalIgnoreCase)
                ? EPatchType.PATCH_TYPE_PAPER : EPatchType.PATCH_TYPE_SOLID_INK;

            return new TargetColor(DataFile.Get(values, "name") ?? fileName, patchType, DataFile.ParseColor(DataFile.Get(values, "color")),
                                   DataFile.GetEnum(values, "illumobs", _illumObs), DataFile.GetEnum(values, "density", _densityStatus));
        }
    }

    public class ColorDataSourceFactory
    {
        public ColorDataSource CreateTemplateColorDataSource(EIllumObs illumObs, EDensityStatus densityStatus,
                                                             EApplicationType applicationType)
        {
            return new ColorDataSource(illumObs, densityStatus);
        }
    }
}
