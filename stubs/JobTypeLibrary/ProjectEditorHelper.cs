// Replacement for X-Rite's ProjectEditorHelper (outside code): small working version written from its callers.
// Looks a project's papers and inks up in the colour data: a missing one throws ApplicationException, one whose
// illuminant/observer or density status differs from the system's throws ExceptionInvalidIllumObsOrDensityStatus.
using System;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.ColorLibrary;
using ColorBar;
using JobData;
using XRite.Utility.Application;

namespace JobTypeLibrary
{
    public class ProjectEditorHelper
    {
        private readonly ColorDataSource _colorDataSource;

        protected ProjectEditorHelper()
        {
        }

        public ProjectEditorHelper(ColorDataSourceFactory colorDataSourceFactory, EApplicationType applicationType)
        {
            _colorDataSource = colorDataSourceFactory.CreateTemplateColorDataSource(ATSIIConstants.ILLUMOBS,
                                                                                    ATSIIConstants.EDENSITYSTATUS, applicationType);
        }

        public virtual void ValidateFrontSheetPaperTargetColor(Project project)
        {
            CheckSystemSettings(LoadPaper(project.StrPaperReflColName, project.StrPaperReflLibName), project.StrPaperReflLibName);
        }

        public virtual void ValidateBackSheetPaperTargetColor(Project project)
        {
            CheckSystemSettings(LoadPaper(project.StrBackPaperReflColName, project.StrBackPaperReflLibName), project.StrBackPaperReflLibName);
        }

        public virtual void ValidateFrontInks(Project project)
        {
            foreach (KeyValuePair<TargetColor, string> ink in LoadInks(project.ArrStrFrontInkColorNames, project.ArrStrFrontColorLibraryNames))
                CheckSystemSettings(ink.Key, ink.Value);
        }

        public virtual void ValidateBackInks(Project project)
        {
            foreach (KeyValuePair<TargetColor, string> ink in LoadInks(project.ArrStrBackInkColorNames, project.ArrStrBackColorLibraryNames))
                CheckSystemSettings(ink.Key, ink.Value);
        }

        /// <summary>When all the project's targets (both sides for a perfecting press) share one illuminant/observer
        /// and density status, gives the project these settings and true; else false.</summary>
        public virtual bool TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(bool isPerfectingPress, Project project)
        {
            var targets = new List<TargetColor>();
            try
            {
                targets.Add(LoadPaper(project.StrPaperReflColName, project.StrPaperReflLibName));
                targets.AddRange(LoadInks(project.ArrStrFrontInkColorNames, project.ArrStrFrontColorLibraryNames).Keys);
                if (isPerfectingPress)
                {
                    targets.Add(LoadPaper(project.StrBackPaperReflColName, project.StrBackPaperReflLibName));
                    targets.AddRange(LoadInks(project.ArrStrBackInkColorNames, project.ArrStrBackColorLibraryNames).Keys);
                }
            }
            catch (ApplicationException)
            {
                return false;
            }

            foreach (TargetColor target in targets)
            {
                if (target.IllumObs != targets[0].IllumObs || target.DensityStatus != targets[0].DensityStatus)
                    return false;
            }

            project.IllumObs = targets[0].IllumObs;
            project.DensityStatus = targets[0].DensityStatus;
            return true;
        }

        private TargetColor LoadPaper(string name, string library)
        {
            return Load(name, library, EPatchType.PATCH_TYPE_PAPER);
        }

        /// <summary>The inks of the filled slots, each with its library.</summary>
        private Dictionary<TargetColor, string> LoadInks(string[] names, string[] libraries)
        {
            var inks = new Dictionary<TargetColor, string>();
            for (int i = 0; i < names.Length; i++)
            {
                if (!string.IsNullOrEmpty(names[i]))
                    inks.Add(Load(names[i], libraries[i], EPatchType.PATCH_TYPE_SOLID_INK), libraries[i]);
            }
            return inks;
        }

        private TargetColor Load(string name, string library, EPatchType patchType)
        {
            TargetColor target = string.IsNullOrEmpty(name) || string.IsNullOrEmpty(library)
                ? null : _colorDataSource.LoadTargetColor(name, library);

            if (target == null || target.PatchType != patchType)
                throw new ApplicationException(string.Format("Color [{0}] was not found in Color Library [{1}].", name, library));

            return target;
        }

        private static void CheckSystemSettings(TargetColor target, string library)
        {
            if (target.IllumObs != ATSIIConstants.ILLUMOBS || target.DensityStatus != ATSIIConstants.EDENSITYSTATUS)
                throw new ExceptionInvalidIllumObsOrDensityStatus(target.GetColorName(), library);
        }
    }
}
