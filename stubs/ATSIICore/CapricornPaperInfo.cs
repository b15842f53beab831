// Stand-in for X-Rite's ATSIICore Capricorn paper-info types (outside code): the interface that
// EditorsCapricornPaperInfoContainer implements and the paper-info record it keeps. The callers name the record
// CapricornPaperInfo.TCapricornPaperInfo from namespace Editors, while ATSIICore.CapricornPaperInfo is a namespace here,
// so the record lives in a top-level namespace CapricornPaperInfo.
namespace ATSIICore
{
    public interface ICapricornPaperInfoContainer
    {
        global::CapricornPaperInfo.TCapricornPaperInfo GetCapricornPaperInfo();

        void SetCapricornPaperInfo(global::CapricornPaperInfo.TCapricornPaperInfo paperInfo);

        void SetPaperReflsFromPaperMeasurement(double[] paperRefls);

        bool IsCapricornPaperInfoAvailable();

        bool IsCapricornPaperInfoAvailable(bool frontSide);
    }
}

namespace CapricornPaperInfo
{
    public struct TCapricornPaperInfo
    {
    }
}
