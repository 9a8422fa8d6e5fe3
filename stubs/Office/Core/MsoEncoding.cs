// Stand-in for Office's core interop types: the one enum the program names.
namespace Microsoft.Office.Core
{
    public enum MsoEncoding { msoEncodingUSASCII = 20127 }
}
