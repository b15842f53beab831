// Plain stand-in for X-Rite's ATSIICore application loader and helpers (outside code): the licence check
// (always refuses), AUI/Belrero level and the culture/about-box helpers IntelliTraxEditorMain calls. The About box is
// a small working replacement: product name, version and build of the program.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ATSIICore.UI;
using GenericGUI;
using XRite.UI;
using XRite.UI.Scalable.Control;
using XRite.UI.Scalable.Form;
using XRite.Utility.IniFile;
using XRite.Utility.Application;

namespace ATSIICore.Util
{
    public class ApplicationLoader
    {
        private readonly string m_appName;

        public ApplicationLoader(string appName, INIFileFactory iniFileFactory, ATS2IniFile ats2IniFile,
                                 FileLocationHelper fileLocationHelper)
        {
            m_appName = appName;
        }

        public Shower Shower { get; private set; }

        public void SetForm(Form form)
        {
            Shower = new Shower(form);
        }

        /// <summary>The licence check. No licence can be had for this build: it always refuses.</summary>
        public bool Load(Type applicationType, bool displayAUINagScreen, string password, DlgSplashScreen splashScreen,
                         bool isBelrero, EApplicationType type)
        {
            Console.Out.WriteLine(m_appName + ": no licence found; the application will now exit.");
            return false;
        }

        public bool DisplaySystemConfigurationMessage(bool isCapricorn)
        {
            return true;
        }

        public static bool IsCapricorn(EApplicationType applicationType)
        {
            return applicationType == EApplicationType.Capricorn;
        }
    }

    public class BelreroApplicationLevel
    {
    }

    public class AUIUtility
    {
        public AUIUtility(BelreroApplicationLevel level, EApplicationType applicationType)
        {
        }

        public bool IsBelreroApplication()
        {
            return false;
        }
    }

    public static class ATSIIAppsHelper
    {
        public static void LoadCultureSettings(ATS2IniFile ats2IniFile)
        {
        }

        public static void UpdateATSIIConst(ATSIICore.Connection.Instrument.InstrumentOptions instrumentOptions)
        {
        }

        /// <summary>The About box: the product name and version of the assembly of the type handed in, and the build.
        /// Its Close key closes it.</summary>
        public static Form CreateAboutBox(Type applicationType, EApplicationType type)
        {
            Assembly assembly = applicationType.Assembly;
            var product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
            var aboutBox = new DlgTemplate { TitleText = "About", SizeOfDialog = new Size(400, 200) };
            aboutBox.Controls.Add(new ScalableLabel
                                      {
                                          Location = new Point(20, 55),
                                          Size = new Size(360, 80),
                                          XRiteFontSize = EFontSize.MEDIUM,
                                          Text = product.Product + "\r\nVersion " + assembly.GetName().Version +
                                                 "\r\nBuild: " + type
                                      });
            return aboutBox;
        }
    }
}
