using System.Drawing;

namespace MeldaTra.Interfaces
{
    /// <summary>
    /// What every view window offers the presenter: its splitter, caption and icon.
    /// </summary>
    public interface ICommonView
    {
        Point SplitterPosition { get; set; }
        string CaptionText { get; set; }
        Icon Icon { get; set; }
    }
}
