using System;
using System.Collections;

namespace P.StatReport.Data
{
    public class ColumnCollection : CollectionBase
    {
        public ColumnCollection()
        {
        }

        public Column this[int index]
        {
            get
            {
                return (Column)List[index];
            }
        }

        public int Add(Column value)
        {
            return List.Add(value);
        }

        /// <summary>
        /// Appends a copy of every column of ASource; the columns already here stay.
        /// </summary>
        public void CopyFrom(ColumnCollection ASource)
        {
            foreach (Column column in ASource)
                Add(column.Clone() as Column);
        }
    }
}
