// Stand-in for Microsoft.Office.Interop.Excel: the label library only names the namespace in a
// using directive and calls nothing in it, so the namespace alone is given.
namespace Microsoft.Office.Interop.Excel
{
    internal static class NamespaceOnly
    {
    }
}
