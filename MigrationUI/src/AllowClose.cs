namespace MigrationUI
{
    /// <summary>
    /// Whether the wizard may be closed before its last step: always, never, or after asking.
    /// </summary>
    public enum AllowClose
    {
        Always,
        Never,
        Ask
    }
}
