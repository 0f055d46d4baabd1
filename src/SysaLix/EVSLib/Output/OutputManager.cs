namespace SysaLix.EVSLib.Output
{
    /// <summary>
    /// The framework's result outputs. This program sends its results to the PLC itself, so no
    /// output is registered here and Dispose has nothing to close; it may run twice.
    /// </summary>
    public static class OutputManager
    {
        public static void Dispose()
        {
        }
    }
}
