namespace MigrationUI
{
    /// <summary>
    /// Handles a step being shown, with the direction the wizard moved in.
    /// </summary>
    public delegate void ShowStepEventHandler(object sender, ShowStepEventArgs e);
}
