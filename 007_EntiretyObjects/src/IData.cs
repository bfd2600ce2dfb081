/*
 * Late-bound (IDispatch) COM contract of a data object: New, its DataFields record, Post, and
 * ErrorMessage.
 */
using System.Runtime.InteropServices;

namespace EntiretyObjects
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IData
    {
        void New();
        IFields DataFields { get; }
        string ErrorMessage { get; }
        void Post();
    }
}
