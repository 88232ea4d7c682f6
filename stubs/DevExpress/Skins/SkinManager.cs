// Stand-in for DevExpress Skins (not the DevExpress product): skins are never painted, so
// registering a skin assembly changes nothing.
using System.Reflection;

namespace DevExpress.Skins
{
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();

        public void RegisterAssembly(Assembly assembly)
        {
        }
    }
}
