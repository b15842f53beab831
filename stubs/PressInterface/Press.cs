// Replacement for X-Rite's PressInterface press types (outside code): small working version written from its callers.
// A press has a type and a number of ink units; a perfecting press also has its tumbler location (the unit after which
// the sheet is turned). InkUnitHelper splits the units into top (front) and bottom (back) side.
namespace PressInterface
{
    public enum EPressType
    {
        ePressNormal,
        ePressPerfector,
        ePressRevPerfector,
        ePressSuper,
        ePressSuperPerfecting
    }

    public class Press
    {
        private readonly EPressType _pressType;
        private readonly int _inkUnits;

        protected Press()
        {
        }

        internal Press(EPressType pressType, int inkUnits)
        {
            _pressType = pressType;
            _inkUnits = inkUnits;
        }

        public virtual EPressType GetPressType()
        {
            return _pressType;
        }

        public virtual int GetInkUnits()
        {
            return _inkUnits;
        }
    }

    public class PressPerfected : Press
    {
        private readonly int _tumblerLocation;

        protected PressPerfected()
        {
        }

        internal PressPerfected(EPressType pressType, int inkUnits, int tumblerLocation)
            : base(pressType, inkUnits)
        {
            _tumblerLocation = tumblerLocation;
        }

        public virtual int TumblerLocation
        {
            get { return _tumblerLocation; }
        }
    }

    public static class PressFactory
    {
        // Name, description and the other values are taken for the callers' signature; the wizard uses type and units only.
        public static Press Create(string name, string description, EPressType pressType, int inkUnits,
                                   int value1, int value2, int value3, bool flag1, bool flag2)
        {
            return new Press(pressType, inkUnits);
        }

        public static Press Create(string name, string description, EPressType pressType, int inkUnits,
                                   int value1, int value2, int value3, bool flag1, bool flag2, int tumblerLocation)
        {
            return new PressPerfected(pressType, inkUnits, tumblerLocation);
        }
    }

    /// <summary>Ink units per side: normal = all / none, perfector = tumbler / rest,
    /// reverse perfector = rest / tumbler, super = half / half.</summary>
    public static class InkUnitHelper
    {
        public static int GetNumberOfFrontInkUnits(Press press)
        {
            switch (press.GetPressType())
            {
                case EPressType.ePressPerfector:
                    return ((PressPerfected)press).TumblerLocation;
                case EPressType.ePressRevPerfector:
                    return press.GetInkUnits() - ((PressPerfected)press).TumblerLocation;
                case EPressType.ePressSuper:
                    return press.GetInkUnits() / 2;
                default:
                    return press.GetInkUnits();
            }
        }

        public static int GetNumberOfBackInkUnits(Press press)
        {
            switch (press.GetPressType())
            {
                case EPressType.ePressPerfector:
                    return press.GetInkUnits() - ((PressPerfected)press).TumblerLocation;
                case EPressType.ePressRevPerfector:
                    return ((PressPerfected)press).TumblerLocation;
                case EPressType.ePressSuper:
                    int inkUnits = press.GetInkUnits();
                    return inkUnits - inkUnits / 2;
                default:
                    return 0;
            }
        }
    }
}
