namespace SysaLix.EasyCanvas
{
    /// <summary>
    /// A ladder of zoom steps.
    /// </summary>
    public class ScaleLevel
    {
        public enum Zoom
        {
            ZoomIn,
            ZoomOut,
        }

        /// <summary>2 % to 6400 %, the range of the camera window's zoom bar.</summary>
        internal static readonly float[] StandardLevels = { 0.02f, 0.03f, 0.05f, 0.07f, 0.1f, 0.15f, 0.2f, 0.25f, 0.33f, 0.5f, 0.67f, 0.75f, 1f, 1.5f, 2f, 3f, 4f, 6f, 8f, 12f, 16f, 24f, 32f, 48f, 64f };
        private static readonly ScaleLevel Standard = new ScaleLevel(StandardLevels);
        private readonly float[] _levels;

        /// <param name="levels">The steps in ascending order.</param>
        public ScaleLevel(params float[] levels)
        {
            _levels = levels;
        }

        /// <summary>
        /// The next step above (ZoomIn) or below (ZoomOut) the current scale. A step within 1 % of
        /// the current scale counts as the current one, so 0.4999 read back from a zoom bar still
        /// zooms in to 0.67. Beyond the ends the scale stays.
        /// </summary>
        public float Next(float current, Zoom zoom)
        {
            if (zoom == Zoom.ZoomIn)
            {
                foreach (float level in _levels)
                {
                    if (level > current * 1.01f) return level;
                }
            }
            else
            {
                for (int i = _levels.Length - 1; i >= 0; i--)
                {
                    if (_levels[i] < current * 0.99f) return _levels[i];
                }
            }
            return current;
        }

        /// <summary>
        /// The next step of the standard ladder (2 % to 6400 %).
        /// </summary>
        public static float GetNextScale(float current, Zoom zoom) => Standard.Next(current, zoom);
    }
}
