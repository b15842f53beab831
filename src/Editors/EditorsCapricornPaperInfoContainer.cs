/*
 * Holds one Capricorn paper info value, starting from a default-constructed value. It reports the
 * value as available only after SetCapricornPaperInfo has stored one.
 */
using ATSIICore;

namespace Editors
{
    public class EditorsCapricornPaperInfoContainer : ICapricornPaperInfoContainer
    {
        private CapricornPaperInfo.TCapricornPaperInfo paperInfo;
        private bool isPaperInfoSet;

        public EditorsCapricornPaperInfoContainer()
        {
            paperInfo = new CapricornPaperInfo.TCapricornPaperInfo();
            isPaperInfoSet = false;
        }

        public CapricornPaperInfo.TCapricornPaperInfo GetCapricornPaperInfo()
        {
            return paperInfo;
        }

        public void SetCapricornPaperInfo(CapricornPaperInfo.TCapricornPaperInfo myPaperInfo)
        {
            paperInfo = myPaperInfo;
            isPaperInfoSet = true;
        }

	public void SetPaperReflsFromPaperMeasurement(double[] paperRefls)
	{}

        public bool IsCapricornPaperInfoAvailable()
        {
            return isPaperInfoSet;
        }

        /// <summary>
        /// Both sides share the one stored value, so the side argument never changes the answer.
        /// </summary>
        public bool IsCapricornPaperInfoAvailable(bool frontSide)
        {
            return IsCapricornPaperInfoAvailable();
        }
    }
}
