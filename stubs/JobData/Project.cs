// Replacement for X-Rite's JobData project (template) types (outside code): small working version written from its callers.
// A project template: name, press, front and back paper, 8 front and 8 back ink slots (ink and its library), colour bars,
// and the illuminant/observer and density status of its targets.
using ATSIICore;
using PressLibrary;
using XRite.ColorEnumerations;

namespace JobData
{
    public class Project
    {
        public const int InkSlots = 8;

        /// <summary>Every project starts empty with the system colour settings; the flag is kept for the callers.</summary>
        public Project(bool bDefault)
        {
            ArrStrFrontInkColorNames = new string[InkSlots];
            ArrStrFrontColorLibraryNames = new string[InkSlots];
            ArrStrBackInkColorNames = new string[InkSlots];
            ArrStrBackColorLibraryNames = new string[InkSlots];
            IllumObs = ATSIIConstants.ILLUMOBS;
            DensityStatus = ATSIIConstants.EDENSITYSTATUS;
        }

        public string StrName { get; set; }

        public string StrPress { get; set; }

        public string StrPaperReflColName { get; set; }

        public string StrPaperReflLibName { get; set; }

        public string StrBackPaperReflColName { get; set; }

        public string StrBackPaperReflLibName { get; set; }

        public string StrColorBarFrontBottom { get; set; }

        public string StrColorBarBackBottom { get; set; }

        public string[] ArrStrFrontInkColorNames { get; private set; }

        public string[] ArrStrFrontColorLibraryNames { get; private set; }

        public string[] ArrStrBackInkColorNames { get; private set; }

        public string[] ArrStrBackColorLibraryNames { get; private set; }

        public EIllumObs IllumObs { get; set; }

        public EDensityStatus DensityStatus { get; set; }
    }

    public class ProjectFactory
    {
        protected ProjectFactory()
        {
        }

        public ProjectFactory(PressToolGraphOptions pressToolGraphOptions)
        {
        }

        /// <summary>An empty project with 8 front and 8 back ink slots.</summary>
        public virtual Project CreateProject()
        {
            return new Project(true);
        }
    }
}
