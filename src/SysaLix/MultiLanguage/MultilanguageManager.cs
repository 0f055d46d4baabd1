using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace SysaLix.MultiLanguage
{
    /// <summary>
    /// Loads the language of the current UI culture and applies it to forms through the language
    /// form provider registered for the form's assembly.
    /// </summary>
    public static class MultilanguageManager
    {
        private static readonly Dictionary<Assembly, DefaultLanguageFormProvider> Providers = new Dictionary<Assembly, DefaultLanguageFormProvider>();
        private static readonly DefaultLanguageFormProvider DefaultProvider = new DefaultLanguageFormProvider();
        private static readonly LanguageManager Manager = new LanguageManager();

        /// <summary>
        /// The loaded language; empty when no file was found.
        /// </summary>
        public static LanguageResource Resource { get; private set; } = new LanguageResource(null);

        /// <summary>
        /// Reads {program folder}\Language\{culture}.json for the current UI culture, falling back
        /// to its parent cultures (en-US, then en). Without a file nothing is translated.
        /// </summary>
        public static void Init()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language");
            Resource = new LanguageResource(null);
            for (CultureInfo culture = CultureInfo.CurrentUICulture; !string.IsNullOrEmpty(culture.Name); culture = culture.Parent)
            {
                string file = Path.Combine(dir, culture.Name + ".json");
                if (File.Exists(file))
                {
                    Resource = new LanguageResource(JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(file)));
                    return;
                }
            }
        }

        /// <summary>
        /// Forms (and controls) whose type comes from the assembly are translated by the provider.
        /// </summary>
        public static void RegisterLanguageFormProvider(Assembly assembly, DefaultLanguageFormProvider provider)
        {
            Providers[assembly] = provider;
        }

        /// <summary>
        /// Translates a form or control and its children with the loaded language. The key prefix
        /// is the control's type name (for a proxy, the proxied form's), so the keys are e.g.
        /// "FrmMain.btnStart" and "FrmMain.btnStart.ToolTip"; the form's own title is
        /// "FrmMain.{form Name}". The first ToolTip field of the control is used for tool tips.
        /// </summary>
        public static void ApplyLanguage(Control control)
        {
            if (Resource.Count == 0) return;
            Type type = control.GetType();
            DefaultLanguageFormProvider provider = DefaultProvider;
            for (Type t = type; t != null; t = t.BaseType)
            {
                if (Providers.TryGetValue(t.Assembly, out DefaultLanguageFormProvider registered))
                {
                    type = t;
                    provider = registered;
                    break;
                }
            }
            provider.LoadControlResource(Manager, Resource, type.Name, control, FindToolTip(control));
        }

        private static ToolTip FindToolTip(Control control)
        {
            for (Type t = control.GetType(); t != null && t.Assembly != typeof(Control).Assembly; t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (typeof(ToolTip).IsAssignableFrom(field.FieldType) && field.GetValue(control) is ToolTip toolTip) return toolTip;
                }
            }
            return null;
        }
    }
}
