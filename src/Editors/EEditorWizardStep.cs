namespace Editors
{
    /// <summary>
    /// The steps of the Project Template Wizard, in their order.
    /// </summary>
    public enum EEditorWizardStep
    {
        ProjectTemplate,
        Press,
        Paper,
        PaperBack,
        SelectInks,
        SelectInksBack,
        Colorbar,
        ColorbarBack,
        Finish
    }

    /// <summary>
    /// Raised when the user selects the ink unit at an index.
    /// </summary>
    public delegate void InkUnitSelected(int inkwellIndex);
}
