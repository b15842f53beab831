namespace Editors {
    /// <summary>
    ///   Strongly-typed and parameterized string resources, used for formatted text.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class IntelliTraxEditorsStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal IntelliTraxEditorsStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Editors.IntelliTraxEditorsStrings", typeof(IntelliTraxEditorsStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A paper measurement is required to more accurately calculate other targets.  For best results, measure a blank sample of the same paper on which  your targets are printed.  A new paper measurement should be taken when the samples you are measuring are printed on a different paper stock..
        /// </summary>
        internal static string A_paper_measurement_is_required_to_more_accurately_calculate_other_targets__For_best_results__measure_a_blank_sample_of_the_same_paper_on_which__your_targets_are_printed___A_new_paper_measurement_should_be_taken_when_the_samples_you_are_measuring_are_printed_on_a_different_paper_stock_ {
            get {
                return ResourceManager.GetString("A paper measurement is required to more accurately calculate other targets. For be" +
                        "st results, measure a blank sample of the same paper on which  your targets are" +
                        " printed.  A new paper measurement should be taken when the samples you are me" +
                        "asuring are printed on a different paper stock.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application Error.
        /// </summary>
        internal static string Application_Error {
            get {
                return ResourceManager.GetString("Application Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to close this application?.
        /// </summary>
        internal static string Are_you_sure_you_want_to_close_this_application_ {
            get {
                return ResourceManager.GetString("Are you sure you want to close this application?", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least one printing unit must contain an ink..
        /// </summary>
        internal static string At_least_one_printing_unit_must_contain_an_ink_ {
            get {
                return ResourceManager.GetString("At least one printing unit must contain an ink.", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bottom Paper&apos;s Illuminant Observer or Density Status does not match the system settings..
        /// </summary>
        internal static string Bottom_Paper_s_Illuminant_Observer_or_Density_Status_does_not_match_the_system_settings_ {
            get {
                return ResourceManager.GetString("Bottom Paper\'s Illuminant Observer or Density Status does not match the system setti" +
                        "ngs.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click on a printing unit below to determine the ink for that printing unit.  Click on the &apos;Next&apos; button when finished..
        /// </summary>
        internal static string Click_on_a_printing_unit_below_to_determine_the_ink_for_that_printing_unit___Click_on_the__Next__button_when_finished_ {
            get {
                return ResourceManager.GetString("Click on a printing unit below to determine the ink for that printing unit.  Click o" +
                        "n the \'Next\' button when finished.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click on a printing unit to modify the ink for that printing unit.  Modify the selected printing unit by selecting an existing ink or creating a new ink.  Click &apos;Empty&apos; to clear the selected printing unit of any ink..
        /// </summary>
        internal static string Click_on_a_printing_unit_to_modify_the_ink_for_that_printing_unit___Modify_the_selected_printing_unit_by_selecting_an_existing_ink_or_creating_a_new_ink___Click__Empty__to_clear_the_selected_printing_unit_of_any_ink_ {
            get {
                return ResourceManager.GetString("Click on a printing unit to modify the ink for that printing unit.  Modify the selec" +
                        "ted printing unit by selecting an existing ink or creating a new ink.  Click \'" +
                        "Empty\' to clear the selected printing unit of any ink.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm Close.
        /// </summary>
        internal static string Confirm_Close {
            get {
                return ResourceManager.GetString("Confirm Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connecting to handheld instrument.
        /// </summary>
        internal static string Connecting_to_handheld_instrument {
            get {
                return ResourceManager.GetString("Connecting to handheld instrument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create....
        /// </summary>
        internal static string Create___ {
            get {
                return ResourceManager.GetString("Create...", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create or select an ink for printing unit {0}.  Click &apos;Empty&apos; to clear this printing unit of any ink..
        /// </summary>
        internal static string Create_or_select_an_ink_for_printing_unit__0____Click__Empty__to_clear_this_printing_unit_of_any_ink_ {
            get {
                return ResourceManager.GetString("Create or select an ink for printing unit {0}.  Click \'Empty\' to clear this printing " +
                        "unit of any ink.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editor critical error..
        /// </summary>
        internal static string Editor_critical_error_ {
            get {
                return ResourceManager.GetString("Editor critical error.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EDITORS.
        /// </summary>
        internal static string EDITORS {
            get {
                return ResourceManager.GetString("EDITORS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editors Library.
        /// </summary>
        internal static string Editors_Library {
            get {
                return ResourceManager.GetString("Editors Library", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter a name for a new project template or select an existing project template..
        /// </summary>
        internal static string Enter_a_name_for_a_new_project_template_or_select_an_existing_project_template_ {
            get {
                return ResourceManager.GetString("Enter a name for a new project template or select an existing project template.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter Project Template name.
        /// </summary>
        internal static string Enter_Project_Template_name {
            get {
                return ResourceManager.GetString("Enter Project Template name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error saving Project Template.
        /// </summary>
        internal static string Error_saving_Project_Template {
            get {
                return ResourceManager.GetString("Error saving Project Template", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Existing Items.
        /// </summary>
        internal static string Existing_Items {
            get {
                return ResourceManager.GetString("Existing Items", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed loading a selected ink.
        /// </summary>
        internal static string Failed_loading_a_selected_ink {
            get {
                return ResourceManager.GetString("Failed loading a selected ink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Handheld.
        /// </summary>
        internal static string Handheld {
            get {
                return ResourceManager.GetString("Handheld", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Illuminant Observer or Density Status for Color [{0}] in Color Library [{1}] is invalid for system settings..
        /// </summary>
        internal static string Illuminant_Observer_or_Density_Status_for_Color___0___in_Color_Library___1___is_invalid_for_system_settings_ {
            get {
                return ResourceManager.GetString("Illuminant Observer or Density Status for Color [{0}] in Color Library [{1}] is invali" +
                        "d for system settings.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import....
        /// </summary>
        internal static string Import___ {
            get {
                return ResourceManager.GetString("Import...", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ink Target.
        /// </summary>
        internal static string Ink_Target {
            get {
                return ResourceManager.GetString("Ink Target", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Project Template name.
        /// </summary>
        internal static string Invalid_Project_Template_name {
            get {
                return ResourceManager.GetString("Invalid Project Template name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Project Template Name.
        /// </summary>
        internal static string New_Project_Template_Name {
            get {
                return ResourceManager.GetString("New Project Template Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No bottom side ink was selected..
        /// </summary>
        internal static string No_bottom_side_ink_was_selected_ {
            get {
                return ResourceManager.GetString("No bottom side ink was selected.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No bottom side paper was selected.
        /// </summary>
        internal static string No_bottom_side_paper_was_selected {
            get {
                return ResourceManager.GetString("No bottom side paper was selected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No ink was selected..
        /// </summary>
        internal static string No_ink_was_selected_ {
            get {
                return ResourceManager.GetString("No ink was selected.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No paper was selected.
        /// </summary>
        internal static string No_paper_was_selected {
            get {
                return ResourceManager.GetString("No paper was selected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No top side ink was selected..
        /// </summary>
        internal static string No_top_side_ink_was_selected_ {
            get {
                return ResourceManager.GetString("No top side ink was selected.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No top side paper was selected.
        /// </summary>
        internal static string No_top_side_paper_was_selected {
            get {
                return ResourceManager.GetString("No top side paper was selected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paper Library.
        /// </summary>
        internal static string Paper_Library {
            get {
                return ResourceManager.GetString("Paper Library", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paper measurement does not resemble any known paper types.  Verify position of the read head on the paper and try again..
        /// </summary>
        internal static string Paper_measurement_does_not_resemble_any_known_paper_types__Verify_position_of_the_read_head_on_the_paper_and_try_again_ {
            get {
                return ResourceManager.GetString("Paper measurement does not resemble any known paper types. Verify position of the rea" +
                        "d head on the paper and try again.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paper&apos;s Illuminant Observer or Density Status does not match the system settings..
        /// </summary>
        internal static string Paper_s_Illuminant_Observer_or_Density_Status_does_not_match_the_system_settings_ {
            get {
                return ResourceManager.GetString("Paper\'s Illuminant Observer or Density Status does not match the system settings.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paper Target.
        /// </summary>
        internal static string Paper_Target {
            get {
                return ResourceManager.GetString("Paper Target", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Template name already exists..
        /// </summary>
        internal static string Project_Template_name_already_exists_ {
            get {
                return ResourceManager.GetString("Project Template name already exists.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Template Wizard - Bottom Inks.
        /// </summary>
        internal static string Project_Template_Wizard___Bottom_Inks {
            get {
                return ResourceManager.GetString("Project Template Wizard - Bottom Inks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Template Wizard - Color Bar.
        /// </summary>
        internal static string Project_Template_Wizard___Color_Bar {
            get {
                return ResourceManager.GetString("Project Template Wizard - Color Bar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Template Wizard - Finished.
        /// </summary>
        internal static string Project_Template_Wizard___Finished {
            get {
                return ResourceManager.GetString("Project Template Wizard - Finished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Template Wizard - Inks.
        /// </summary>
        internal static string Project_Template_Wizard___Inks {
            get {
                return ResourceManager.GetString("Project Template Wizard - Inks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Template Wizard - Name.
        /// </summary>
        internal static string Project_Template_Wizard___Name {
            get {
                return ResourceManager.GetString("Project Template Wizard - Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Template Wizard - Paper.
        /// </summary>
        internal static string Project_Template_Wizard___Paper {
            get {
                return ResourceManager.GetString("Project Template Wizard - Paper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Template Wizard - Press.
        /// </summary>
        internal static string Project_Template_Wizard___Press {
            get {
                return ResourceManager.GetString("Project Template Wizard - Press", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Template Wizard - Top Inks.
        /// </summary>
        internal static string Project_Template_Wizard___Top_Inks {
            get {
                return ResourceManager.GetString("Project Template Wizard - Top Inks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select, create or import a color bar for the bottom side of this project template..
        /// </summary>
        internal static string Select__create_or_import_a_color_bar_for_the_bottom_side_of_this_project_template_ {
            get {
                return ResourceManager.GetString("Select, create or import a color bar for the bottom side of this project template.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select, create or import a color bar for the top side of this project template..
        /// </summary>
        internal static string Select__create_or_import_a_color_bar_for_the_top_side_of_this_project_template_ {
            get {
                return ResourceManager.GetString("Select, create or import a color bar for the top side of this project template.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select, create or import a color bar for this project template..
        /// </summary>
        internal static string Select__create_or_import_a_color_bar_for_this_project_template_ {
            get {
                return ResourceManager.GetString("Select, create or import a color bar for this project template.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select or create a press for the this project template..
        /// </summary>
        internal static string Select_or_create_a_press_for_the_this_project_template_ {
            get {
                return ResourceManager.GetString("Select or create a press for the this project template.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select or create the paper for the bottom side of this project template..
        /// </summary>
        internal static string Select_or_create_the_paper_for_the_bottom_side_of_this_project_template_ {
            get {
                return ResourceManager.GetString("Select or create the paper for the bottom side of this project template.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select or create the paper for the this project template..
        /// </summary>
        internal static string Select_or_create_the_paper_for_the_this_project_template_ {
            get {
                return ResourceManager.GetString("Select or create the paper for the this project template.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select or create the paper for the top side of this project template..
        /// </summary>
        internal static string Select_or_create_the_paper_for_the_top_side_of_this_project_template_ {
            get {
                return ResourceManager.GetString("Select or create the paper for the top side of this project template.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target Library.
        /// </summary>
        internal static string Target_Library {
            get {
                return ResourceManager.GetString("Target Library", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The application will now exit..
        /// </summary>
        internal static string The_application_will_now_exit_ {
            get {
                return ResourceManager.GetString("The application will now exit.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current Project Template will not be saved.  Are you sure that you want to close the Project Template Wizard?.
        /// </summary>
        internal static string The_current_Project_Template_will_not_be_saved___Are_you_sure_that_you_want_to_close_the_Project_Template_Wizard_ {
            get {
                return ResourceManager.GetString("The current Project Template will not be saved.  Are you sure that you want to close" +
                        " the Project Template Wizard?", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The project template, &apos;{0}&apos;, was successfully completed.  Click &apos;Restart Wizard&apos; to create or edit another project template, or click &apos;Exit&apos; to close the Editors application..
        /// </summary>
        internal static string The_project_template____0____was_successfully_completed___Click__Restart_Wizard__to_create_or_edit_another_project_template__or_click__Exit__to_close_the_Editors_application_ {
            get {
                return ResourceManager.GetString("The project template, \'{0}\', was successfully completed.  Click \'Restart Wizard\' to " +
                        "create or edit another project template, or click \'Exit\' to close the Editors" +
                        " application.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Project Template name [{0}] already exists.  Please enter a different name and try again..
        /// </summary>
        internal static string The_Project_Template_name___0___already_exists___Please_enter_a_different_name_and_try_again_ {
            get {
                return ResourceManager.GetString("The Project Template name [{0}] already exists.  Please enter a different name and tr" +
                        "y again.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Project Template name [{0}] is invalid..
        /// </summary>
        internal static string The_Project_Template_name___0___is_invalid_ {
            get {
                return ResourceManager.GetString("The Project Template name [{0}] is invalid.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There must be an ink in at least one printing unit per press side.
        /// </summary>
        internal static string There_must_be_an_ink_in_at_least_one_printing_unit_per_press_side {
            get {
                return ResourceManager.GetString("There must be an ink in at least one printing unit per press side", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Top Paper&apos;s Illuminant Observer or Density Status does not match the system settings..
        /// </summary>
        internal static string Top_Paper_s_Illuminant_Observer_or_Density_Status_does_not_match_the_system_settings_ {
            get {
                return ResourceManager.GetString("Top Paper\'s Illuminant Observer or Density Status does not match the system settings." +
                        "", resourceCulture);
            }
        }
    }
}
