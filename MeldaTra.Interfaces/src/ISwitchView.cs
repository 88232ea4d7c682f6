/*
 * Defines the two views that can be switched between and the event announcing a change, whose
 * handler gets the sender and a ViewChangedEventArgs with a View fixed at construction.
 * SelectedView can only be set, never read back.
 */
using System;

namespace MeldaTra.Interfaces
{
    public enum EnumView
    {
        Contact,
        Calendar
    }

    public delegate void ViewChangedEventHandler(object sender, ViewChangedEventArgs e);

    public class ViewChangedEventArgs : EventArgs
    {
        public ViewChangedEventArgs(EnumView view)
        {
            View = view;
        }

        public EnumView View { get; private set; }
    }

    /// <summary>
    /// The switch between the contact and the calendar view.
    /// </summary>
    public interface ISwitchView
    {
        event ViewChangedEventHandler ViewChanged;
        EnumView SelectedView { set; }
    }
}
