/*
 * Event arguments and delegate carrying one flag, fixed at construction because Enabled has a
 * private setter.
 */
using System;

namespace MeldaTra.Interfaces.Contact
{
    public delegate void PreviewEnabledChangedEventHandler(object sender, PreviewEnabledEventArgs e);

    public class PreviewEnabledEventArgs : EventArgs
    {
        public PreviewEnabledEventArgs(bool enabled)
        {
            Enabled = enabled;
        }

        public bool Enabled { get; private set; }
    }
}
