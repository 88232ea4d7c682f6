namespace HelperInterfaces
{
    /// <summary>
    /// Base of the view contracts; it names no members of its own.
    /// </summary>
    public interface IUtil
    {
    }
}
