namespace SysaLix.EVSLib.Message
{
    /// <summary>
    /// How a message is shown to the user besides the main window's message list.
    /// </summary>
    public enum MessageMode
    {
        /// <summary>A modal message box.</summary>
        MessageBox,
        /// <summary>A notice in the corner of the screen that closes by itself.</summary>
        Popup,
    }
}
