// Replacement for the Press editor's controller (outside code), as far as the wizard uses it: small working version
// written from its callers. Its create launcher asks for a press in a small dialog and stores it in the data folder.
using System;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Connection.Instrument;
using ATSIICore.DefaultSettings;
using ATSIICore.Library;
using LibraryUI;
using PressInterface;
using PressLibrary;
using PressLibrary.Data;
using PressLibrary.UI;
using Util.Units;
using XRite.Help.UI;
using XRite.Utility.IniFile;

namespace PressEditor
{
    public class PressLibraryController : ILibraryCreatorLauncher, IReloadList
    {
        public PressLibraryController(PnlLibrary core, PressLibraryModel model, IInkWellsCalculator inkWellsCalculator,
                                      PressLibraryShower shower, HelpEvent helpEvent, int value1, int value2, int value3,
                                      int value4, EUnitSystem unitSystem, IConfigurationSettings configurationSettings,
                                      INIFileFactory iniFileFactory, ATS2IniFile ats2IniFile, InstrumentOptions instrumentOptions)
        {
        }

        public void ReloadSelectionList()
        {
        }

        /// <summary>Asks for name, type, ink units and tumbler location; stores the press and gives its name (null on Cancel).</summary>
        public string LaunchCreateSequence(IWin32Window owner)
        {
            using (var dialog = new ItemDialog("Create Press"))
            {
                var pressType = dialog.AddRow("Press type:", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
                foreach (EPressType type in Enum.GetValues(typeof(EPressType)))
                    pressType.Items.Add(type);
                pressType.SelectedIndex = 0;
                NumericUpDown inkUnits = dialog.AddRow("Ink units:", ItemDialog.NumberBox(1, 8, 4));
                NumericUpDown tumbler = dialog.AddRow("Tumbler after unit:", ItemDialog.NumberBox(1, 7, 2));
                inkUnits.ValueChanged += delegate { tumbler.Maximum = Math.Max(1, inkUnits.Value - 1); };

                string name = dialog.Ask(owner);
                if (name != null)
                {
                    var type = (EPressType)pressType.SelectedItem;
                    bool hasTumbler = type == EPressType.ePressPerfector || type == EPressType.ePressRevPerfector;
                    new PressDataSourceFactory().CreateTemplatePressDataSource().StorePress(
                        name, type, (int)inkUnits.Value, hasTumbler ? (int)tumbler.Value : 0);
                }
                return name;
            }
        }
    }
}
