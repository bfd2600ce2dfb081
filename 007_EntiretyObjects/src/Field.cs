/*
 * Holds a named value. Its Value setter stores the new value and then synchronously calls the
 * handlers attached through OnChanged, passing Name and that value. The typed readers turn DBNull
 * into an empty string or zero. AsFloat writes through Value, so it raises the same event. Lines
 * is a child DataFields collection created on first use.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EntiretyObjects.Core_Code;

namespace EntiretyObjects
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Field : IField
    {
        private Object _Value;

        private IDataFields _Lines;

        private BusinessObjectEventHandler _ObjectEventHandler;

        private string _Name;
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// Type is only stored; Value accepts any object regardless of it.
        /// </summary>
        private Type _Type;
        public Type Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Type;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Type = value;
            }
        }

        public object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Value;

            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Value = value;

                // Handlers run after _Value is updated, so a handler that reads Value sees the new
                // value.
                if (_ObjectEventHandler != null)
                {
                    _ObjectEventHandler(this, new BusinessObjectEventArgs(Name, value));
                }
            }
        }

        public string AsString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Compares references against the DBNull.Value singleton; a null Value is not
                // caught, and ToString then throws.
                var t1 = (object)(DBNull.Value) == Value;
                return t1 ? string.Empty : Value.ToString();
            }
        }

        public int AsInteger
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var t1 = (object)(DBNull.Value) == Value;
                // Convert.ToInt32 also yields 0 for null, and it throws for strings that are not
                // integers.
                return t1 ? 0 : Convert.ToInt32(Value);
            }
        }

        public double AsFloat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var t1 = (object)(DBNull.Value) == Value;
                return t1 ? 0d : Convert.ToDouble(Value);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Value = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Field()
        {
            return;
        }

        public IDataFields Lines
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                IDataFields returnValue;

                // Built lazily with the Name current at first access, so renaming the field later
                // does not rename a collection already created.
                var t1 = _Lines == null;
                if (t1)
                {
                    _Lines = new DataFields(Name);
                }

                returnValue = _Lines;

                return returnValue;
            }
        }

        public event BusinessObjectEventHandler OnChanged
        {
            // Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a delegate.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                _ObjectEventHandler += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                _ObjectEventHandler -= value;
            }
        }
    }
}
