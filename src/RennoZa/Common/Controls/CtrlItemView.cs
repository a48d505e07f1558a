/*
 * Pairs a comparable value with a caption, so list controls show the caption through ToString
 * while equality and lookups compare only the wrapped value.
 */
using System;
using System.Windows.Forms;

namespace RennoZa.Common.Controls
{
    public class CtrlItemView<V> where V : IComparable
    {
        private V value;

        private String description;

        public CtrlItemView(V value, String descr)
        {

            this.value = value;

            description = descr;

        }

        public V Value
        {
            get
            {
                return value;
            }
        }

        public override String ToString()
        {
            return description;
        }

        /// <summary>
        /// The caption is ignored here: items holding 5 with captions "Five" and "V" are equal
        /// because CompareTo returns 0, and an item whose value is null never counts as equal.
        /// </summary>
        public override bool Equals(Object obj)
        {

            CtrlItemView<V> ge = obj as CtrlItemView<V>;

            if ((ge == null) || (ge.value == null))
            {
                return false;
            }

            return ge.value.CompareTo(value) == 0;
        }

        public override int GetHashCode()
        {
            if (value == null)
            {
                return 0;
            }
            return value.GetHashCode();
        }
    }
}
