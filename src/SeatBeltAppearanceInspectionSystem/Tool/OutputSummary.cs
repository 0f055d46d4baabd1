/*
 * Background writer for defect records. Producers enqueue DefectQuantityInfo items, and a task
 * started by Start drains the queue every 50 ms. Each record raises a running count for its camera
 * and tool ID, then appends one CSV line carrying that count to the day's file; the folder and
 * header line are created as needed. Stop cancels the task and waits for it, and a final drain
 * writes whatever was queued before.
 */
using SysaLix.EVSLib.Settings;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace SeatBeltAppearanceInspectionSystem.Tool
{
    /// <summary>
    /// Counts the defects per camera and tool while inspection runs and appends each one to the
    /// daily summary file Images\{project}\Summary-{yyyyMMdd}.csv beside the saved NG images.
    /// </summary>
    public class OutputSummary
    {
        public static OutputSummary Instance { get; } = new OutputSummary();

        public ConcurrentQueue<DefectQuantityInfo> DefectQuantity { get; } = new ConcurrentQueue<DefectQuantityInfo>();

        private readonly Dictionary<string, int> _counts = new Dictionary<string, int>();
        private CancellationTokenSource _stop;
        private Task _task;

        protected OutputSummary() { }

        public void Start()
        {
            if (_task != null) return;
            // Counts restart on each Start; afterwards only the worker task touches the
            // dictionary, so it needs no lock.
            _counts.Clear();
            _stop = new CancellationTokenSource();
            var token = _stop.Token;
            _task = Task.Run(() =>
            {
                while (!token.IsCancellationRequested)
                {
                    WriteQueued();
                    Thread.Sleep(50);
                }
                WriteQueued();
            });
        }

        public void Stop()
        {
            if (_task == null) return;
            _stop.Cancel();
            _task.Wait();
            _task = null;
        }

        private void WriteQueued()
        {
            while (DefectQuantity.TryDequeue(out var defect))
            {
                var key = $"{defect.CameraIndex}/{defect.AlgorithmToolsID}";
                _counts.TryGetValue(key, out var count);
                // For example, the third defect from camera 2 with tool ID T1, under key "2/T1",
                // writes 3 in the last column.
                _counts[key] = ++count;
                var dir = Path.Combine(AppSetting.Instance.BaseDir4Image2Save, "Images", ProjectManager.CurrentProject.Name);
                Directory.CreateDirectory(dir);
                var file = Path.Combine(dir, $"Summary-{DateTime.Now:yyyyMMdd}.csv");
                // The date is part of the file name, so each new day's file starts with the header
                // line.
                if (!File.Exists(file)) File.AppendAllText(file, "Time,Camera,ImageIndex,ToolId,ToolName,CountOfCameraAndTool" + Environment.NewLine);
                File.AppendAllText(file, $"{DateTime.Now:HH:mm:ss.fff},{defect.CameraIndex},{defect.NgImageIndex},{defect.AlgorithmToolsID},{defect.AlgorithmToolsName},{count}{Environment.NewLine}");
            }
        }

        /// <summary>
        /// One defect: the first failing tool of an NG frame.
        /// </summary>
        public class DefectQuantityInfo
        {
            public int CameraIndex { get; set; }

            public long NgImageIndex { get; set; }

            public string AlgorithmToolsID { get; set; }

            public string AlgorithmToolsName { get; set; }
        }
    }
}
