/*
 * Describes a COM-visible collection of IField items that can be added, deleted and looked up by
 * field name through two separate methods.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace EntiretyObjects
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFields
    {
        void Add(IField field);
        void Delete(IField field);
        IField DBFieldByName(string FieldName);
        IField FindField(string FieldName);
        /// <summary>
        /// Generic lists can't be exposed through COM, so FList and TList are hidden from COM and
        /// reachable only from .NET callers.
        /// </summary>
        [ComVisible(false)]
        List<IField> FList { get; set; }
        [ComVisible(false)]
        List<IField> TList { get; set; }
    }
}
