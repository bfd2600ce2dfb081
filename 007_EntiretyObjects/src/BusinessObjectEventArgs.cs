/*
 * Carries one change notification: the name of the property that changed and its new value. Both
 * are fixed at construction and read-only afterwards. Field raises it from its Value setter
 * through OnChanged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EntiretyObjects
{
    [ClassInterface(ClassInterfaceType.None)]
    public class BusinessObjectEventArgs : EventArgs
    {
        private string _PropertyName;

        private object _Value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BusinessObjectEventArgs(string PropertyName, object Value)
        {
            _PropertyName = PropertyName;
            _Value = Value;
        }

        public String PropertyName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _PropertyName;
            }
        }

        /// <summary>
        /// Returns the object passed to the constructor, so it may be null or DBNull.
        /// </summary>
        public object objValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Value;
            }
        }
    }
}
