// Stand-in for X-Rite's XRite.ColorEnumerations (outside code): illuminant/observer and density status kinds.
namespace XRite.ColorEnumerations
{
    public enum EIllumObs
    {
        D50_2,
        D50_10,
        D65_2,
        D65_10
    }

    public enum EDensityStatus
    {
        StatusT,
        StatusE,
        StatusI,
        StatusA
    }
}
