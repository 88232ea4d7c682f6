using System;
using System.Collections.Generic;

namespace MeldaTra.Interfaces.Contact
{
    /// <summary>
    /// Signature for the view's MoveOrCopyContacts event; MoveOrCopyEventArgs carries the event
    /// data.
    /// </summary>
    public delegate void MoveOrCopyContactEventHandler(object sender, MoveOrCopyEventArgs e);

    /// <summary>
    /// Move (else copy) the chosen contacts, by their record keys, into the target folder.
    /// </summary>
    public class MoveOrCopyEventArgs : EventArgs
    {
        public MoveOrCopyEventArgs(bool move, IList<int> contactIds, string targetPath)
        {
            Move = move;
            ContactIds = contactIds;
            TargetPath = targetPath;
        }

        public bool Move { get; private set; }
        public IList<int> ContactIds { get; private set; }
        public string TargetPath { get; private set; }
    }
}
