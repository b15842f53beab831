/*
 * Starts the desktop editors application: it reads configuration and INI-backed options, shows an
 * optional splash screen, lets an application loader decide whether startup may continue, then
 * builds six library editors and hands them to one main controller before running the main form.
 * Startup takes one of two branches: a Capricorn branch that wires up a thread-safe instrument,
 * calibration, paper measurement and LED control, or a handheld branch built on the shared
 * handheld device manager. Several editor factories also record their controllers in a shared
 * launcher container that the Capricorn wizard model holds. After the main form closes, or startup
 * fails or stops early, the finally block shuts down logging and releases any connected handheld
 * or Capricorn device.
 */
using System;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Calibration;
using ATSIICore.CalibrationCheck;
using ATSIICore.Connection;
using ATSIICore.Connection.Handheld;
using ATSIICore.Connection.Instrument;
using ATSIICore.ColorLibrary;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Data;
using ATSIICore.Data.ImportPreprocessor;
using ATSIICore.Driver.Commands;
using ATSIICore.Errors;
using ATSIICore.Help;
using ATSIICore.Jobs;
using ATSIICore.Library;
using ATSIICore.Library.Model;
using ATSIICore.Measurement;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Profiling;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using ATSIICore.UI;
using ATSIICore.Util;
using ATSIICore.Icons;
using ATSIICore.DefaultSettings;
using ColorBar;
using ColorBarEditor;
using Editors;
using GenericGUI;
using Handheld;
using IntelliTraxEditors.UI;
using LibraryUI;
using PressEditor;
using PressLibrary;
using PressLibrary.Data;
using PressLibrary.UI;
using ProjectLibrary;
using TargetLibrary;
using XRite.Timers;
using XRite.Utility;
using XRite.Utility.Application;
using XRite.Utility.Cxf;
using XRite.Utility.CxF2;
using XRite.Utility.Diagnostics;
using XRite.Utility.IniFile;
using XRite.Utility.PDF;
using XRite.Utility.XML;
using XRite.Utility.Logging;
using XRite.Help.UI;
using XRite.UI.Scalable.Form;
using JobData;
using TargetLibrary.Data;
using TarTolEditor;
using TarTolEditor.Data;
using TarTolEditor.Data.ImportPreprocessor;
using IntelliTraxEditors.Resources;
using TarTolEditor.UI;
using ProfileTargetEditor;
using ProfileTargetEditor.Create;
using JobTypeLibrary;

namespace IntelliTraxEditors
{
    /// <summary>
    /// Does all of its work inside the constructor, which blocks in Application.Run until the main
    /// form closes, so the object is never used after construction.
    /// </summary>
    public class IntelliTraxEditorMain
    {
        /// <summary>
        /// Assigned in the constructor before any editor is built; the factory methods read its
        /// Shower, so they are only valid after this field is set.
        /// </summary>
        private readonly ApplicationLoader m_appLoader;
        /// <summary>
        /// Stays null unless the Capricorn branch runs; the finally block checks it before
        /// disconnecting, so a null value simply skips that step.
        /// </summary>
        private readonly IIntelliTraxConnectionModel m_capricornConnection;
        /// <summary>
        /// Shared registry of creators and importers: CreatePressEditor sets PressCreator,
        /// CreateColorBarEditor sets ColorbarImporter and ColorbarCreator, and CreateTargetEditor
        /// sets TargetCreator. It must exist before those methods run, and the Capricorn wizard
        /// model receives it earlier, so it sees those entries only through this same instance once
        /// they are filled.
        /// </summary>
        private readonly LibraryCreatorLauncherContainer m_libraryCreatorLauncherContainer;
        /// <summary>
        /// Application name handed to the ApplicationLoader when it is created.
        /// </summary>
        private const string APP_NAME = "Editors";

        /// <summary>
        /// Builds the press editor: a model over the press data sources, a named library panel, a
        /// help event and a controller that also computes ink wells. The controller is recorded as
        /// the PressCreator in the shared container before it is returned in an editor item.
        /// </summary>
        private IntelliTraxEditorItem CreatePressEditor(IWin32Window frm, 
													  INIFileFactory iniFileFactory, 
													  ATS2IniFile ats2INIFile, 
													  InstrumentOptions instrumentOptions)
        {
            var pressLibraryModel = new PressLibraryModel(new PressDataSourceFactory());
            // The panel's Name is what the help system uses to identify this editor, so each
            // editor panel carries a distinct name.
            var psPressLibraryCore = new PnlLibrary { Name = "PressEditor" };//need a name for IE help

	        // Links the help page PE.htm to this editor, keyed by the model's type and owned by
	        // the given window.
	        var helper = HelpHelper.CreateHelpEvent(pressLibraryModel.GetType(), frm, "PE.htm");

	        var pressShower = new PressLibraryShower(frm);

            // Configuration settings are looked up from the application type each time a factory
            // needs them, rather than being passed in by the caller.
            var applicationOptions = new TestableApplicationOptions();
            var configurationSettings = ConfigurationSettingsFactory.GetConfigurationSettings(
                ApplicationOptions.ApplicationType);
            IInkWellsCalculator inkWellsCalculator = new InkWellsCalculator(applicationOptions);
            // The numeric arguments are passed to the controller unchanged; the unit system is
            // read once from the system setting when this editor is built.
            var pressLibraryController = new PressLibraryController(psPressLibraryCore,
                                                                     pressLibraryModel,
                                                                     inkWellsCalculator,
                                                                     pressShower,
                                                                     helper,
																	 100,
                                                                     1,
                                                                     5000,
                                                                     1,
                                                                     Util.Units.UnitSystem.GetSystemUnit(),
                                                                     configurationSettings,
                                                                     iniFileFactory,
                                                                     ats2INIFile,
                                                                     instrumentOptions);
            // Registered before returning so that any wizard holding the shared container can
            // launch press creation through this controller.
            m_libraryCreatorLauncherContainer.PressCreator = pressLibraryController;
            return new IntelliTraxEditorItem(psPressLibraryCore, pressLibraryController, helper);
        }

        /// <summary>
        /// Builds the target library editor. It creates a template target data source, a model that
        /// also needs the CxF palette builder and the import logic, and an importer with MIF, CxF
        /// and XML import logics. These are then combined into a controller wrapped with the panel
        /// and help event.
        /// </summary>
        private IntelliTraxEditorItem CreateTargetLibraryEditor(IWin32Window frm,
																ColorDataSourceFactory factory, 
																IDefaultSettingsDataSource
																defaultSettingsDataSource,
																XRite.ColorEnumerations.EIllumObs illumObs,
																XRite.ColorEnumerations.EDensityStatus densityStatus,
																ITargetSerializer<ATSIICore.Targets.Target[]> targetsSerializer,
																UIFactory uiFactory,
																TargetImportLogic targetImportLogic,
																IValidPrintContrast validPrintContrast,
																DefaultTargetGenerator defaultTargetGenerator,
																ATS2IniFile ats2INIFile,
																InstrumentOptions instrumentOptions)
        {
            // A new template data source is built for this editor; the target editor builds its
            // own through the same helper.
            var targetDataSource = CreateTemplateTargetDataSource(defaultSettingsDataSource,
                                                                 illumObs,
                                                                 densityStatus,
                                                                 validPrintContrast);
            var configurationSettings = ConfigurationSettingsFactory.GetConfigurationSettings(
                ApplicationOptions.ApplicationType);

            // The palette builder is shared by the model and the CxF import logic, so both
            // describe CxF palettes with the same application information.
            ICxfPaletteBuilder cxfPaletteBuilder = new CxfPaletteBuilder(new ApplicationInformation(GetType()));

            var model = new TargetLibraryModel(factory,
											   targetDataSource,
											   illumObs,
											   densityStatus,
                                                targetsSerializer,
												configurationSettings,
												cxfPaletteBuilder,
                                                targetImportLogic,
                                                ApplicationOptions.ApplicationType);
            var targetLibraryCore = new PnlLibrary {Name = "TargetLibraryEditor"};//need a name for IE help
            var helper = HelpHelper.CreateHelpEvent(model.GetType(), frm,"TLE.htm");

            // One validator checks targets for both the MIF and CxF import logics, using the model
            // and the shared import rules.
            IMifAndCxfTargetValidator validator = new MifAndCxfTargetValidator(model,
                                                                               targetImportLogic);
            // The importer receives the three import logics in the order MIF, CxF, XML, together
            // with the application loader's Shower for messages.
            ITargetLibraryImporter importer =
                new TargetLibraryImporter(new ILibraryImportLogic[]
                                              {
                                                  new MifLibraryImportLogic(defaultTargetGenerator,
                                                                            validator,
                                                                            illumObs,
                                                                            densityStatus),
                                                  new CxfLibraryImportLogic(defaultTargetGenerator,
                                                                            new CxfParser(),
                                                                            cxfPaletteBuilder,
                                                                            validator,
                                                                            illumObs,
                                                                            densityStatus),
                                                  new XmlLibraryImportLogic(targetsSerializer,
                                                                            model, targetImportLogic)
                                              }, m_appLoader.Shower,
                                              new TestableApplicationOptions(), configurationSettings);
            // The controller needs the same panel that the editor item holds, so the panel created
            // above is passed to both.
            return new IntelliTraxEditorItem(targetLibraryCore, new TargetLibraryController(targetLibraryCore,
                                                                                            model,
                                                                                            m_appLoader.Shower,
                                                                                            helper,
                                                                                            uiFactory,
                                                                                            importer,
																							ats2INIFile,
																							instrumentOptions), helper);
        }

        /// <summary>
        /// Static because it uses only its arguments and touches no instance state, and unlike most
        /// factories here it registers nothing in the shared container.
        /// </summary>
        private static IntelliTraxEditorItem CreateProjectEditor(Form frm,
																 IConfigurationSettings configurationSettings,
																 ATS2IniFile ats2INIFile,
																 InstrumentOptions instrumentOptions,
																 PressToolOptionsFromIniFile pressToolOptions)
        {
            // The project model reads its template targets from the profiling target data source
            // factory, not from the template data source used by the target editors.
            var projectLibraryModel = new ProjectLibraryModel(new ProjectDataSourceFactory(),
                                                              (new ProfilingTargetDataSourceFactory()).GetDBTemplateTargetDataSource(),
                                                              configurationSettings,
                                                              pressToolOptions,
                                                              ats2INIFile);
            var projectLibraryCore = new PnlLibrary {Name = "ProjectEditor"};//need a name for IE help
            // Help for this editor is the JTE.htm page, linked by the project model's type.
            var helper = HelpHelper.CreateHelpEvent(projectLibraryModel.GetType(), frm,"JTE.htm");
            var projectLibraryShower = new ProjectLibraryShower(frm);

            return new IntelliTraxEditorItem(projectLibraryCore,
                                             new ProjectLibraryController(
                                                 projectLibraryCore,
                                                 projectLibraryModel,
                                                 projectLibraryShower,
                                                 helper,
												 configurationSettings,
												 ats2INIFile,
												 instrumentOptions,
												 pressToolOptions),
                                             helper);
        }

        /// <summary>
        /// Builds the colorbar editor. PDF colorbars flow through a rectangle parser, a rectangle
        /// filter, a segment builder (patch builder plus color rectangle updater) and a colorbar
        /// builder; CBL files use a reader over the colorbar data source factory. Both readers sit
        /// behind one ColorbarReader inside the model, and the resulting controller is registered
        /// as both colorbar importer and creator.
        /// </summary>
        private IntelliTraxEditorItem CreateColorBarEditor(Form frm,
														   IDefaultSettingsDataSource defaultSettingsDS,
														   XRite.ColorEnumerations.EIllumObs illumObs,
														   XRite.ColorEnumerations.EDensityStatus densityStatus,
														   ATS2IniFile ats2INIFile,
														   InstrumentOptions instrumentOptions)
        {
            var factory = new ColorBarDataSourceFactory();
            var pdfRectangleParser = new PdfRectangleParser();
            var rectangleFilter = new RectangleFilter();
            var patchFactory = new PatchFactory();
            // Patches are built through the patch factory, and the segment builder below combines
            // them with segment creation and the rectangle color update.
            var patchBuilder = new PatchBuilder(patchFactory);
            var colorBarSegmentFactory = new ColorBarSegmentFactory();
            var updater = new ColorRectanglesUpdater();
            var colorbarSegmentBuilder = new ColorbarSegmentBuilder(colorBarSegmentFactory,
                                                                    patchBuilder, updater);
            var colorBarDefinitionFactory = new ColorBarDefinitionFactory();
            // Combines the definition factory, parser, filter and segment builder into the builder
            // that turns parsed PDF rectangles into a colorbar.
            var pdfColorbarBuilder = new PdfColorbarBuilder(colorBarDefinitionFactory,
                                                            pdfRectangleParser,
                                                            rectangleFilter,
                                                            colorbarSegmentBuilder);

            var xrefReader = new XRefReader();
            var streamFactory = new StreamFactory();
            ISheetSizeShower sheetSizeShower = new SheetSizeShower();

            // The PDF reader also needs an xref reader, a stream factory, the loader's Shower and
            // a sheet-size dialog.
            IColorbarReader pdfColorbarReader = new PdfColorbarReader(xrefReader,
                                                                      pdfColorbarBuilder,
                                                                      streamFactory,
                                                                      m_appLoader.Shower,
                                                                      sheetSizeShower);

            IColorbarReader cblColorbarReader = new CblColorbarReader(factory);
            // The model is told whether the application is Capricorn or Belrero, so colorbar
            // behavior can differ by product mode.
            var model = new ColorBarLibraryModel(factory,
                                                 defaultSettingsDS,
                                                 new ColorbarReader(cblColorbarReader, pdfColorbarReader),
                                                 illumObs, densityStatus, ApplicationOptions.IsCapricorn(),
                                                 ApplicationOptions.IsBelrero(), ats2INIFile);
            var core = new PnlLibrary {Name = "ColorbarEditor"};//need a name for IE help
            var helper = HelpHelper.CreateHelpEvent(model.GetType(), frm,"CBE.htm");
            var colorBarLibraryShower = new ColorBarLibraryShower(frm);

            var colorBarLibraryController = new ColorBarLibraryController(core, model,
                                                                           colorBarLibraryShower,
                                                                           helper,
																		   ats2INIFile,
																		   instrumentOptions);
            // The same controller fills two container slots, so importing and creating colorbars
            // from elsewhere both go through it.
            m_libraryCreatorLauncherContainer.ColorbarImporter = colorBarLibraryController;
            m_libraryCreatorLauncherContainer.ColorbarCreator = colorBarLibraryController;
            return new IntelliTraxEditorItem(core, colorBarLibraryController, helper);
        }

        /// <summary>
        /// Builds the profile target editor from a chain of launchers: a second-step create model
        /// and constructor feed a second-step launcher, which feeds the first create model. That
        /// model and its constructor feed a create launcher held by the editor model. The panel is
        /// created first because the create model also receives it.
        /// </summary>
        private IntelliTraxEditorItem CreateProfileTargetEditor(IWin32Window frm,
																ATS2IniFile ats2INIFile,
																InstrumentOptions instrumentOptions)
        {
            //LibraryUI
				var psProfileTargetCore = new PnlLibrary(){Name = "ProfileTargetEditor"};
				// The second create step uses its own profiling target data source factory
				// instance and a profile target calculator.
				var profileTargetSecondCreateModel = new ProfileTargetSecondCreateModel(
					new ProfilingTargetDataSourceFactory(), new ProfileTargetCalculator(), m_appLoader.Shower);
				var profileTargetSecondCreateConstructor = new ProfileTargetSecondCreateConstructor(m_appLoader.Shower);
            var profileTargetSecondCreateLauncher = new ProfileTargetSecondCreateLauncher(
				profileTargetSecondCreateModel, profileTargetSecondCreateConstructor);
            //Create
                var targetCreateModel = new ProfileTargetCreateModel(psProfileTargetCore, 
					profileTargetSecondCreateLauncher,
					new ProfilingTargetItem(), ApplicationOptions.ApplicationType);
                // The first create step's constructor reads the ATS2 INI file and reports through
                // the loader's Shower.
                var targetCreateConstructor = new ProfileTargetCreateConstructor(ats2INIFile, 
											m_appLoader.Shower);
            //This
                var model = new ProfileTargetEditorModel(new ProfileTargetCreateLauncher(
					targetCreateModel, targetCreateConstructor),new ProfilingTargetDataSourceFactory());
            
            // Help for this editor is PTE.htm, linked by the editor model's type.
            var helper = HelpHelper.CreateHelpEvent(model.GetType(), frm, "PTE.htm");
            
            return new IntelliTraxEditorItem(psProfileTargetCore, 
                                             new ProfileTargetEditorController(psProfileTargetCore,
                                                                                 model,
                                                                                 m_appLoader.Shower,
                                                                                 helper, ats2INIFile,
																				 instrumentOptions),
                                             helper);
        }
        
        /// <summary>
        /// Builds a template target data source using the delta E calculation currently stored in
        /// the default settings, so a change to that setting only affects data sources created
        /// afterwards.
        /// </summary>
        private static ITargetDataSource CreateTemplateTargetDataSource(
			IDefaultSettingsDataSource defaultSettingsDataSource,
            XRite.ColorEnumerations.EIllumObs illumObs,
            XRite.ColorEnumerations.EDensityStatus densityStatus,
            IValidPrintContrast validPrintContrast)
        {
            var factory = new TargetDataSourceFactory();
            var deltaECalculation = defaultSettingsDataSource.DefaultDeltaECalculation;
            return factory.CreateTemplateTargetDataSource(deltaECalculation, illumObs,
                                                          densityStatus, validPrintContrast,
                                                          ApplicationOptions.ApplicationType);
        }

        /// <summary>
        /// Builds the target and tolerance editor. It needs a non-null connection status because
        /// ink creation, the color data factory and the controller all query the instrument
        /// connection. The measurement mode, optics type and paper info launcher may be null in the
        /// handheld branch. The controller is registered as TargetCreator before it is returned.
        /// </summary>
        private IntelliTraxEditorItem CreateTargetEditor(Form frm,
                                                         ColorDataSourceFactory colorFactory,
														 IDefaultSettingsDataSource defaultSettingsDataSource,
														 XRite.ColorEnumerations.EIllumObs illumObs,
														 XRite.ColorEnumerations.EDensityStatus densityStatus,
														 IHandheldConnectionStatus connectionStatus,
														 ITargetSerializer<ATSIICore.Targets.Target> targetSerializer,
														 UIFactory uiFactory,
														 TargetImportLogic targetImportLogic,
														 IValidPrintContrast validPrintContrast,
														 DefaultTargetGenerator defaultTargetGenerator,
														 MeasureCapricornPaperInfoLauncher capricornPaperInfoMonitor,
														 ICapricornMeasurementMode measurementMode,
														 IInstrumentOpticsType opticsType,
														 ATS2IniFile ats2INIFile,
														 InstrumentOptions instrumentOptions)
        {
            // Rejects a missing connection status before anything is built; the exception reaches
            // the constructor's catch block, which shows the critical error and ends startup.
            if (connectionStatus == null)
            {
                throw new ArgumentNullException("connectionStatus");
            }
			// Uses the tolerance-aware panel type instead of the plain library panel the other
			// editors use.
			var targetLibraryCore = new PnlTarTolLibrary{Name = "TargetEditor"};//need a name for IE help
            var targetDataSource = CreateTemplateTargetDataSource(defaultSettingsDataSource,
                                                                 illumObs,
                                                                 densityStatus,
                                                                 validPrintContrast);
            var model = new LibraryModelTarTol(colorFactory, targetDataSource,
												defaultSettingsDataSource,
                                                illumObs, densityStatus, targetSerializer, 
												defaultTargetGenerator,
                                                ApplicationOptions.ApplicationType);

            var helper = HelpHelper.CreateHelpEvent(model.GetType(), frm, "TE.htm");

            // Handheld helper for the dialogs opened by the TarTol shower.
            var handheldHelper =
                new HandheldEventHelper(new HandheldDeviceManagerInstanceGetter(),
                                        new VirtualHandheldHelperFactory());

            var tarTolShower = new TarTolShower(frm,
                                                new DlgTargetInkEditorFactory(),
                                                new DlgTargetPaperEditorFactory(),
                                                   handheldHelper,
												   instrumentOptions,
												   ats2INIFile);

            // A second, separate helper instance is built for the color data factory, so the
            // shower and the factory do not share one.
            var handheldHelper2 = new HandheldEventHelper(new HandheldDeviceManagerInstanceGetter(),
                                   new VirtualHandheldHelperFactory());

            // Wraps the model and the TarTol shower; the same wrapped shower is passed to the ink
            // creator and the controller.
            var shower = new GoodItemNameInformationShower(model, tarTolShower);
            var colorDataFactory = new NameAndColorDataFactoryCreator();
            var capricornColorDataHelper = new CapricornColorDataHelper();
            // The color data factory receives the connection status, the second handheld helper,
            // the Capricorn color data helper and the optics type, so it can source color data
            // from whichever instrument is in use.
            INameAndColorDataFactory dlgTargetEditorFactory = new NameAndColorDataFactory(
				connectionStatus, handheldHelper2, colorDataFactory, capricornColorDataHelper,
					opticsType, ats2INIFile, instrumentOptions);
            var targetColorUtility = new TargetColorUtility();
            // The ink creator is told whether this is a Capricorn application and receives the
            // measurement mode and paper info launcher, which are null in the handheld branch.
            IInkCreator inkCreator = new InkCreator(dlgTargetEditorFactory, shower,
                                                     targetColorUtility, 
                                                     ApplicationOptions.IsCapricorn(),
                                                     connectionStatus, measurementMode, 
                                                     capricornPaperInfoMonitor);

            // Gets both the wrapped shower and the raw TarTol shower, a wait dialog owned by the
            // form, and the Capricorn and density-only flags read at construction time.
            var controller = new LibraryControllerTarTol(targetLibraryCore,
															 model,
															 shower,
															 tarTolShower,
															 helper,
														     new ShowerWaitDialog(frm),
															 connectionStatus,
															 inkCreator,
															 dlgTargetEditorFactory,
															 uiFactory,
															 targetImportLogic,
															 new EditableTargetDeterminer(true),
															 capricornPaperInfoMonitor,
															 measurementMode,
															ApplicationOptions.IsCapricorn(),
															 ApplicationOptions.IsDensityOnly(),
															ats2INIFile,
															 instrumentOptions);

            m_libraryCreatorLauncherContainer.TargetCreator = controller;
            return new IntelliTraxEditorItem(targetLibraryCore, controller, helper);
        }
        
        /// <summary>
        /// Runs the whole application. Steps are ordered: single-instance check, configuration and
        /// INI setup, culture settings, splash screen, loader check, main form, instrument branch,
        /// editor construction, then the message loop. An early return or exception still runs the
        /// finally block, which releases devices.
        /// </summary>
        public IntelliTraxEditorMain(CommandLineParser commandLineParser)
        {
            try
            {
                var applicationType = new ApplicationTypeModel().ApplicationType;
                // Brings an existing instance to the front and exits if another one is running,
                // before any INI file or device is touched.
                UniqueAppEnforcer.BringOtherToFrontAndExitIfNotUnique();
                var auiUtility = new AUIUtility(new BelreroApplicationLevel(), applicationType);
                bool isBelreroApplication = auiUtility.IsBelreroApplication();
                var configurationSettings = ConfigurationSettingsFactory.GetConfigurationSettings(
                    applicationType);
                var iconFactory = new IconFactory();
                // The file location helper decides where INI files are found from the Belrero,
                // Capricorn and density-only flags, so all INI-backed objects below depend on it.
                var fileLocationHelper = new FileLocationHelper(
					isBelreroApplication, 
					ApplicationLoader.IsCapricorn(applicationType),
					configurationSettings.IsDensityOnly());
                var iniFileFactory = new INIFileFactory(fileLocationHelper);
                var ats2INIFile = new ATS2IniFile(iniFileFactory);
                var instrumentOptions = new InstrumentOptions(iniFileFactory);
                var pressToolOptions = new PressToolOptionsFromIniFile(iniFileFactory);
                // Culture settings are loaded from the INI file before any resource strings or
                // forms are created, so later text uses the configured culture.
                ATSIIAppsHelper.LoadCultureSettings(ats2INIFile);

                var psDLGSplash = new DlgSplashScreen { Icon = iconFactory.GetEditorsIcon() };
                // The shared handheld device manager receives instrument options before any
                // handheld code asks it about the device.
                HandheldDeviceManager.GetInstance().SetInstrumentOptions(instrumentOptions);
                // The splash screen is only shown when the command line asks for it; the dialog
                // object is created either way because the loader and progress text use it.
                if (commandLineParser.DisplaySplashScreen())
                {
                    psDLGSplash.ShowSplashScreen(
                        new SplashScreenSettings(auiUtility.IsBelreroApplication(),
                                                 ApplicationLoader.IsCapricorn(applicationType),
                                                 configurationSettings.IsDensityOnly()));
                }

                m_appLoader = new ApplicationLoader(APP_NAME, iniFileFactory, ats2INIFile,
                                                    fileLocationHelper);
                // The loader first reports through the splash dialog; it is switched to the main
                // form later, once that exists.
                m_appLoader.SetForm(psDLGSplash);

                // The loader handles the nag screen, password and application type; a false result
                // ends startup here.
                if (!m_appLoader.Load(GetType(), commandLineParser.DisplayAUINagScreen(),
                                      commandLineParser.GetPassword(),
                                      psDLGSplash,
                                      auiUtility.IsBelreroApplication(),
									  applicationType))
                {
                    // Returning from the constructor skips the message loop, but the finally block
                    // still turns off logging and checks the devices.
                    return;
                }
                // Each CurrentItemLoading assignment updates the progress text on the splash
                // screen with a localized string.
                psDLGSplash.CurrentItemLoading =
                    ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("Handheld");
                ATSIIAppsHelper.UpdateATSIIConst(instrumentOptions);
                psDLGSplash.CurrentItemLoading =
                    ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString(
                        "Editors Library");
                var psMainForm = new FrmEditors();
                // The handheld panel on the main form is visible only when the device manager
                // reports a handheld as enabled.
                InitializeHandheld(psMainForm);
                // If the loader's system configuration message returns false, startup stops before
                // the main form is configured or run.
                if (!m_appLoader.DisplaySystemConfigurationMessage(ApplicationOptions.IsCapricorn()))
                {
                    return;
                }

                psMainForm.TitleText = ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("EDITORS");
                psMainForm.SetAboutBox(ATSIIAppsHelper.CreateAboutBox(GetType(), ApplicationOptions.ApplicationType));
                // From here on the loader reports through the main form instead of the splash
                // screen.
                m_appLoader.SetForm(psMainForm);
                var factory = new ColorDataSourceFactory();
                IDBDefaultSettingsDataSource defaultDefaultSettingsDataSource = 
                    (new DefaultSettingsDataSourceFactory()).CreateDefaultSettingsDataSource();
                // Illuminant/observer and density status come from global constants;
                // UpdateATSIIConst above already applied the instrument options, so these reads
                // follow it.
                var illumObs = ATSIIConstants.ILLUMOBS;
                var density = ATSIIConstants.EDENSITYSTATUS;
                var handheldManager = HandheldDeviceManager.GetInstance();
                // Set explicitly so the readonly field has a value on every path past this point;
                // only the Capricorn branch replaces it.
                m_capricornConnection = null;
                m_libraryCreatorLauncherContainer = new LibraryCreatorLauncherContainer();
                IHandheldConnectionLauncher handheldConnectionLauncher;
                IHandheldConnectionStatus handheldConnectionStatus;
                IEditorsWizardLauncher wizardLauncher;
                // These three stay null unless the Capricorn branch assigns them, and they are
                // still passed to CreateTargetEditor in the handheld branch.
                MeasureCapricornPaperInfoLauncher capricornPaperInfoLauncher = null;
                GenericStationButtonReceiverContainer genericCapricornMeasurementModeContainer = null;
                CapricornConnectionCreator capricornConnectionCreator = null;
                // Chooses the instrument wiring: the Capricorn branch builds its own connection
                // stack, while the other branch relies on the handheld device manager.
                if (ApplicationOptions.IsCapricorn())
                {
                    var threadSafeInstrument = new ThreadSafeInstrument(instrumentOptions);
                    // The connection wrapper sits over a thread-safe instrument and a keep-alive
                    // timer, and is passed below both as the IO channel and as the command target.
                    var capricornIO = new CapricornInstrumentConnectionWrapper(threadSafeInstrument,
                                                                                instrumentOptions,
                                                                                new KeepAliveTimer(new
                                                                                    SynchronizedTimer(1000)));
                    // Two separate ReceiverUserError instances are created, one used as the error
                    // broadcaster and one as the error adder.
                    IErrorBroadcaster errorBroadcaster =
                        new ReceiverUserError();
                    IErrorChecker errorChecker = new SimpleResultErrorChecker();
                    IUserErrorAdder errorAdder = new ReceiverUserError();
                    ICommandEncoderFactory encodingFactory = new CommandEncoderFactory();
                    XRite.Utility.IDateTime dateTime = new TestableDateTime();
                    // Calibration receives the connection wrapper in two argument positions, the
                    // error handlers, a command encoder factory, a clock and the loader.
                    ICalibrate capricornCalibrate = new CapricornCalibrate(capricornIO, capricornIO,
                                                                             errorBroadcaster, errorChecker, errorAdder,
                                                                             encodingFactory, dateTime, m_appLoader);
                    var capricornCommandFactory = new CapricornCommandFactory();
                    var configSettings = ConfigurationSettingsFactory.GetConfigurationSettings(
                        ApplicationOptions.ApplicationType);
                    // The connection creator is used below as the connection status, as the paper
                    // info verifier's inputs and as the optics type given to the target editor.
                    capricornConnectionCreator = new CapricornConnectionCreator(capricornIO,
                                                                                errorBroadcaster,
                                                                                capricornCommandFactory,
                                                                                errorChecker,
                                                                                instrumentOptions,
                                                                                configSettings);

                    handheldConnectionStatus = capricornConnectionCreator;
                    var templateColorDataSource = (new ColorDataSourceFactory()).CreateTemplateColorDataSource(
                        illumObs, density, applicationType);
                    // The wizard model gets template data sources for presses, projects, colors
                    // and colorbars plus the shared launcher container, which the editor factories
                    // fill only later in this constructor.
                    wizardLauncher =
                        new EditorsWizardLauncher(
                            new EditorWizardModel(new ProjectFactory(new PressToolGraphOptions(pressToolOptions)),
                                                  new PressDataSourceFactory().CreateTemplatePressDataSource(),
                                                  new ProjectDataSourceFactory().CreateTemplateProjectDataSource(configSettings,
                                                                                                                 pressToolOptions,
                                                                                                                 ats2INIFile),
                                                  templateColorDataSource,
                                                  new ColorBarDataSourceFactory().CreateTemplateColorBarDataSource(),
                                                  new ProjectEditorHelper(new
                                                                               ColorDataSourceFactory(),
                                                                          applicationType),
                                                  m_libraryCreatorLauncherContainer,
                                                  ats2INIFile),
                            ats2INIFile,
                            isBelreroApplication);

					// Receivers for station button presses: one for spot measurement mode and one
					// for paper measurement, both grouped in the container below.
					IReceiverSpotMeasurementStationButtonPushed receiverCapricornMeasurementModeStationButtonPushed =
						new ReceiverSpotMeasurementStationButtonPushed(configSettings);
					var receiverCapricornPaperMeasurementStationButtonPushed =
						new ReceiverPaperMeasurementStationButtonPushed(configSettings);

                    genericCapricornMeasurementModeContainer =
                        new GenericStationButtonReceiverContainer(receiverCapricornMeasurementModeStationButtonPushed,
                                                                  receiverCapricornPaperMeasurementStationButtonPushed);
                    var capricornPaperInfoContainer = new EditorsCapricornPaperInfoContainer();
                    // Paper measurement combines a shared paper info container, a measurer over
                    // the instrument, a verifier backed by the connection creator, default
                    // reflectances and job color settings, and a localized message for an
                    // unrecognized paper. The numeric arguments are passed through unchanged.
                    var measureCapricornPaperInfoModel = new MeasureCapricornPaperInfoModel(capricornPaperInfoContainer,
                                    new CapricornPaperMeasurer(capricornCommandFactory, capricornIO,
                                                               new SimpleResultErrorChecker()),
                                                                      new MeasureCapricornPaperInfoVerifier(capricornConnectionCreator,
                                                                                                            capricornConnectionCreator),
                                                                      new DefaultPaperRefls(), new DefaultJobColorSettings(),
                                                                      ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString(
                                                                          "Paper measurement does not resemble any known paper types. Verify position of the read head on the paper and try again."),
                                                                      40.0, 1.5);
                    // The calibration monitor gets its own LED controller; the connection
                    // constructor further down creates a separate one through the same helper.
                    var calibrationMonitor = new CalibrationMonitor(capricornCalibrate,
                                                                             capricornConnectionCreator,
                                                                             new ShowerWaitDialog(psMainForm), false, CreateLEDController(capricornIO,
                                                   errorChecker, capricornCommandFactory),
                                                   genericCapricornMeasurementModeContainer,
												   pressToolOptions);

                    // The launcher asks for a paper measurement using the calibration monitor, the
                    // paper measurement model and the paper button receiver, with a localized
                    // explanatory message.
                    capricornPaperInfoLauncher = new MeasureCapricornPaperInfoLauncher(calibrationMonitor,
											measureCapricornPaperInfoModel, receiverCapricornPaperMeasurementStationButtonPushed,
                                                                                       m_appLoader.Shower,
                                                                                       psMainForm,
                                                                                       ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString(
                                                                                           "A paper measurement is required to more accurately calculate other targets. For best results, measure a blank sample of the same paper on which  your targets are printed.  A new paper measurement should be taken when the samples you are measuring are printed on a different paper stock."));
                    // Watches the instrument and the shared paper info container so the paper info
                    // launcher can be triggered.
                    var capricornPaperInfoMonitor = new CapricornPaperInfoMonitor(capricornIO, capricornPaperInfoContainer,
                        genericCapricornMeasurementModeContainer, capricornPaperInfoLauncher);
                    // The connection model receives the connection creator twice and the button
                    // receiver container twice, filling separate interface slots in its
                    // constructor.
                    m_capricornConnection = new SimpleCapricornConnectionModel(capricornConnectionCreator,
                                                                               capricornConnectionCreator,
                                                                               capricornCalibrate,
                                                                               handheldManager,
                                                                               threadSafeInstrument,
                                                                               genericCapricornMeasurementModeContainer,
                                                                               instrumentOptions,
                                                                               handheldConnectionStatus,
																			   genericCapricornMeasurementModeContainer,
																			   capricornPaperInfoLauncher);
                    var calibrationCheckDefaultXPathNavigator = new CalibrationCheckDefaultXPathNavigator();
                    var processor = new XSLTProcessor();
                    var calibrationCheckFileWriter = new CalibrationCheckFileWriter(new CalibrationCheckGenerator());
                    // The calibration check report generator feeds the connection dialog, pairing
                    // XPath navigation, file naming, an XSLT processor, a file writer and an XML
                    // converter.
                    var calibrationCheckReportGenerator =
                        new CalibrationCheckReportGenerator(calibrationCheckDefaultXPathNavigator,
                                                            new CalibrationCheckFileNamer(), processor,
                                                            calibrationCheckFileWriter, new CalibrationCheckXMLConverter(),
                                                            new TestableApplicationOptions());
                    var helpShower = new HelpShower(psMainForm, auiUtility.IsBelreroApplication());
                    // The Capricorn launcher opens a connection dialog over the shared connection
                    // model, the report generator, help and a new LED controller.
                    handheldConnectionLauncher = new CapricornHandheldConnectionLauncher(
                        new IntelliTraxConnectionConstructor(m_capricornConnection,
                                                             m_appLoader.Shower,
                                                             calibrationCheckReportGenerator,
                                                             helpShower, CreateLEDController(capricornIO,
                                                                                             errorChecker, capricornCommandFactory),
                                                             genericCapricornMeasurementModeContainer));
                    // A paper measurement button press on the instrument is routed to the paper
                    // measurement model.
                    receiverCapricornPaperMeasurementStationButtonPushed.AddStationButtonListener(measureCapricornPaperInfoModel.OnMeasurePaperRequestedFromInstrument);
                    // Registers the instrument, form, receivers, calibration monitor and paper
                    // info objects in one call, so station button handling is configured before
                    // the editors are built.
                    HandheldCapricornConfigurer.Configure(capricornIO,
                                            capricornCommandFactory,
                                            psMainForm,
                                            receiverCapricornMeasurementModeStationButtonPushed, m_appLoader.Shower,
                                            false,
                                            calibrationMonitor,
                                            new DefaultDensityStatusContainer(),
                                            capricornPaperInfoContainer,
                                            capricornPaperInfoMonitor,
                                            capricornConnectionCreator);
                    // Density-only Capricorn applications skip connecting at startup.
                    if (!ApplicationOptions.IsDensityOnly())
                    {
                        // The ref argument is required by CreateConnection; its value after the
                        // call is not read.
                        int doesNotMatterVirtual = 0;
                        uint configurablePort = instrumentOptions.GetCapricornPort();
                        string configurableName = instrumentOptions.GetCapricornName();
                        capricornConnectionCreator.CreateConnection(configurableName, configurablePort,
                                                                    ref doesNotMatterVirtual);
                        try
                        {
                            // A failed connection is only logged with the configured name and
                            // port, and startup continues without a connected device.
                            m_capricornConnection.Connect();
                        }
                        catch
                        {
                            ATSIIScanLogger.LogWarning(String.Format("Failed to connect to Capricorn device Name[{0}] Port[{1}]" +
                                " during application launch.", configurableName, configurablePort));
                        }
                    }
                }
                else
                {
                    // In the handheld branch the device manager is both the connection status and
                    // the source for the handheld connection model.
                    handheldConnectionStatus = handheldManager;
                    handheldConnectionLauncher =
                        new HandheldConnectionLauncher(new HandheldConnectionConstructor(
                                     new HandheldConnectionModel(new SerialPortSystemInfoDefaults(), handheldManager,
                                                               instrumentOptions.GetInstrumentName(),
                                                               HandheldDeviceManager.GetInstance(),
                                                               new SerialPortCommunicationHandler()),
                                     handheldManager, m_appLoader.Shower), m_appLoader.Shower);
                    // The handheld branch uses a wizard launcher that receives no launcher
                    // container.
                    wizardLauncher = new EditorsWizardLauncherIntelliTrax();
                }

                // Both serializers share one import preprocessor, so single-target and
                // multi-target imports are preprocessed the same way.
                ITargetImportPreProcessor preProcessor = CreateDefaultTargetImportPreProcessor();
                ITargetSerializer<ATSIICore.Targets.Target> singleTargetSerializer =
                    new TargetSerializer<ATSIICore.Targets.Target>(preProcessor);
                ITargetSerializer<ATSIICore.Targets.Target[]> multipleTargetSerializer =
                    new TargetSerializer<ATSIICore.Targets.Target[]>(preProcessor);
                var uiFactory = new UIFactory();
                var targetImportLogic = new TargetImportLogic(configurationSettings);
                IValidPrintContrast validPrintContrast = new DefaultValidPrintContrast();
                var tarTolCalculator = new TarTolTargetCalculator(1d);
                // Default targets depend on whether the connected handheld reports itself as
                // SpectroEye, read once here.
                var defaultTargetGenerator = new DefaultTargetGenerator(
                    new DefaultTargetFactory(defaultDefaultSettingsDataSource,
                                             validPrintContrast), tarTolCalculator,
                    HandheldDeviceManager.GetInstance().IsHandheldSpectroEye);
                // The editor factories run in argument order: press, target library, target,
                // colorbar, project, profile target. Press, target and colorbar fill the shared
                // container as they run, so all are registered before the main controller and the
                // wizard launcher are used.
                var intelliTraxEditor =
                    new ControllerIntelliTraxEditor(psMainForm,
                                                        CreatePressEditor
                                                            (psMainForm,
                                                             iniFileFactory,
                                                             ats2INIFile,
                                                             instrumentOptions),
                                                        CreateTargetLibraryEditor(psMainForm, factory,
                                                                                 defaultDefaultSettingsDataSource,
                                                                                  illumObs, density,
                                                                                  multipleTargetSerializer,
                                                                                  uiFactory,
                                                                                  targetImportLogic,
                                                                                  validPrintContrast,
                                                                                  defaultTargetGenerator,
                                                                                  ats2INIFile,
                                                                                  instrumentOptions),
                                                        CreateTargetEditor(psMainForm, factory,
                                                                          defaultDefaultSettingsDataSource,
																		  illumObs, density,
                                                                          handheldConnectionStatus,
                                                                          singleTargetSerializer,
                                                                          uiFactory, targetImportLogic,
                                                                          validPrintContrast,
                                                                          defaultTargetGenerator,
                                                                          capricornPaperInfoLauncher,
                                                                          genericCapricornMeasurementModeContainer,
                                                                          capricornConnectionCreator,
                                                                          ats2INIFile,
                                                                          instrumentOptions),
                                                         CreateColorBarEditor(psMainForm,
                                                                         defaultDefaultSettingsDataSource,
                                                                              illumObs, density,
                                                                              ats2INIFile,
                                                                              instrumentOptions),
                                                         CreateProjectEditor(psMainForm, configurationSettings, ats2INIFile, instrumentOptions, pressToolOptions),
                                                         CreateProfileTargetEditor(psMainForm, ats2INIFile,
                                                                                   instrumentOptions),
                                                        handheldConnectionStatus, handheldConnectionLauncher, wizardLauncher,
                                                        new TestableApplicationOptions());

                // The splash screen closes only after every editor is built; Application.Run then
                // blocks until the main form closes.
                psDLGSplash.CloseSplashScreen();
                Application.Run(psMainForm);
            }
            catch (Exception exception)
            {
                // Any exception escaping the steps above is shown in a localized message box
                // together with the exception message, and the constructor then falls through to
                // cleanup.
                Shower.PopupErrorMessageBox(
                    ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("Editor critical error.") +
                    "\r\n" + 
                    ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("The application will now exit.") +
                        "\r\n" + exception.Message, exception);
            }
            finally
            {
                // Each cleanup step is guarded separately so that a failure in logging shutdown
                // does not stop device removal.
                try
                {
                    ATSIIScanLogger.TurnOffLogger();
                }
                catch
                {
                    Console.Out.WriteLine("Exception while turning off ATSIIScanLogger");
                }

                // The handheld device is removed only if the manager reports it as connected.
                if (HandheldDeviceManager.GetInstance().IsDeviceConnected)
                {
                    try
                    {
                        HandheldDeviceManager.GetInstance().RemoveDevice();
                    }
                    catch
                    {
                        Console.Out.WriteLine("Exception while turning Removing device from " +
                                              "HandheldDeviceManager");
                    }
                }
                // The Capricorn connection is closed only when it was created and reports itself
                // connected.
                if (m_capricornConnection != null && m_capricornConnection.Connected)
                {
                    m_capricornConnection.Disconnect();
                }
            }
        }

        /// <summary>
        /// Returns a Capricorn LED controller that drives the instrument through the command
        /// factory when the application is Capricorn, and an IntelliTrax LED controller otherwise.
        /// </summary>
        private static ILEDController CreateLEDController(ICapricornIO capricorn, 
			IErrorChecker errorChecker, ICapricornCommandFactory commandFactory)
        {
            if (ApplicationOptions.IsCapricorn())
            {
                return new CapricornLEDController(capricorn, commandFactory, errorChecker);
            }
            return new IntelliTraxLEDController();
        }

        /// <summary>
        /// Builds the preprocessor used when importing targets. Two scan processors share one body
        /// processor: one looks for the color data fields, the other for the target color field,
        /// and all are combined with XML and stream factories. Public and static, so it needs no
        /// instance.
        /// </summary>
        public static ITargetImportPreProcessor CreateDefaultTargetImportPreProcessor()
        {
            IXmlFactory xmlFactory = new XmlFactory();
            ITargetImportBodyProcessor targetImportBodyProcessor = new TargetImportBodyProcessor();
            IStreamFactory streamFactory = new StreamFactory();

            // The field names are given as they appear in imported data; the searcher matches
            // these names.
            var colorDataFieldSearcher = new FieldSearcher(new string[] {"m_darrD65Refls","m_darrPolarizedRefls"});
            var colorDataScanProcessor = new ColorDataScanProcessor(targetImportBodyProcessor,
                                                                     colorDataFieldSearcher);
            var targetColorFieldSearcher = new FieldSearcher(new string[] { "m_standard" });
            var targetColorScanProcessor = new TargetColorScanProcessor(targetImportBodyProcessor,
                                                                         targetColorFieldSearcher);
            // Scan processors are passed in this order, color data first and target color second.
            var scanProcessors = new IScanProcessor[]{colorDataScanProcessor,
                                                                         targetColorScanProcessor};

            return new TargetImportPreProcessor(xmlFactory, streamFactory, scanProcessors, targetImportBodyProcessor);
        }

        /// <summary>
        /// Sets the handheld panel visibility from whether a handheld is enabled in the shared
        /// device manager.
        /// </summary>
        private static void InitializeHandheld(IIntelliTraxEditorView frm)
        {
            frm.HandheldVisible = Handheld.HandheldDeviceManager.GetInstance().IsHandheldEnabled();
        }

        /// <summary>
        /// Windows Forms needs the main thread in a single-threaded apartment for dialogs and other
        /// COM-based controls.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            var commandLineParser = new CommandLineParser(args);
            // The constructor runs the whole application and returns only after the main form
            // closes or startup ends, so the instance is not kept.
            new IntelliTraxEditorMain(commandLineParser);
        }
    }
}
