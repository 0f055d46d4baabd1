namespace SysaLix.EasyCanvas.WindowsForms
{
    /// <summary>
    /// The standard zoom ladder, 2 % to 6400 %.
    /// </summary>
    public class DefaultScaleLevel : ScaleLevel
    {
        public DefaultScaleLevel() : base(StandardLevels)
        {
        }
    }
}
