/*
 * Reports fixed color settings: the density status and illuminant/observer always come from shared
 * ATSIIConstants values, with no per-job state.
 */
using ATSIICore;
using ATSIICore.Jobs;
using XRite.ColorEnumerations;

namespace Editors
{
    internal class DefaultJobColorSettings : IJobColorSettings
    {
        #region IJobColorSettings Members

        public EDensityStatus GetDensityStatus()
        {
            return ATSIIConstants.EDENSITYSTATUS;
        }

        public EIllumObs GetIllumOBS()
        {
            return ATSIIConstants.ILLUMOBS;
        }
        #endregion
    }
}
