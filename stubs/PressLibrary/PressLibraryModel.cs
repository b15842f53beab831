// Plain stand-in for X-Rite's Press Editor library (outside code): the model, shower and ink-well calculator
// IntelliTraxEditorMain builds for the Press editor, and the unit system it passes to the press controller.
using System.Windows.Forms;
using PressLibrary.Data;
using XRite.Utility;

namespace PressLibrary
{
    public class PressLibraryModel
    {
        private readonly PressDataSourceFactory m_factory;

        public PressLibraryModel(PressDataSourceFactory factory)
        {
            m_factory = factory;
        }
    }
}

namespace PressLibrary.UI
{
    public class PressLibraryShower
    {
        private readonly IWin32Window m_owner;

        public PressLibraryShower(IWin32Window owner)
        {
            m_owner = owner;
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
        private readonly TestableApplicationOptions m_applicationOptions;

        public InkWellsCalculator(TestableApplicationOptions applicationOptions)
        {
            m_applicationOptions = applicationOptions;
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
