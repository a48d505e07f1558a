/*
 * Counts attempts and reports whether another is allowed, checked against a static limit of three
 * shared by every instance.
 */
using System.Windows.Forms;

namespace SyraTia
{
    class AttemptCounter
    {
        int count;
        string key;

        public int Count
        {
            get { return count; }
        }

        private string Key
        {
            get { return key; }
        }

        public AttemptCounter(string b)
        {
            key = b;
        }

        public void Increment()
        {
            count += 1;
        }

        /// <summary>
        /// Returns false once Increment has run three times, because count starts at zero and the
        /// check is count &gt;= 3.
        /// </summary>
        public bool CanRetry()
        {
            if (count >= MaxAttempts)
                return false;
            return true;
        }

        static int MaxAttempts = 3;
    }
}
