/*
 * Stores each object as one JSON text file named by key plus extension inside a folder, using
 * Json.NET. Reading a missing file returns default or null, or leaves the target object untouched.
 * Saving creates the folder when needed and replaces the whole file.
 */
using Newtonsoft.Json;
using System;
using System.IO;

namespace SeatBeltAppearanceInspectionSystem.App.Config
{
    public class JsonFileStorage : IObjectStorage
    {
        private string _folderPath;
        private string _extName;

        /// <summary>
        /// 保存路径
        /// </summary>
        protected virtual string FolderPath
        {
            get { return _folderPath; }
            set { _folderPath = value; }
        }

        /// <summary>
        /// 扩展名称
        /// </summary>
        protected virtual string ExtName
        {
            get { return _extName; }
            set { _extName = value; }
        }

        public JsonFileStorage(string folder, string extName = ".json")
        {
            _folderPath = folder;
            _extName = extName;
        }

        /// <summary>
        /// With these defaults, key AppConfig maps to Storage/AppConfig.json under the base
        /// directory.
        /// </summary>
        public JsonFileStorage() : this(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Storage"), ".json")
        {

        }

        public virtual T Fetch<T>(string key)
        {
            var filePath = Path.Combine(FolderPath, key + ExtName);

            // A missing file returns default(T), which is null for classes. Callers such as
            // AppConfig turn that null into a fresh instance.
            if (!File.Exists(filePath)) return default;

            var json = File.ReadAllText(filePath);
            return JsonConvert.DeserializeObject<T>(json);
        }

        public virtual void Save<T>(string key, T data)
        {
            var filePath = Path.Combine(FolderPath, key + ExtName);

            // Only Save creates the folder; reads against a missing folder simply find no file.
            if (!Directory.Exists(FolderPath))
            {
                Directory.CreateDirectory(FolderPath);
            }

            var json = JsonConvert.SerializeObject(data);
            File.WriteAllText(filePath, json);
        }

        public object Fetch(string key, Type type)
        {
            var filePath = Path.Combine(FolderPath, key + ExtName);

            if (!File.Exists(filePath)) return null;

            var json = File.ReadAllText(filePath);
            return JsonConvert.DeserializeObject(json, type);
        }

        public void PopulateObject(string key, object obj)
        {
            var filePath = Path.Combine(FolderPath, key + ExtName);

            if (File.Exists(filePath))
            {
                var json = File.ReadAllText(filePath);
                // Only members present in the JSON are overwritten; the rest of obj keeps its
                // current values.
                JsonConvert.PopulateObject(json, obj);
            }
        }
    }
}
