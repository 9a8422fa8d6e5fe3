// Stand-in for Microsoft.SDK.Samples.VistaBridge.Interop: QEditor only imports the namespace.
namespace Microsoft.SDK.Samples.VistaBridge.Interop
{
    internal static class NamespaceHolder
    {
    }
}
