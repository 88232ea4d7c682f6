namespace MeldaTra.Interfaces.Contact
{
    /// <summary>
    /// Signature for the view's MoveOrCopyContacts event; MoveOrCopyEventArgs carries the event
    /// data.
    /// </summary>
    public delegate void MoveOrCopyContactEventHandler(object sender, MoveOrCopyEventArgs e);
}
