/*
 * Supplies unchanging paper reflectance data: one default ColorData per instance, built from the
 * shared illuminant/observer and density constants, answers every request.
 */
using ATSIICore;
using ATSIICore.Jobs;
using XRite.ColorEnumerations;

namespace Editors
{
    class DefaultPaperRefls : IPaperRefls
    {
        readonly ColorData _colorData = ATSIIConstants.GetDefaultPaperColorData(ATSIIConstants.ILLUMOBS, ATSIIConstants.EDENSITYSTATUS);

        #region IPaperRefls Members

        public ColorData GetPaperColorData()
        {
            return _colorData;
        }

        public ColorData GetPaperColorData(bool bFront)
        {
            // Front and back sides share the same data.
            return _colorData;
        }

        /// <summary>
        /// Discards its input, so later reads still return the default.
        /// </summary>
        public void SetPaperColorDataFromBeforeColorBar(ColorData paperColorData)
        {
            
        }

        public bool UsePaperBeforeFirstPatch()
        {
            return false;
        }

        #endregion
    }
}
