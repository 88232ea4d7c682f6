using System;
using System.Drawing;

namespace MeldaTra.Interfaces.Calendar
{
    /// <summary>
    /// Stored resource that appointments belong to.
    /// </summary>
    public interface IXPOResource<TAppointment>
    {
    }

    /// <summary>
    /// Stored appointment with its resource and label.
    /// </summary>
    public interface IXPOAppointment<TResource, TLabel>
    {
    }

    /// <summary>
    /// Stored calendar label, as DynamicLabel reads it.
    /// </summary>
    public interface IXPOAppointmentLabel<TAppointment>
    {
        Guid Guid { get; }
        bool Checked { get; }
        Image Icon { get; }
        string DisplayName { get; }
    }
}
