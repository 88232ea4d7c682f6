// Stand-in for DevExpress XtraEditors.ViewInfo (not the DevExpress product): MainForm imports this
// namespace but uses none of its types; this empty class only makes the namespace exist.
namespace DevExpress.XtraEditors.ViewInfo
{
    internal static class NamespaceHolder
    {
    }
}
