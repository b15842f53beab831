// Replacement for X-Rite's ATSIICore constants and colour data (outside code): small working version written from its callers.
// The system illuminant/observer and density status, and the default paper colour for them.
using System;
using System.Drawing;
using XRite.ColorEnumerations;

namespace ATSIICore
{
    public static class ATSIIConstants
    {
        public static EIllumObs ILLUMOBS = EIllumObs.D50_2;
        public static EDensityStatus EDENSITYSTATUS = EDensityStatus.StatusT;

        public static ColorData GetDefaultPaperColorData(EIllumObs illumObs, EDensityStatus densityStatus)
        {
            return new ColorData(Color.FromArgb(245, 245, 240), illumObs, densityStatus);
        }
    }

    public class ColorData
    {
        public ColorData(Color color, EIllumObs illumObs, EDensityStatus densityStatus)
        {
            Color = color;
            IllumObs = illumObs;
            DensityStatus = densityStatus;
        }

        public Color Color { get; private set; }

        public EIllumObs IllumObs { get; private set; }

        public EDensityStatus DensityStatus { get; private set; }
    }

    public class ExceptionInvalidIllumObsOrDensityStatus : Exception
    {
        public ExceptionInvalidIllumObsOrDensityStatus(string colorName, string colorGroup)
            : base("Illuminant/observer or density status of [" + colorName + "] in [" + colorGroup + "] differs from the system settings.")
        {
            ColorName = colorName;
            ColorGroup = colorGroup;
        }

        public string ColorName { get; private set; }

        public string ColorGroup { get; private set; }
    }
}
