using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace RennoZa.Common.Diagnostic.Profiling
{
    public class TimeMeasure
    {
        static TimeMeasure instance = null;
        List<DateTime> timePoints;

        /// <summary>
        /// The instance is created lazily on first access, with no locking.
        /// </summary>
        public static TimeMeasure I {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (instance == null)
                {
                    instance = new TimeMeasure();
                }
                return instance;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Start()
        {
            timePoints = new List<DateTime>();
            timePoints.Add(DateTime.Now);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SubMeasure()
        {
            if (timePoints != null)
            {
                timePoints.Add(DateTime.Now);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Stop()
        {
            if (timePoints != null)
            {
                timePoints.Add(DateTime.Now);
            }
            // This runs even when Start was never called; the null list then reaches ShowResult
            // and the Error message is shown.
            ShowResult(timePoints);
            timePoints = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowResult(List<DateTime> measures)
        {
            if (measures != null)
            {
                StringBuilder sb = new StringBuilder();
                // Each line gives the lap since the previous timestamp and the total since Start:
                // stamps at 0, 100 and 250 ms give "100 ms 100 ms" and "150 ms 250 ms". A single
                // stamp yields an empty report.
                for (int index = 1; index < measures.Count(); index++)
                {
                    double time = (measures[index]-measures[index-1]).TotalMilliseconds;
                    double timeAll = (measures[index]-measures[0]).TotalMilliseconds;
                    sb.AppendLine(string.Format("{0} ms \t {1} ms", time.ToString(), timeAll.ToString()));
                }
                MessageBox.Show(sb.ToString(), "Time Measure Result");
            }
            else
            {
                MessageBox.Show("Error", "Time Measure Result");
            }
        }
    }
}
