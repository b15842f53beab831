// Replacement for the Color Bar editor's controller (outside code), as far as the wizard uses it: small working version
// written from its callers. Create asks for a name; import asks for a file and stores a colour bar named after it.
using System.IO;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Connection.Instrument;
using ATSIICore.Library;
using ColorBar;
using LibraryUI;
using XRite.Help.UI;

namespace ColorBarEditor
{
    public class ColorBarLibraryController : ILibraryCreatorLauncher, ILibraryImporterLauncher, IReloadList
    {
        public ColorBarLibraryController(PnlLibrary core, ColorBarLibraryModel model, ColorBarLibraryShower shower,
                                         HelpEvent helpEvent, ATS2IniFile ats2IniFile, InstrumentOptions instrumentOptions)
        {
        }

        public void ReloadSelectionList()
        {
        }

        public string LaunchCreateSequence(IWin32Window owner)
        {
            using (var dialog = new ItemDialog("Create Color Bar"))
            {
                string name = dialog.Ask(owner);
                if (name != null)
                    new ColorBarDataSourceFactory().CreateTemplateColorBarDataSource().StoreColorBar(name, null);
                return name;
            }
        }

        public string LaunchImportColorbarSequence(IWin32Window owner)
        {
            using (var dialog = new OpenFileDialog { Title = "Import Color Bar", Filter = "Color bars (*.cbl;*.pdf)|*.cbl;*.pdf|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                    return null;

                string name = Path.GetFileNameWithoutExtension(dialog.FileName);
                new ColorBarDataSourceFactory().CreateTemplateColorBarDataSource().StoreColorBar(name, dialog.FileName);
                return name;
            }
        }
    }
}
