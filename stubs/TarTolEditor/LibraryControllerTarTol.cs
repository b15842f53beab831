// Replacement for the Target editor's controller (outside code), as far as the wizard uses it: small working version
// written from its callers. Its launchers ask for the name and colour of a new paper or solid ink and store it in the
// colour library at the given index (the libraries sorted by name).
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Connection.Instrument;
using ATSIICore.Library;
using ATSIICore.Library.Model;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Targets;
using ATSIICore.UI;
using ColorBar;
using Handheld;
using LibraryUI;
using XRite.Help.UI;
using TarTolEditor.Data;
using TarTolEditor.UI;
using XRite.Utility.Application;

namespace TarTolEditor
{
    public class LibraryControllerTarTol : ITargetLibraryCreatorLauncher, IReloadList
    {
        public LibraryControllerTarTol(PnlTarTolLibrary core, LibraryModelTarTol model, GoodItemNameInformationShower shower,
                                       TarTolShower tarTolShower, HelpEvent helpEvent, ShowerWaitDialog waitDialog,
                                       IHandheldConnectionStatus connectionStatus, IInkCreator inkCreator,
                                       INameAndColorDataFactory nameAndColorDataFactory, UIFactory uiFactory,
                                       TargetImportLogic targetImportLogic, EditableTargetDeterminer editableTargetDeterminer,
                                       MeasureCapricornPaperInfoLauncher paperInfoLauncher, ICapricornMeasurementMode measurementMode,
                                       bool isCapricorn, bool isDensityOnly, ATS2IniFile ats2IniFile, InstrumentOptions instrumentOptions)
        {
        }

        public void ReloadSelectionList()
        {
        }

        public string LaunchPaperCreateSequence(IWin32Window owner, int libraryIndex)
        {
            return CreateTarget(owner, libraryIndex, EPatchType.PATCH_TYPE_PAPER, "Create Paper", Color.White);
        }

        public string LaunchSolidInkCreateSequence(IWin32Window owner, int libraryIndex)
        {
            return CreateTarget(owner, libraryIndex, EPatchType.PATCH_TYPE_SOLID_INK, "Create Ink", Color.Cyan);
        }

        private static string CreateTarget(IWin32Window owner, int libraryIndex, EPatchType patchType, string title, Color color)
        {
            ColorDataSource colorDataSource = new ColorDataSourceFactory().CreateTemplateColorDataSource(
                ATSIIConstants.ILLUMOBS, ATSIIConstants.EDENSITYSTATUS, ApplicationOptions.ApplicationType);
            ArrayList libraries = colorDataSource.ListColorGroupNames();
            if (libraryIndex < 0 || libraryIndex >= libraries.Count)
            {
                MessageBox.Show(owner, "Select a color library first.", title);
                return null;
            }

            using (var dialog = new ItemDialog(title + " in " + libraries[libraryIndex]))
            {
                Button colorButton = dialog.AddColorRow("Color:", color);
                string name = dialog.Ask(owner);
                if (name != null)
                    colorDataSource.StoreTargetColor((string)libraries[libraryIndex], name, patchType, colorButton.BackColor);
                return name;
            }
        }
    }
}
