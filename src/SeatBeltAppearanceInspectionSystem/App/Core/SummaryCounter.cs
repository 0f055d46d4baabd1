/*
 * Keeps running OK and NG counts in one shared instance, restored from JSON storage when the type
 * is first used. Every change recomputes the yields, raises Updated and saves the counts at once.
 */
using SeatBeltAppearanceInspectionSystem.App.Config;
using System;

namespace SeatBeltAppearanceInspectionSystem.App.Core
{
    public class SummaryCounter
    {
        public static readonly SummaryCounter Instance;
        private static readonly IObjectStorage Storage = new JsonFileStorage();
        static SummaryCounter()
        {
            // The static constructor runs once; when no file exists, the counts start at zero.
            Instance = Storage.Fetch<SummaryCounter>(nameof(SummaryCounter)) ?? new SummaryCounter();
        }

        public event EventHandler Updated;

        public int Total => OK + NG;

        public int OK { get; set; }

        public int NG { get; set; }

        /// <summary>
        /// 料号名称
        /// </summary>
        public string MaterialName { get; set; }

        /// <summary>
        /// Yields are not saved, so after a restore both read 0 until the next change or Update
        /// call.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public float YieldOK { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public float YieldNG { get; set; }

        public void AddOK()
        {
            OK++;
            OnUpdated();
        }

        public void AddNG()
        {
            NG++;
            OnUpdated();
        }

        public void Reset()
        {
            OK = NG = 0;
            OnUpdated();
        }

        public void Update()
        {
            OnUpdated();
        }

        private void OnUpdated()
        {
            // For example, 3 OK and 1 NG give 0.75 and 0.25. A zero total gives 0 for both instead
            // of dividing by zero.
            YieldOK = Total == 0 ? 0 : (float)OK / Total;
            YieldNG = Total == 0 ? 0 : (float)NG / Total;

            Updated?.Invoke(this, EventArgs.Empty);
            // Saving happens after the handlers run, so a handler that throws skips the save.
            Save();
        }

        private void Save()
        {
            Storage.Save(nameof(SummaryCounter), this);
        }
    }
}
