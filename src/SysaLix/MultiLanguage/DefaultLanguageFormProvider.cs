using System.Windows.Forms;

namespace SysaLix.MultiLanguage
{
    /// <summary>
    /// Translates a form or control: its text, its tool tip and, recursively, its children's.
    /// Keys are "keyPrefix.ControlName" and "keyPrefix.ControlName.ToolTip"; the children of a
    /// nested UserControl use that UserControl's type name as their prefix.
    /// </summary>
    public class DefaultLanguageFormProvider
    {
        public void LoadControlResource(LanguageManager languageManager, LanguageResource resource, string keyPrefix, Control control, ToolTip toolTip = null)
        {
            LoadControlResourceInternal(languageManager, resource, keyPrefix, control, toolTip);
        }

        protected virtual void LoadControlResourceInternal(LanguageManager languageManager, LanguageResource resource, string keyPrefix, Control control, ToolTip toolTip = null)
        {
            languageManager.UpdateText(resource, keyPrefix, control);
            languageManager.UpdateToolTip(resource, keyPrefix, control, toolTip);
            string childPrefix = control is UserControl ? control.GetType().Name : keyPrefix;
            foreach (Control child in control.Controls)
            {
                LoadControlResourceInternal(languageManager, resource, childPrefix, child, toolTip);
            }
        }
    }
}
