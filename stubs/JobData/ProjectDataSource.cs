// Replacement for X-Rite's project (template) data source (outside code): small working version written from its callers.
// One file per project template in <data folder>/projects/<name>.txt: name, press, paper, paperlib, backpaper,
// backpaperlib, colorbar, backcolorbar, illumobs, density, and per ink unit N (1-8) inkN, inklibN, backinkN, backinklibN.
using System.Collections;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.DefaultSettings;
using PressLibrary;

namespace JobData
{
    public class ProjectDataSource
    {
        private static string Folder
        {
            get { return FileLocationHelper.GetDataFolder("projects"); }
        }

        public virtual ArrayList ListProjectNames()
        {
            return DataFile.ListNames(Folder);
        }

        /// <summary>The project template of that name, or null when there is none.</summary>
        public virtual Project LoadProject(string name)
        {
            Dictionary<string, string> values = DataFile.Read(DataFile.PathOf(Folder, name));
            if (values == null)
                return null;

            var project = new Project(false);
            project.StrName = DataFile.Get(values, "name") ?? name;
            project.StrPress = DataFile.Get(values, "press");
            project.StrPaperReflColName = DataFile.Get(values, "paper");
            project.StrPaperReflLibName = DataFile.Get(values, "paperlib");
            project.StrBackPaperReflColName = DataFile.Get(values, "backpaper");
            project.StrBackPaperReflLibName = DataFile.Get(values, "backpaperlib");
            project.StrColorBarFrontBottom = DataFile.Get(values, "colorbar");
            project.StrColorBarBackBottom = DataFile.Get(values, "backcolorbar");
            project.IllumObs = DataFile.GetEnum(values, "illumobs", project.IllumObs);
            project.DensityStatus = DataFile.GetEnum(values, "density", project.DensityStatus);
            for (int i = 0; i < Project.InkSlots; i++)
            {
                project.ArrStrFrontInkColorNames[i] = DataFile.Get(values, "ink" + (i + 1));
                project.ArrStrFrontColorLibraryNames[i] = DataFile.Get(values, "inklib" + (i + 1));
                project.ArrStrBackInkColorNames[i] = DataFile.Get(values, "backink" + (i + 1));
                project.ArrStrBackColorLibraryNames[i] = DataFile.Get(values, "backinklib" + (i + 1));
            }
            return project;
        }

        public virtual void StoreProject(Project project)
        {
            var values = new List<string>
            {
                "name", project.StrName, "press", project.StrPress,
                "paper", project.StrPaperReflColName, "paperlib", project.StrPaperReflLibName,
                "backpaper", project.StrBackPaperReflColName, "backpaperlib", project.StrBackPaperReflLibName,
                "colorbar", project.StrColorBarFrontBottom, "backcolorbar", project.StrColorBarBackBottom,
                "illumobs", project.IllumObs.ToString(), "density", project.DensityStatus.ToString()
            };
            for (int i = 0; i < Project.InkSlots; i++)
            {
                values.AddRange(new[]
                {
                    "ink" + (i + 1), project.ArrStrFrontInkColorNames[i], "inklib" + (i + 1), project.ArrStrFrontColorLibraryNames[i],
                    "backink" + (i + 1), project.ArrStrBackInkColorNames[i], "backinklib" + (i + 1), project.ArrStrBackColorLibraryNames[i]
                });
            }
            DataFile.Write(DataFile.PathOf(Folder, project.StrName), values.ToArray());
        }
    }

    public class ProjectDataSourceFactory
    {
        /// <summary>
        /// In this stub all three arguments are ignored, and each call gives a new data source over
        /// the same projects folder.
        /// </summary>
        public ProjectDataSource CreateTemplateProjectDataSource(IConfigurationSettings configSettings,
                                                                 PressToolOptionsFromIniFile pressToolOptions,
                                                                 ATS2IniFile ats2INIFile)
        {
            return new ProjectDataSource();
        }
    }
}
