/*
 * Holds app-wide runtime flags in one settable shared instance. The protected constructor limits
 * creation to this class and its subclasses.
 */
namespace SeatBeltAppearanceInspectionSystem.App.Core
{
    /// <summary>
    /// 全局信息
    /// </summary>
    public class Domain
    {
        protected Domain() { }

        public bool IsOpenCameraView { get; set; }

        public static Domain Instance { get; set; } = new Domain();
    }


}
