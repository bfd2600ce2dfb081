using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace EntiretyObjects
{
    /// <summary>
    /// The lines of one sub-table of a data object, each line one IFields record.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDataFields
    {
        void AppendLine();
        int RecordCount { get; }
        IFields this[int Index] { get; }
        [ComVisible(false)]
        IEnumerable<IFields> GetFields();
    }
}
