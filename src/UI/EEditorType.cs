namespace IntelliTraxEditors.UI
{
    /// <summary>
    /// The editors of the main window, in the order of their panels.
    /// </summary>
    public enum EEditorType
    {
        PRESS_EDITOR = 0,
        TARGET_LIBRARY_EDITOR = 1,
        TARGET_EDITOR = 2,
        COLORBAR_EDITOR = 3,
        PROFILE_TARGET_EDITOR = 4,
        PROJECT_EDITOR = 5
    }

    /// <summary>
    /// Raised when the user selects an editor.
    /// </summary>
    public delegate void EditorSelectedDelegate(EEditorType editorType);
}
