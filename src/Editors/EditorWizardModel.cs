/*
 * Drives a step-by-step wizard that builds a project template. It keeps one Project being edited,
 * the current wizard step, and a Press cached from the project's press name. Each step's title,
 * instructions and button labels come from localized strings. The step sequence adds back-side
 * paper, ink and colour bar steps only when the selected press is a perfecting type. Setters write
 * the user's choices straight into the project, query methods report whether each step is
 * complete, and creator launchers return the names of new presses, papers, inks or colour bars.
 * SaveProject validates papers and inks through the helper before it stores the project.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Inks;
using ATSIICore.Library;
using ColorBar;
using JobData;
using JobTypeLibrary;
using PressInterface;
using PressLibrary.Data;
using ProfileTargetEditor;
using TarTolEditor;
using XRite.ColorContainer;
using XRite.ColorEnumerations;
using XRite.Utility;

namespace Editors
{
    public class EditorWizardModel : IEditorWizardModel 
    {
        /// <summary>
        /// These data sources supply name lists and load presses, projects, colours and colour
        /// bars; StoreProject in SaveProject is the only write through them.
        /// </summary>
        private readonly ProjectFactory _projectFactory;
        private readonly PressDataSource _pressDataSource;
        private readonly ProjectDataSource _projectDataSource;
        private readonly ColorDataSource _colorDataSource;
        private readonly ColorBarDataSource _colorbarDataSource;

        private readonly ProjectEditorHelper _projectEditorHelper;
        /// <summary>
        /// Opens the create and import sequences for presses, targets and colour bars; each
        /// sequence returns the name of the new item.
        /// </summary>
        private readonly LibraryCreatorLauncherContainer _creatorLauncherContainer;
        /// <summary>
        /// Backs the LaunchWizardOnStartup setting.
        /// </summary>
        private readonly IATS2IniFile _ats2IniFile;

        /// <summary>
        /// The template being edited, which almost every member reads or writes. It becomes null
        /// after ClearExistingProject, and InitWizard, UpdateProjectName or LoadProjectTemplate
        /// give it a value again.
        /// </summary>
        private Project _project = null;
        private EEditorWizardStep _currentWizardStep;
        private Boolean _isExitApplicationOnExit;
        /// <summary>
        /// Cache for LoadSelectedPress, so a press is loaded once per press name. Every place in
        /// this class that changes the press name or replaces the project resets it to null.
        /// </summary>
        private Press _selectedPress;

        public EditorWizardModel(ProjectFactory projectFactory, PressDataSource pressDataSource, ProjectDataSource projectDataSource, ColorDataSource colorDataSource, ColorBarDataSource colorbarDataSource, ProjectEditorHelper projectEditorHelper, LibraryCreatorLauncherContainer creatorLauncherContainer, IATS2IniFile ats2IniFile)
        {
            _projectFactory = projectFactory;
            _pressDataSource = pressDataSource;
            _projectDataSource = projectDataSource;
            _colorDataSource = colorDataSource;
            _colorbarDataSource = colorbarDataSource;

            _projectEditorHelper = projectEditorHelper;
            _creatorLauncherContainer = creatorLauncherContainer;
            _ats2IniFile = ats2IniFile;

            _isExitApplicationOnExit = false;
            _selectedPress = null;

            // Every new model starts with a fresh project at the first step, so the wizard never
            // begins without a project.
            InitWizard();
        }

        /// <summary>
        /// Drops the project and the cached press. Call InitWizard, UpdateProjectName or
        /// LoadProjectTemplate before any member that reads the project, because most of them
        /// dereference it without a null check.
        /// </summary>
        public void ClearExistingProject()
        {
            _project = null;
            _selectedPress = null;
        }

        /// <summary>
        /// Restarts the wizard with a new empty project from the factory and the first step. It
        /// also clears the press cache so the previous press does not carry over into the new
        /// template.
        /// </summary>
        public void InitWizard()
        {
            _project = _projectFactory.CreateProject();
            _currentWizardStep = EEditorWizardStep.ProjectTemplate;
            _selectedPress = null;
        }

        public EEditorWizardStep CurrentStep
        {
            get { return _currentWizardStep; }
        }
        
        /// <summary>
        /// Maps each step to its localized window title. The back-side steps reuse the front
        /// titles, except for inks, where a perfecting press shows separate top and bottom titles.
        /// Steps not listed give an empty string.
        /// </summary>
        public String GetTitleFor(EEditorWizardStep editorWizardStep)
        {
            switch (editorWizardStep)
            {
                case EEditorWizardStep.Colorbar:
                    return GetLocalizedString("Project Template Wizard - Color Bar");
                case EEditorWizardStep.ColorbarBack:
                    return GetLocalizedString("Project Template Wizard - Color Bar");
                case EEditorWizardStep.Finish:
                    return GetLocalizedString("Project Template Wizard - Finished");
                case EEditorWizardStep.Paper:
                    return GetLocalizedString("Project Template Wizard - Paper");
                case EEditorWizardStep.PaperBack:
                    return GetLocalizedString("Project Template Wizard - Paper");
                case EEditorWizardStep.Press:
                    return GetLocalizedString("Project Template Wizard - Press");
                case EEditorWizardStep.ProjectTemplate:
                    return GetLocalizedString("Project Template Wizard - Name");
                case EEditorWizardStep.SelectInks:
                    // The ink title depends on the press, so it changes once a perfecting press is
                    // chosen.
                    return (IsPerfectingPress())? GetLocalizedString("Project Template Wizard - Top Inks") : GetLocalizedString("Project Template Wizard - Inks");
                case EEditorWizardStep.SelectInksBack:
                    return GetLocalizedString("Project Template Wizard - Bottom Inks");
            }

            return "";
        }

        /// <summary>
        /// Returns the localized guidance for a step. Paper and colour bar wording mentions the top
        /// side only when the press is perfecting, and unlisted steps give String.Empty.
        /// </summary>
        public String GetInstructionsFor(EEditorWizardStep editorWizardStep)
        {
            switch (editorWizardStep)
            {
                case EEditorWizardStep.Colorbar:
                    if (IsPerfectingPress())
                        return GetLocalizedString("Select, create or import a color bar for the top side of this project template.");
                    return GetLocalizedString("Select, create or import a color bar for this project template.");

                case EEditorWizardStep.ColorbarBack:
                    return GetLocalizedString("Select, create or import a color bar for the bottom side of this project template.");

                case EEditorWizardStep.Finish:
                    // The Finish text embeds the template name, which is empty when no name has
                    // been set.
                    return String.Format(GetLocalizedString("The project template, '{0}', was successfully completed.  Click 'Restart Wizard' to create or edit another project template, or click 'Exit' to close the Editors application."), GetProjectTemplateName());

                case EEditorWizardStep.Paper:
                    if (IsPerfectingPress())
                        return GetLocalizedString("Select or create the paper for the top side of this project template.");
                    return GetLocalizedString("Select or create the paper for the this project template.");

                case EEditorWizardStep.PaperBack:
                    return GetLocalizedString("Select or create the paper for the bottom side of this project template.");

                case EEditorWizardStep.Press:
                    return GetLocalizedString("Select or create a press for the this project template.");

                case EEditorWizardStep.ProjectTemplate:
                    return GetLocalizedString("Enter a name for a new project template or select an existing project template.");

                case EEditorWizardStep.SelectInks:
                    return GetLocalizedString("Click on a printing unit to modify the ink for that printing unit.  Modify the selected printing unit by selecting an existing ink or creating a new ink.  Click 'Empty' to clear the selected printing unit of any ink.");

                case EEditorWizardStep.SelectInksBack:
                    return GetLocalizedString("Click on a printing unit to modify the ink for that printing unit.  Modify the selected printing unit by selecting an existing ink or creating a new ink.  Click 'Empty' to clear the selected printing unit of any ink.");
            }

            return String.Empty;
        }

        /// <summary>
        /// Label for the step's main action button. Only Press, Paper, PaperBack, Colorbar and
        /// ColorbarBack offer Create..., and every other step gets an empty string.
        /// </summary>
        public String GetActionTextFor(EEditorWizardStep editorWizardStep)
        {
            switch (editorWizardStep)
            {
                case EEditorWizardStep.Colorbar:
                    return GetLocalizedString("Create...");

                case EEditorWizardStep.ColorbarBack:
                    return GetLocalizedString("Create...");

                case EEditorWizardStep.Finish:
                    return String.Empty;

                case EEditorWizardStep.Paper:
                    return GetLocalizedString("Create...");

                case EEditorWizardStep.PaperBack:
                    return GetLocalizedString("Create...");

                case EEditorWizardStep.Press:
                    return GetLocalizedString("Create...");

                case EEditorWizardStep.ProjectTemplate:
                    return String.Empty;

                case EEditorWizardStep.SelectInks:
                    return String.Empty;

                case EEditorWizardStep.SelectInksBack:
                    return String.Empty;

            }

            return String.Empty;
        }

        /// <summary>
        /// Only the two colour bar steps offer a second action, Import...; every other step gets an
        /// empty string.
        /// </summary>
        public String GetSecondaryActionTextFor(EEditorWizardStep editorWizardStep)
        {
            if (editorWizardStep == EEditorWizardStep.Colorbar || editorWizardStep == EEditorWizardStep.ColorbarBack)
            {
                return GetLocalizedString("Import...");
            }

            return String.Empty;
        }

        /// <summary>
        /// A name is valid when it has at least one non-whitespace character: null and "   " give
        /// false, while " A " gives true.
        /// </summary>
        public Boolean IsProjectNameValid(String projectName)
        {
            if (projectName == null) 
                return false;

            String s = projectName.Trim();

            return !string.Empty.Equals(s);
        }

        /// <summary>
        /// Compares the trimmed name with the stored project names, so " Job1 " matches a stored
        /// "Job1". Null or empty gives false without querying the data source.
        /// </summary>
        public Boolean DoesProjectNameAlreadyExist(String projectName)
        {
            if (string.IsNullOrEmpty(projectName))
                return false;

            return _projectDataSource.ListProjectNames().Contains(projectName.Trim());
        }

        /// <summary>
        /// Writes one printing unit's ink on the chosen side. The library and ink name arrays are
        /// kept in step: if either the name or the library is null or empty, both entries are
        /// cleared, so a half-filled pair is never stored. inkwellIndex must be inside the
        /// project's arrays.
        /// </summary>
        public void SetProjectInk(int inkwellIndex, Boolean isFront, String name, String library)
        {
            if (isFront)
            {
                if (String.IsNullOrEmpty(name) || String.IsNullOrEmpty(library))
                {
                    _project.ArrStrFrontColorLibraryNames[inkwellIndex] = null;
                    _project.ArrStrFrontInkColorNames[inkwellIndex] = null;
                }
                else
                {
                    _project.ArrStrFrontColorLibraryNames[inkwellIndex] = library;
                    _project.ArrStrFrontInkColorNames[inkwellIndex] = name;
                }
            }
            else
            {
                if (String.IsNullOrEmpty(name) || String.IsNullOrEmpty(library))
                {
                    _project.ArrStrBackColorLibraryNames[inkwellIndex] = null;
                    _project.ArrStrBackInkColorNames[inkwellIndex] = null;
                }
                else
                {
                    _project.ArrStrBackColorLibraryNames[inkwellIndex] = library;
                    _project.ArrStrBackInkColorNames[inkwellIndex] = name;
                }
            }
        }

        /// <summary>
        /// Front-side ink of the given unit, or null when that unit is empty; both public ink
        /// getters share the private GetProjectInk.
        /// </summary>
        public TargetNameAndLibraryPair GetProjectInk(int inkIndex)
        {
            return GetProjectInk(inkIndex, true);
        }

        public TargetNameAndLibraryPair GetProjectInkBack(int inkIndex)
        {
            return GetProjectInk(inkIndex, false);
        }

        /// <summary>
        /// Returns true as soon as any front unit has an ink name, so one filled unit is enough. An
        /// array whose entries are all null or empty gives false.
        /// </summary>
        public Boolean AreEnoughInkUnitsFilled()
        {
            foreach (String colorName in _project.ArrStrFrontInkColorNames)
            {
                if (!String.IsNullOrEmpty(colorName))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Same check on the back-side name array; AreInksSelected requires it only for a
        /// perfecting press.
        /// </summary>
        public Boolean AreEnoughInkUnitsFilledBack()
        {
            foreach (String colorName in _project.ArrStrBackInkColorNames)
            {
                if (!String.IsNullOrEmpty(colorName))
                    return true;
            }
            
            return false;
        }

        /// <summary>
        /// Number of front units of the selected press, or 0 when no press name is set or the press
        /// load gives null.
        /// </summary>
        public Int32 NumberOfFrontInkwells
        {
            get
            {
                Press p = LoadSelectedPress();

                return p == null? 0: InkUnitHelper.GetNumberOfFrontInkUnits(p);
            }
        }

        /// <summary>
        /// Back-side counterpart, which is also 0 without a loadable press.
        /// </summary>
        public Int32 NumberOfBackInkwells
        {
            get
            {
                Press p = LoadSelectedPress();

                return p == null ? 0 : InkUnitHelper.GetNumberOfBackInkUnits(p);
            }
        }

        /// <summary>
        /// Reads and writes go straight through the ini file on every access, so the value persists
        /// without a separate save.
        /// </summary>
        public Boolean LaunchWizardOnStartup
        {
            get { return _ats2IniFile.IsLaunchEditorsTutorialOnStartup(); }
            set { _ats2IniFile.SetLaunchEditorsTutorialOnStartup(value); }
        }

        /// <summary>
        /// Stores the trimmed name, first creating a project when ClearExistingProject has left
        /// none. projectName must not be null, because Trim is called on it.
        /// </summary>
        public void UpdateProjectName(String projectName)
        {
            //Create a new project if there isn't one
            if (_project == null)
                _project = _projectFactory.CreateProject();

            _project.StrName = projectName.Trim();
        }

        /// <summary>
        /// Moves forward one step in this order: ProjectTemplate, Press, Paper, PaperBack,
        /// SelectInks, SelectInksBack, Colorbar, ColorbarBack, Finish. The three back steps are
        /// visited only for a perfecting press. Finish has no case, so the step stays at Finish.
        /// </summary>
        public void IncrementWizardStep()
        {
            switch (CurrentStep)
            {
                case EEditorWizardStep.ProjectTemplate:
                    _currentWizardStep = EEditorWizardStep.Press;
                    break;

                case EEditorWizardStep.Press:
                    _currentWizardStep = EEditorWizardStep.Paper;
                    break;

                case EEditorWizardStep.Paper:
                    // The press is checked at the moment of the move, so choosing a different
                    // press changes which back steps are visited on the next pass.
                    if (IsPerfectingPress())
                        _currentWizardStep = EEditorWizardStep.PaperBack;
                    else
                        _currentWizardStep = EEditorWizardStep.SelectInks;
                    break;

                case EEditorWizardStep.PaperBack:
                    _currentWizardStep = EEditorWizardStep.SelectInks;
                    break;

                case EEditorWizardStep.SelectInks:
                    if (IsPerfectingPress())
                        _currentWizardStep = EEditorWizardStep.SelectInksBack;
                    else
                        _currentWizardStep = EEditorWizardStep.Colorbar;
                    break;

                case EEditorWizardStep.SelectInksBack:
                    _currentWizardStep = EEditorWizardStep.Colorbar;
                    break;

                case EEditorWizardStep.Colorbar:
                    if (IsPerfectingPress())
                        _currentWizardStep = EEditorWizardStep.ColorbarBack;
                    else
                        _currentWizardStep = EEditorWizardStep.Finish;
                    break;

                case EEditorWizardStep.ColorbarBack:
                    _currentWizardStep = EEditorWizardStep.Finish;
                    break;
            }
        }

        /// <summary>
        /// Exact reverse of IncrementWizardStep, with the same perfecting-press branches; at
        /// ProjectTemplate nothing changes. Example: on a perfecting press Colorbar goes back to
        /// SelectInksBack, while on any other press it goes back to SelectInks.
        /// </summary>
        public void DecrementWizardStep()
        {
            switch (CurrentStep)
            {
                case EEditorWizardStep.Finish:
                    if (IsPerfectingPress())
                        _currentWizardStep = EEditorWizardStep.ColorbarBack;
                    else
                        _currentWizardStep = EEditorWizardStep.Colorbar;
                    break;

                case EEditorWizardStep.ColorbarBack:
                    _currentWizardStep = EEditorWizardStep.Colorbar;
                    break;

                case EEditorWizardStep.Colorbar:
                    if (IsPerfectingPress())
                        _currentWizardStep = EEditorWizardStep.SelectInksBack;
                    else
                        _currentWizardStep = EEditorWizardStep.SelectInks;
                    break;

                case EEditorWizardStep.SelectInksBack:
                    _currentWizardStep = EEditorWizardStep.SelectInks;
                    break;

                case EEditorWizardStep.SelectInks:
                    if (IsPerfectingPress())
                        _currentWizardStep = EEditorWizardStep.PaperBack;
                    else
                        _currentWizardStep = EEditorWizardStep.Paper;
                    break;

                case EEditorWizardStep.PaperBack:
                    _currentWizardStep = EEditorWizardStep.Paper;
                    break;

                case EEditorWizardStep.Paper:
                    _currentWizardStep = EEditorWizardStep.Press;
                    break;

                case EEditorWizardStep.Press:
                    _currentWizardStep = EEditorWizardStep.ProjectTemplate;
                    break;
            }
        }

        /// <summary>
        /// Setting the press name drops the cached Press first, so the next LoadSelectedPress reads
        /// the newly named press instead of the old one.
        /// </summary>
        public String ProjectPressName
        {
            get { return _project.StrPress; }
            set 
            {
                _selectedPress = null;
                _project.StrPress = value;
            }
        }

        /// <summary>
        /// Returns true for ePressPerfector, ePressSuper and ePressRevPerfector. No press name, a
        /// press load that gives null, or any other type gives false, and in those cases the
        /// back-side steps and checks are skipped.
        /// </summary>
        public Boolean IsPerfectingPress()
        {
            if (string.IsNullOrEmpty(_project.StrPress)) return false;

            Press press = LoadSelectedPress();
            if (press != null)
            {
                switch (press.GetPressType())
                {
                    case EPressType.ePressPerfector:
                    case EPressType.ePressSuper:
                    case EPressType.ePressRevPerfector:
                        return true;

                    default:
                        return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Front paper as a name and library pair, or null unless both the colour name and the
        /// library name are set.
        /// </summary>
        public TargetNameAndLibraryPair ProjectPaper
        {
            get
            {
                if (string.IsNullOrEmpty(_project.StrPaperReflColName) || string.IsNullOrEmpty(_project.StrPaperReflLibName))
                    return null;

                return new TargetNameAndLibraryPair(_project.StrPaperReflColName, _project.StrPaperReflLibName);
            }
        }

        /// <summary>
        /// Stores both values as given, including null or empty; in that case ProjectPaper reports
        /// no paper.
        /// </summary>
        public void SetProjectPaper(String name, String libraryName)
        {
            _project.StrPaperReflColName = name;
            _project.StrPaperReflLibName = libraryName;
        }

        public TargetNameAndLibraryPair ProjectPaperBack
        {
            get
            {
                if (string.IsNullOrEmpty(_project.StrBackPaperReflColName) || string.IsNullOrEmpty(_project.StrBackPaperReflLibName))
                    return null;

                return new TargetNameAndLibraryPair(_project.StrBackPaperReflColName, _project.StrBackPaperReflLibName);
            }
        }

        public void SetProjectPaperBack(String name, String libraryName)
        {
            _project.StrBackPaperReflColName = name;
            _project.StrBackPaperReflLibName = libraryName;
        }

        /// <summary>
        /// The wizard's front colour bar is kept in the project's front-bottom colour bar field,
        /// and the back one in the back-bottom field.
        /// </summary>
        public String ProjectColorbar
        {
            get { return _project.StrColorBarFrontBottom; }
            set { _project.StrColorBarFrontBottom = value; }
        }

        public String ProjectColorbarBack
        {
            get { return _project.StrColorBarBackBottom; }
            set { _project.StrColorBarBackBottom = value; }
        }

        //EditorSelectionModel stuff
        public List<String> GetProjectTemplateList()
        {
            // Copies the stored project names into a new list and sorts it with the default string
            // comparer, so callers get an ordered list they can change freely.
            List<String> l = new List<String>();

            foreach (String s in _projectDataSource.ListProjectNames())
                l.Add(s);

            l.Sort();
            
            return l;
        }
        
        public List<String> GetPressList()
        {
            // Same copy-and-sort pattern, applied to press names.
            List<String> l = new List<String>();

            foreach (String s in _pressDataSource.ListPressNames())
                l.Add(s);

            l.Sort();

            return l;
        }

        public List<String> GetTargetLibraryList()
        {
            // Library names in sorted order. CreatePaper and CreateInk index into this same sorted
            // list, so any index a caller passes must follow this order.
            List<String> l = new List<String>();

            foreach (String s in _colorDataSource.ListColorGroupNames())
                l.Add(s);

            l.Sort();

            return l;
        }

        /// <summary>
        /// Loads every paper-type target colour of a library in name order. A null or empty library
        /// name returns an empty list without touching the data source.
        /// </summary>
        public List<IColorContainer> GetAvailablePapersForLibrary(String libraryName)
        {
            List<IColorContainer> l = new List<IColorContainer>();

            if (!String.IsNullOrEmpty(libraryName))
            {
                System.Collections.ArrayList arrTargetColorNames = _colorDataSource.ListTargetColorNames(libraryName, EPatchType.PATCH_TYPE_PAPER);
                arrTargetColorNames.Sort();

                foreach (String colorName in arrTargetColorNames)
                {
                    l.Add(_colorDataSource.LoadTargetColor(colorName, libraryName));
                }
            }

            return l;
        }

        /// <summary>
        /// Loads every solid-ink target colour of the library in name order, passing the library
        /// name to the data source as given.
        /// </summary>
        public List<IColorContainer> GetTargetInksForLibrary(String library)
        {
            List<IColorContainer> l = new List<IColorContainer>();

            System.Collections.ArrayList arrTargetInksNames = _colorDataSource.ListTargetColorNames(library, EPatchType.PATCH_TYPE_SOLID_INK);
            arrTargetInksNames.Sort();

            foreach (String inkName in arrTargetInksNames)
            {
                l.Add(_colorDataSource.LoadTargetColor(inkName, library));
            }

            return l;
        }

        /// <summary>
        /// Sorted copy of the colour bar names.
        /// </summary>
        public List<String> GetColorbarList()
        {
            List<String> l = new List<String>();

            foreach (String s in _colorbarDataSource.ListColorBarNames())
                l.Add(s);

            l.Sort();

            return l;
        }

        /// <summary>
        /// The model only stores this flag; what it means is decided by the code that reads it.
        /// </summary>
        public Boolean ExitApplicationOnExit
        {
            get { return _isExitApplicationOnExit; }
            set { _isExitApplicationOnExit = value; }
        }

        /// <summary>
        /// Returns a 1-based number for a unit on one side of the selected press, or 0 when
        /// inkwellIndex is beyond that side's unit count. A press must be selected, because the
        /// result of LoadSelectedPress is used without a null check. For ePressPerfector the back
        /// side is numbered first: with 4 back and 4 front units, back index 0 gives 1 and front
        /// index 0 gives 0 + 4 + 1 = 5.
        /// </summary>
        public Int32 GetInkUnitDescription(Int32 inkwellIndex, Boolean isFront)
        {
            Press p = LoadSelectedPress();

            switch (p.GetPressType())
            {
                case EPressType.ePressPerfector:
                {
                    // Both perfector types are cast to PressPerfected so the helper can count the
                    // units on each side.
                    PressPerfected perfected = (PressPerfected)p;
                    
                    if (isFront)
                    {
                        Int32 topInkUnitCount = InkUnitHelper.GetNumberOfFrontInkUnits(perfected);

                        return inkwellIndex < topInkUnitCount ? inkwellIndex + InkUnitHelper.GetNumberOfBackInkUnits(perfected) + 1 : 0;
                    }
                    else
                    {
                        Int32 bottomInkUnitCount = InkUnitHelper.GetNumberOfBackInkUnits(perfected);

                        return inkwellIndex < bottomInkUnitCount ? inkwellIndex + 1 : 0;
                    }
                }

                // ePressRevPerfector numbers the front side first: with 4 front units, front index
                // 0 gives 1 and back index 0 gives 0 + 4 + 1 = 5.
                case EPressType.ePressRevPerfector:
                {
                    PressPerfected perfected = (PressPerfected)p;

                    if (isFront)
                    {
                        Int32 topInkUnitCount = InkUnitHelper.GetNumberOfFrontInkUnits(perfected);

                        return inkwellIndex < topInkUnitCount ? inkwellIndex + 1 : 0;
                    }
                    else
                    {
                        Int32 bottomInkUnitCount = InkUnitHelper.GetNumberOfBackInkUnits(perfected);

                        return inkwellIndex < bottomInkUnitCount ? inkwellIndex + InkUnitHelper.GetNumberOfFrontInkUnits(perfected) + 1 : 0;
                    }
                }

                // ePressSuper numbers each side from 1 on its own, so front index 2 and back index
                // 2 both give 3.
                case EPressType.ePressSuper:
                {
                    if (isFront)
                    {
                        Int32 topInkUnitCount = InkUnitHelper.GetNumberOfFrontInkUnits(p);

                        return inkwellIndex < topInkUnitCount ? inkwellIndex + 1 : 0;
                    }
                    else
                    {
                        Int32 bottomInkUnitCount = InkUnitHelper.GetNumberOfBackInkUnits(p);

                        return inkwellIndex < bottomInkUnitCount ? inkwellIndex + 1 : 0;
                    }
                }

                // Any other press type has only front units, so back requests give 0. On a 4-unit
                // press, front index 3 gives 4 and index 4 gives 0.
                default:
                {
                    if (!isFront)
                        return 0;

                    return inkwellIndex < p.GetInkUnits() ? inkwellIndex + 1 : 0;
                }
            }
        }

        /// <summary>
        /// Looks up the display colour of one unit's ink on the chosen side; inkwellIndex must be
        /// inside the project's arrays.
        /// </summary>
        public Color GetInkColor(Int32 inkwellIndex, Boolean isFront)
        {
            if (isFront)
                return GetInkColor(_project.ArrStrFrontInkColorNames[inkwellIndex], _project.ArrStrFrontColorLibraryNames[inkwellIndex]);
            else
                return GetInkColor(_project.ArrStrBackInkColorNames[inkwellIndex], _project.ArrStrBackColorLibraryNames[inkwellIndex]);
        }

        /// <summary>
        /// Color.Empty stands for no ink. It is returned when the name or library is missing, or
        /// when the ink load gives null.
        /// </summary>
        private Color GetInkColor(String colorName, String colorLibrary)
        {
            if (string.IsNullOrEmpty(colorName) || string.IsNullOrEmpty(colorLibrary))
                return Color.Empty;

            Ink inkColor = _colorDataSource.LoadInk(colorLibrary, colorName);

            if (inkColor != null)
                return inkColor.GetColor();

            return Color.Empty;
        }

        /// <summary>
        /// Never returns null: a missing project or an empty name gives an empty string, so the
        /// Finish instructions can format the result directly.
        /// </summary>
        public String GetProjectTemplateName()
        {
            if (_project == null || string.IsNullOrEmpty(_project.StrName))
                return string.Empty;

            return _project.StrName;
        }

        /// <summary>
        /// These completion checks tolerate a null project and return false in that case.
        /// </summary>
        public Boolean IsProjectTemplateNameAvailable()
        {
            return _project != null && !string.IsNullOrEmpty(_project.StrName);
        }

        public Boolean IsPressSelected()
        {
            return _project != null && !string.IsNullOrEmpty(_project.StrPress);
        }

        public Boolean IsPaperSelected(Boolean isFront)
        {
            if (isFront)
                return _project != null && !string.IsNullOrEmpty(_project.StrPaperReflColName) && !string.IsNullOrEmpty(_project.StrPaperReflLibName);
            else
                return _project != null && !string.IsNullOrEmpty(_project.StrBackPaperReflColName) && !string.IsNullOrEmpty(_project.StrBackPaperReflLibName);
        }

        /// <summary>
        /// The front side needs at least one ink, and a perfecting press also needs at least one
        /// back ink. Example: a perfector with front inks but an empty back side gives false.
        /// </summary>
        public Boolean AreInksSelected()
        {
            if (AreEnoughInkUnitsFilled())
            {
                if (IsPerfectingPress() && !AreEnoughInkUnitsFilledBack())
                    return false;

                return true;
            }

            return false;
        }

        public Boolean IsColorbarSelected(Boolean isFront)
        {
            if (isFront)
                return _project != null && !String.IsNullOrEmpty(_project.StrColorBarFrontBottom);
            else
                return _project != null && !String.IsNullOrEmpty(_project.StrColorBarBackBottom);
        }

        /// <summary>
        /// Front paper is always required; back paper is required only for a perfecting press.
        /// </summary>
        public Boolean IsPaperSelectionComplete()
        {
            if (!IsPaperSelected(true))
                return false;

            if (IsPerfectingPress())
            {
                if (!IsPaperSelected(false))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Same rule for colour bars: the front is always required, and the back only for a
        /// perfecting press.
        /// </summary>
        public Boolean IsColorbarSelectionComplete()
        {
            if (!IsColorbarSelected(true))
                return false;

            if (IsPerfectingPress())
            {
                if (!IsColorbarSelected(false))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Validates, then stores. The perfecting check is taken once and reused so all validations
        /// agree. Front paper and front inks are checked first, and back paper and back inks only
        /// for a perfecting press. An exception from any check stops the save before StoreProject
        /// runs.
        /// </summary>
        public void SaveProject()
        {
            Boolean isPerfectedPress = IsPerfectingPress();

            ValidateFrontPaperValues(isPerfectedPress);
            ValidateFrontInkwells(isPerfectedPress);

            if (isPerfectedPress)
            {
                ValidateBackPaperValues();
                ValidateBackInkwells();
            }

            _projectDataSource.StoreProject(_project);
        }

        /// <summary>
        /// Replaces the edited project with the stored one and clears the press cache, because the
        /// loaded template may name a different press.
        /// </summary>
        public void LoadProjectTemplate(String projectTemplateName)
        {
            _project = _projectDataSource.LoadProject(projectTemplateName);
            _selectedPress = null;
        }

        /// <summary>
        /// Returns whatever name the press creator gives. The model does not select that press; the
        /// caller sets ProjectPressName to use it.
        /// </summary>
        public String CreatePress(IWin32Window owner)
        {
            return _creatorLauncherContainer.PressCreator.LaunchCreateSequence(owner);
        }

        /// <summary>
        /// Runs the paper creator for the library at selectedPaperLibraryIndex and pairs the new
        /// name with that library, taken from the sorted GetTargetLibraryList. It returns null when
        /// the creator gives no name. Example: libraries "B" and "A" sort to "A", "B", so index 1
        /// pairs with "B".
        /// </summary>
        public TargetNameAndLibraryPair CreatePaper(IWin32Window owner, Int32 selectedPaperLibraryIndex)
        {
            String name = _creatorLauncherContainer.TargetCreator.LaunchPaperCreateSequence(owner, selectedPaperLibraryIndex);

            if (String.IsNullOrEmpty(name))
                return null;

            return new TargetNameAndLibraryPair(name, GetTargetLibraryList()[selectedPaperLibraryIndex]);
        }

        /// <summary>
        /// Same as CreatePaper, but for a solid ink; the index must follow the same sorted library
        /// order.
        /// </summary>
        public TargetNameAndLibraryPair CreateInk(IWin32Window owner, Int32 selectedTargetLibraryIndex)
        {
            String name = _creatorLauncherContainer.TargetCreator.LaunchSolidInkCreateSequence(owner, selectedTargetLibraryIndex);

            if (String.IsNullOrEmpty(name))
                return null;

            return new TargetNameAndLibraryPair(name, GetTargetLibraryList()[selectedTargetLibraryIndex]);
        }

        public String ImportColorbar(IWin32Window owner)
        {
            // An empty name from the importer becomes null, so callers need to test only for null.
            String name = _creatorLauncherContainer.ColorbarImporter.LaunchImportColorbarSequence(owner);

            if (string.IsNullOrEmpty(name))
                return null;

            return name;
        }

        public String CreateColorbar(IWin32Window owner)
        {
            // Same empty-to-null rule, applied to a newly created colour bar.
            String name = _creatorLauncherContainer.ColorbarCreator.LaunchCreateSequence(owner);

            if (string.IsNullOrEmpty(name))
                return null;

            return name;
        }

        //private methods
        private TargetNameAndLibraryPair GetProjectInk(Int32 colorIndex, Boolean isFront)
        {
            // Shared by GetProjectInk and GetProjectInkBack. It reads the unit's name and library
            // from that side's arrays and returns null unless both are set, matching the clearing
            // rule in SetProjectInk.
            String name, library;

            if (isFront)
            {
                name = _project.ArrStrFrontInkColorNames[colorIndex];
                library = _project.ArrStrFrontColorLibraryNames[colorIndex];
            }
            else
            {
                name = _project.ArrStrBackInkColorNames[colorIndex];
                library = _project.ArrStrBackColorLibraryNames[colorIndex];
            }

            if (String.IsNullOrEmpty(name) || String.IsNullOrEmpty(library))
                return null;

            return new TargetNameAndLibraryPair(name, library);
        }
        
        private static String GetLocalizedString(String localizeKey)
        {
            // The English text doubles as the resource key, and the translated string comes from
            // the application's resource bundle.
            return IntelliTraxEditors.Resources.ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString(localizeKey);
        }

        /// <summary>
        /// Loads the press named in the project once and keeps it in _selectedPress until the press
        /// name or the project changes. An empty press name returns null and leaves the cache
        /// untouched. A load that gives null is not cached, so the next call tries again.
        /// </summary>
        private Press LoadSelectedPress()
        {
            if (string.IsNullOrEmpty(_project.StrPress))
                return null;

            if (_selectedPress == null)
                _selectedPress = _pressDataSource.LoadPress(_project.StrPress);
            
            return _selectedPress;
        }

        /// <summary>
        /// Runs the helper's front ink validation. An ExceptionInvalidIllumObsOrDensityStatus is
        /// tolerated when the helper's
        /// TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings call returns true.
        /// Otherwise it becomes an ApplicationException naming the colour and library. Any other
        /// failure becomes a generic ink-loading error.
        /// </summary>
        private void ValidateFrontInkwells(Boolean isPerfectedPress)
        {
            String localizedError;

            try
            {
                _projectEditorHelper.ValidateFrontInks(_project);
            }
            catch (Exception e)
            {
                if (e is ExceptionInvalidIllumObsOrDensityStatus)
                {
                    if (!_projectEditorHelper.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(isPerfectedPress, _project))
                    {
                        throw new ApplicationException(String.Format(GetLocalizedString("Illuminant Observer or Density Status for Color [{0}] in Color Library [{1}] is invalid for system settings."),
                                ((e as ExceptionInvalidIllumObsOrDensityStatus).ColorName),
                                ((e as ExceptionInvalidIllumObsOrDensityStatus).ColorGroup)));
                    }
                }
                else
                {
                    localizedError = GetLocalizedString("Failed loading a selected ink");

                    throw new ApplicationException(localizedError);
                }
            }
        }

        /// <summary>
        /// Back-side version of ValidateFrontInkwells. It passes true to the helper because it runs
        /// only for a perfecting press.
        /// </summary>
        private void ValidateBackInkwells()
        {
            try
            {
                _projectEditorHelper.ValidateBackInks(_project);
            }
            catch (Exception e)
            {
                if (e is ExceptionInvalidIllumObsOrDensityStatus)
                {
                    if (!_projectEditorHelper.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(true, _project))
                    {
                        throw new ApplicationException(
                            String.Format(
                                GetLocalizedString(
                                    "Illuminant Observer or Density Status for Color [{0}] in Color Library [{1}] is invalid for system settings."),
                                ((e as ExceptionInvalidIllumObsOrDensityStatus).ColorName),
                                ((e as ExceptionInvalidIllumObsOrDensityStatus).ColorGroup)));
                    }
                }
                else
                {
                    throw new ApplicationException(GetLocalizedString("Failed loading a selected ink"));
                }
            }
        }

        /// <summary>
        /// Same pattern for the front paper, but both error paths keep the original exception as
        /// the inner exception. The wording says top paper when the press is perfecting. Any
        /// failure other than the illuminant observer or density status case is reported as no
        /// paper selected.
        /// </summary>
        private void ValidateFrontPaperValues(Boolean isPerfectedPress)
        {
            String message;

            try
            {
                _projectEditorHelper.ValidateFrontSheetPaperTargetColor(_project);
            }
            catch (Exception e)
            {
                if (e is ExceptionInvalidIllumObsOrDensityStatus)
                {
                    if (!_projectEditorHelper.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(isPerfectedPress, _project))
                    {
                        if (isPerfectedPress)
                            message = GetLocalizedString("Top Paper's Illuminant Observer or Density Status does not match the system settings.");
                        else
                            message = GetLocalizedString("Paper's Illuminant Observer or Density Status does not match the system settings.");
                        
                        throw new ApplicationException(message, e);
                    }
                }
                else
                {
                    if (isPerfectedPress)
                        message = GetLocalizedString("No top side paper was selected");
                    else
                        message = GetLocalizedString("No paper was selected");

                    throw new ApplicationException(message, e);
                }
            }
        }

        /// <summary>
        /// Back paper version, run only for a perfecting press, so it passes true and always uses
        /// bottom-side wording.
        /// </summary>
        private void ValidateBackPaperValues()
        {
            try
            {
                _projectEditorHelper.ValidateBackSheetPaperTargetColor(_project);
            }
            catch (Exception e)
            {
                if (e is ExceptionInvalidIllumObsOrDensityStatus)
                {
                    if (!_projectEditorHelper.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(true, _project))
                    {
                        throw new ApplicationException(GetLocalizedString("Bottom Paper's Illuminant Observer or Density Status does not match the system settings."), e);
                    }
                }
                else
                {
                    throw new ApplicationException(GetLocalizedString("No bottom side paper was selected"), e);
                }
            }
        }
    }
}
