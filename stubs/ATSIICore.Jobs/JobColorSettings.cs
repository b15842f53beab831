// Stand-in for X-Rite's ATSIICore.Jobs interfaces (outside code): the paper reflectances and job colour settings
// that DefaultPaperRefls and DefaultJobColorSettings implement, with exactly their members.
using XRite.ColorEnumerations;

namespace ATSIICore.Jobs
{
    public interface IPaperRefls
    {
        ColorData GetPaperColorData();

        ColorData GetPaperColorData(bool bFront);

        void SetPaperColorDataFromBeforeColorBar(ColorData paperColorData);

        bool UsePaperBeforeFirstPatch();
    }

    public interface IJobColorSettings
    {
        EDensityStatus GetDensityStatus();

        EIllumObs GetIllumOBS();
    }
}
