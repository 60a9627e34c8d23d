namespace TALVEBEX
{
    /// <summary>
    /// Shared between Frm751Udp and PromptWindows_751: the caller sets PromptIndex (which text)
    /// and StateIndex (which kind of prompt) before it shows the prompt.
    /// </summary>
    public static class StaticGobalVariable
    {
        public static int PromptIndex = 0;
        public static int StateIndex = 0;
    }
}
