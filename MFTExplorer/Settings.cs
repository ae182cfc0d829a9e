using System.Collections.Generic;
using System.IO;
using ServiceStack;

namespace MFTExplorer
{
    /// <summary>
    /// Named text values kept in a JSON file. The file is read when the settings are created and
    /// written only by SaveSettings.
    /// </summary>
    public class Settings
    {
        private readonly string _path;
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public Settings(string path)
        {
            _path = path;
            if (File.Exists(path))
            {
                _values = File.ReadAllText(path).FromJson<Dictionary<string, string>>();
            }
        }

        public string GetSetting(string name, string defaultValue) => _values.TryGetValue(name, out var value) ? value : defaultValue;

        public void SetSetting(string name, string value) => _values[name] = value;

        public void SaveSettings() => File.WriteAllText(_path, _values.ToJson());
    }
}
