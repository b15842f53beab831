// Plain stand-in for X-Rite's Press Editor library (outside code): the model, shower and ink-well calculator
// IntelliTraxEditorMain builds for the Press editor, and the unit system it passes to the press controller.
using System.Windows.Forms;
using PressLibrary.Data;
using XRite.Utility;

namespace PressLibrary
{
    public class PressLibraryModel
    {
        public PressLibraryModel(PressDataSourceFactory factory)
        {
        }
    }
}

namespace PressLibrary.UI
{
    public class PressLibraryShower
    {
        public PressLibraryShower(IWin32Window owner)
        {
        }
    }
}

namespace PressEditor
{
    public interface IInkWellsCalculator
    {
    }

    public class InkWellsCalculator : IInkWellsCalculator
    {
        public InkWellsCalculator(TestableApplicationOptions applicationOptions)
        {
        }
    }
}

namespace Util.Units
{
    public enum EUnitSystem
    {
        Metric
    }

    public static class UnitSystem
    {
        public static EUnitSystem GetSystemUnit()
        {
            return EUnitSystem.Metric;
        }
    }
}
