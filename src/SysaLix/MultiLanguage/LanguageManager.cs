using System.Reflection;
using System.Windows.Forms;

namespace SysaLix.MultiLanguage
{
    /// <summary>
    /// Sets texts of controls and components from a language resource. The key of a component is
    /// "keyPrefix.Name"; a component without a name, or whose key is missing, is left alone.
    /// </summary>
    public class LanguageManager
    {
        /// <summary>
        /// Sets the component's Text (or Caption, when it has no Text) from "keyPrefix.Name".
        /// </summary>
        public void UpdateText(LanguageResource resource, string keyPrefix, object component)
        {
            string property = component?.GetType().GetProperty("Text", typeof(string)) != null ? "Text" : "Caption";
            UpdateTextWithPropertyName(resource, keyPrefix, component, property);
        }

        /// <summary>
        /// Sets the named string property of the component from "keyPrefix.Name".
        /// </summary>
        public void UpdateTextWithPropertyName(LanguageResource resource, string keyPrefix, object component, string propertyName)
        {
            if (TryGetText(resource, keyPrefix, component, "", out string text))
            {
                PropertyInfo property = component.GetType().GetProperty(propertyName, typeof(string));
                if (property != null && property.CanWrite) property.SetValue(component, text);
            }
        }

        /// <summary>
        /// Sets the control's tool tip from "keyPrefix.Name.ToolTip".
        /// </summary>
        public void UpdateToolTip(LanguageResource resource, string keyPrefix, Control control, ToolTip toolTip)
        {
            if (toolTip != null && TryGetText(resource, keyPrefix, control, ".ToolTip", out string text))
            {
                toolTip.SetToolTip(control, text);
            }
        }

        private static bool TryGetText(LanguageResource resource, string keyPrefix, object component, string suffix, out string text)
        {
            text = null;
            string name = component is Control control ? control.Name : component?.GetType().GetProperty("Name", typeof(string))?.GetValue(component) as string;
            return resource != null && !string.IsNullOrEmpty(name) && resource.TryGetText($"{keyPrefix}.{name}{suffix}", out text);
        }
    }
}
