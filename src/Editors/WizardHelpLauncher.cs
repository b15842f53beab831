/*
 * Shows the help page for a wizard step by building a help event from HelpHelper, using the
 * ProjectEditorHelper type, the parent window and a file name chosen per step. The Back variants
 * of a step share the page of their front step.
 */
using System.Windows.Forms;
using ATSIICore.Help;
using JobTypeLibrary;

namespace Editors
{
    public class WizardHelpLauncher
    {
        /// <summary>
        /// This method is virtual, so a subclass can replace how help is shown.
        /// </summary>
        public virtual void LaunchHelp(EEditorWizardStep step, IWin32Window parent)
        {
            HelpEvent help = HelpHelper.CreateHelpEvent(typeof(ProjectEditorHelper), parent, GetHelpFileName(step));
            help.DisplayHelpDialog();
        }

        private static string GetHelpFileName(EEditorWizardStep step)
        {
            switch (step)
            {
                case EEditorWizardStep.ProjectTemplate:
                    return "JTE_Wizard_01.htm";
                case EEditorWizardStep.Press:
                    return "JTE_Wizard_02.htm";
                case EEditorWizardStep.Paper:
                case EEditorWizardStep.PaperBack:
                    return "JTE_Wizard_03.htm";
                case EEditorWizardStep.SelectInks:
                case EEditorWizardStep.SelectInksBack:
                    return "JTE_Wizard_04.htm";
                case EEditorWizardStep.Colorbar:
                case EEditorWizardStep.ColorbarBack:
                    return "JTE_Wizard_05.htm";
                case EEditorWizardStep.Finish:
                    return "JTE_Wizard_06.htm";
                // Any step not listed above falls back to the project template page.
                default:
                    return "JTE_Wizard_01.htm";
            }
        }
    }
}
