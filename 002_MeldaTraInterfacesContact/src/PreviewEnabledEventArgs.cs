namespace MeldaTra.Interfaces.Contact
{
    /// <summary>
    /// Signature for handlers of a change to whether preview is enabled.
    /// </summary>
    public delegate void PreviewEnabledChangedEventHandler(object sender, PreviewEnabledEventArgs e);
}
