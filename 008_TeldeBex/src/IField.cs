/*
 * Describes a named field for COM late-bound callers. It holds a value and its Type, gives string,
 * integer and float views of that value, exposes nested Lines and raises OnChanged.
 */
using System;
using System.Runtime.InteropServices;

namespace EntiretyObjects
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IField
    {
        
        string Name { get; set; }
        Object Value { get; set; }
        Type Type { get; set; }
        string AsString { get; }
        Int32 AsInteger { get; }
        /// <summary>
        /// Unlike AsString and AsInteger, this float view also has a setter.
        /// </summary>
        double AsFloat { get;set; }
        IDataFields Lines { get; }
        event BusinessObjectEventHandler OnChanged;
    }
}
