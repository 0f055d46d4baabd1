using System.Collections.Generic;

namespace SysaLix.MultiLanguage
{
    /// <summary>
    /// The texts of one language: key to text, read from a plain JSON object such as
    /// { "FrmMain.btnStart": "Start" }.
    /// </summary>
    public class LanguageResource
    {
        private readonly Dictionary<string, string> _texts;

        public LanguageResource(Dictionary<string, string> texts)
        {
            _texts = texts ?? new Dictionary<string, string>();
        }

        public int Count => _texts.Count;

        public bool TryGetText(string key, out string text) => _texts.TryGetValue(key, out text);
    }
}
