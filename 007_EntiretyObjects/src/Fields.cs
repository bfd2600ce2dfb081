/*
 * Keeps a record's fields in two lists. FList holds fields added by callers; TList is filled in
 * the constructor with one Field per enumTables member, each with Value 0. FindField picks the
 * list by name: a name equal to an enumTables member is searched only in TList, any other only in
 * FList. A miss returns null rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EntiretyObjects.Core_Code;

namespace EntiretyObjects
{
    [ClassInterface(ClassInterfaceType.None)]
    public class Fields : IFields
    {
        private List<IField> _FList;
        public List<IField> FList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var returnValue = _FList;
                return returnValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _FList = value;
            }
        }

        private List<IField> _TList;
        public List<IField> TList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var returnValue = _TList;
                return returnValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _TList = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Fields()
        {
            FList = new List<IField>();
            TList = new List<IField>();

            foreach (enumTables enumVal in Enum.GetValues(typeof(enumTables)))
            {
                // Value is assigned while no handler is attached, so no OnChanged event fires.
                TList.Add(new Field { Name = enumVal.ToString(), Value = 0 });
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(IField field)
        {
            FList.Add(field);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Delete(IField field)
        {
            // List.Remove deletes only the first match; for Field instances, which define no
            // Equals, matching is by reference.
            FList.Remove(field);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddList(List<IField> fields)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IField DBFieldByName(string FieldName)
        {
            var returnValue = FindField(FieldName);
            return returnValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IField FindField(string FieldName)
        {
            // Exact, case-sensitive comparison with the enum member names.
            bool tblcheck = Enum.GetNames(typeof(enumTables)).Any(enumVal => enumVal == FieldName);

            if (tblcheck)
            {
                try
                {
                    // FindIndex returns -1 when nothing matches, so the indexer throws and the
                    // catch turns that into null; with duplicate names, the first one wins.
                    return TList[TList.FindIndex(p => p.Name == FieldName)];
                }
                catch (Exception)
                {
                    return null;
                }

            }

            try
            {

                // A field added to FList under a table name is never found, because the branch
                // above returns first.
                return FList[FList.FindIndex(p => p.Name == FieldName)];
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
