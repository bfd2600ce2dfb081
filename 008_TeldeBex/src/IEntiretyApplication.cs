/*
 * Exposes to COM late-bound callers a major and minor version number and a factory that builds an
 * IData object for a given DataObjectType.
 */
using System.Runtime.InteropServices;

namespace EntiretyObjects
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEntiretyApplication
    {
        int getMajorVersion { get; }
        int getMinorVersion { get; }
        IData NewDataObject(DataObjectType DataType);

    }
}
