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
        public void LoadControlResource(LanguageManager languageManger, LanguageResource resource, string keyPrefix, Control control, ToolTip toolTip = null)
        {
            LoadControlResourceInternal(languageManger, resource, keyPrefix, control, toolTip);
        }

        protected virtual void LoadControlResourceInternal(LanguageManager languageManger, LanguageResource resource, string keyPrefix, Control control, ToolTip toolTip = null)
        {
            languageManger.UpdateText(resource, keyPrefix, control);
            languageManger.UpdateToolTip(resource, keyPrefix, control, toolTip);
            string childPrefix = control is UserControl ? control.GetType().Name : keyPrefix;
            foreach (Control child in control.Controls)
            {
                LoadControlResourceInternal(languageManger, resource, childPrefix, child, toolTip);
            }
        }
    }
}
