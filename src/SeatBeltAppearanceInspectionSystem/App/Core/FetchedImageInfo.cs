using System;
using System.Collections.Generic;
using System.Drawing;

namespace SeatBeltAppearanceInspectionSystem.App.Core
{
    /// <summary>
    /// 相机采集图像信息
    /// </summary>
    public class FetchedImageInfo: IDisposable
    {
        /// <summary>
        /// 相机序号
        /// </summary>
        public int CameraIndex { get; set; }

        /// <summary>
        /// NG时间
        /// </summary>
        public string NgDateTime { get; set; } = DateTime.Now.ToString("yyyyMMddHHmmssfff");

        /// <summary>
        /// 原始图
        /// </summary>
        public Bitmap OriginalBitmap { get; set; }

        /// <summary>
        /// 算法工具ID
        /// </summary>
        public List<string> AlgorithmToolsId { get; set; } = new List<string>();

        /// <summary>
        /// 算法工具名称
        /// </summary>
        public List<string> AlgorithmToolsName { get; set; } = new List<string>();

        /// <summary>
        /// 图像序号
        /// </summary>
        public long ImageIndex { get; set; }
         /// <summary>
         /// Releases only the original bitmap. NgDateTime is fixed when the object is created, to
         /// the millisecond.
         /// </summary>
         public void Dispose()
        {
            this.OriginalBitmap?.Dispose();
        }
    }
}
