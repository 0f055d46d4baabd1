namespace SysaLix.EasyCanvas
{
    /// <summary>
    /// Zoom anchors named by position.
    /// </summary>
    public enum PositionType
    {
        /// <summary>The centre of the host control (spelling kept from the callers).</summary>
        CenterCointainer,
    }
}
