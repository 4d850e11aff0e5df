/*
 * Parameter collection backed by a List<SqlParameter>. Each method that takes object or
 * DbParameter casts to SqlParameter, so a parameter of another type throws InvalidCastException.
 * Name-based access goes through IndexOf(string), which compares names without regard to case and
 * returns the first match. Duplicate names can be added, but only the first of them is reachable
 * by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace JallaRel.SqlDirect
{
    public class SqlParameterCollection : DbParameterCollection
    {
        private readonly List<SqlParameter> items = new List<SqlParameter>();

        public override int Count
        {
            get { return items.Count; }
        }

        public override object SyncRoot
        {
            get { return ((ICollection)items).SyncRoot; }
        }

        public override int Add(object value)
        {
            items.Add((SqlParameter)value);
            // Returns the new last position: 0 for the first parameter, 1 for the second.
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            // Adds the values one by one in order; if a value of the wrong type comes partway
            // through, the values before it stay added.
            foreach (object value in values)
                Add(value);
        }

        public override void Clear()
        {
            items.Clear();
        }

        public override bool Contains(object value)
        {
            return IndexOf(value) >= 0;
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)items).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        protected override DbParameter GetParameter(int index)
        {
            return items[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            int index = IndexOf(parameterName);
            // Unlike IndexOf, which returns -1, a missing name throws IndexOutOfRangeException
            // here.
            if (index < 0)
                throw new IndexOutOfRangeException("No parameter named " + parameterName + ".");
            return items[index];
        }

        public override int IndexOf(object value)
        {
            // The as operator turns a value of another type into null, so it is looked up as null
            // and gives -1 rather than throwing, unless the list holds a null entry.
            return items.IndexOf(value as SqlParameter);
        }

        public override int IndexOf(string parameterName)
        {
            // Case-insensitive ordinal comparison, so "@ID" finds "@id"; the first match wins.
            return items.FindIndex(delegate(SqlParameter p) { return String.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase); });
        }

        public override void Insert(int index, object value)
        {
            items.Insert(index, (SqlParameter)value);
        }

        public override void Remove(object value)
        {
            // List.Remove returns false for a parameter that is not in the list, so removing an
            // absent parameter does nothing.
            items.Remove((SqlParameter)value);
        }

        public override void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            // An unknown name gives index -1, which List.RemoveAt rejects with
            // ArgumentOutOfRangeException.
            items.RemoveAt(IndexOf(parameterName));
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            items[index] = (SqlParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            // For an unknown name the index is -1, and the list indexer throws
            // ArgumentOutOfRangeException.
            SetParameter(IndexOf(parameterName), value);
        }
    }
}
