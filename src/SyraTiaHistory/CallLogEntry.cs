using System;

namespace SyraTiaHistory
{
    internal class CallLogEntry
    {
        public string Name;
        public string Number;
        public string Kind;
        public string State;
        public DateTime Date;
        public TimeSpan Duration;

        public CallLogEntry(string name, string number, string kind, string state, string date, string seconds)
        {
            this.Name = name;
            this.Number = number;
            this.Kind = kind;
            this.State = state;
            try
            {
                this.Date = Convert.ToDateTime(date);
                this.Duration = new TimeSpan(0, 0, Convert.ToInt32(seconds));
            }
            catch
            {
                this.Date = DateTime.Now;
                this.Duration = new TimeSpan(0, 0, 0);
            }
        }
    }
}
