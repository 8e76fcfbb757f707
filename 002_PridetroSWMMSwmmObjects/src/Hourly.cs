/*
 * Holds twenty-four hour-of-day values, AM12 through PM11, as boxed doubles behind double
 * properties. Pattern fills them in four groups of six, one group per input line: AM12–AM5 from
 * the header line, then AM6–AM11, PM12–PM5 and PM6–PM11 from the next three lines. It writes them
 * back in the same four groups, and Weekend reuses this layout unchanged.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class Hourly : SwmmObj
    {
        /// <summary>
        /// Every hour defaults to 1, so an hour whose group line never arrives keeps 1 and is
        /// written out as 1. AM12 is the first hour of the day, so the order runs AM12, AM1, …,
        /// AM11, PM12, …, PM11.
        /// </summary>
        private object _am12 = (double)1;
        /// <summary>
        /// The getter converts whatever object the field holds, so a parsed double and an untouched
        /// default both read as double. The setter uses the SetProperty overload that takes no
        /// property name.
        /// </summary>
        public double AM12 { get { return Convert.ToDouble(_am12); } set { SetProperty(ref _am12, value); } }
        private object _am1 = (double)1;
        public double AM1 { get { return Convert.ToDouble(_am1); } set { SetProperty(ref _am1, value); } }
        private object _am2 = (double)1;
        public double AM2 { get { return Convert.ToDouble(_am2); } set { SetProperty(ref _am2, value); } }
        private object _am3 = (double)1;
        public double AM3 { get { return Convert.ToDouble(_am3); } set { SetProperty(ref _am3, value); } }
        private object _am4 = (double)1;
        public double AM4 { get { return Convert.ToDouble(_am4); } set { SetProperty(ref _am4, value); } }
        private object _am5 = (double)1;
        public double AM5 { get { return Convert.ToDouble(_am5); } set { SetProperty(ref _am5, value); } }
        private object _am6 = (double)1;
        public double AM6 { get { return Convert.ToDouble(_am6); } set { SetProperty(ref _am6, value); } }
        private object _am7 = (double)1;
        public double AM7 { get { return Convert.ToDouble(_am7); } set { SetProperty(ref _am7, value); } }
        private object _am8 = (double)1;
        public double AM8 { get { return Convert.ToDouble(_am8); } set { SetProperty(ref _am8, value); } }
        private object _am9 = (double)1;
        public double AM9 { get { return Convert.ToDouble(_am9); } set { SetProperty(ref _am9, value); } }
        private object _am10 = (double)1;
        public double AM10 { get { return Convert.ToDouble(_am10); } set { SetProperty(ref _am10, value); } }
        private object _am11 = (double)1;
        public double AM11 { get { return Convert.ToDouble(_am11); } set { SetProperty(ref _am11, value); } }
        /// <summary>
        /// PM12 opens the third group of six. With AM12 at position 0 it sits at position 12, the
        /// start of the PM12–PM5 line.
        /// </summary>
        private object _pm12 = (double)1;
        public double PM12 { get { return Convert.ToDouble(_pm12); } set { SetProperty(ref _pm12, value); } }
        private object _pm1 = (double)1;
        public double PM1 { get { return Convert.ToDouble(_pm1); } set { SetProperty(ref _pm1, value); } }
        private object _pm2 = (double)1;
        public double PM2 { get { return Convert.ToDouble(_pm2); } set { SetProperty(ref _pm2, value); } }
        private object _pm3 = (double)1;
        public double PM3 { get { return Convert.ToDouble(_pm3); } set { SetProperty(ref _pm3, value); } }
        private object _pm4 = (double)1;
        public double PM4 { get { return Convert.ToDouble(_pm4); } set { SetProperty(ref _pm4, value); } }
        private object _pm5 = (double)1;
        public double PM5 { get { return Convert.ToDouble(_pm5); } set { SetProperty(ref _pm5, value); } }
        private object _pm6 = (double)1;
        public double PM6 { get { return Convert.ToDouble(_pm6); } set { SetProperty(ref _pm6, value); } }
        private object _pm7 = (double)1;
        public double PM7 { get { return Convert.ToDouble(_pm7); } set { SetProperty(ref _pm7, value); } }
        private object _pm8 = (double)1;
        public double PM8 { get { return Convert.ToDouble(_pm8); } set { SetProperty(ref _pm8, value); } }
        private object _pm9 = (double)1;
        public double PM9 { get { return Convert.ToDouble(_pm9); } set { SetProperty(ref _pm9, value); } }
        private object _pm10 = (double)1;
        public double PM10 { get { return Convert.ToDouble(_pm10); } set { SetProperty(ref _pm10, value); } }
        private object _pm11 = (double)1;
        public double PM11 { get { return Convert.ToDouble(_pm11); } set { SetProperty(ref _pm11, value); } }

        internal override void ReadLine(string Line)
        {

        }
    }
}
