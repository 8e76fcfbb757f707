/*
 * Holds twelve month values, Jan through Dec, as boxed doubles behind double properties. Pattern
 * fills them from the two lines of a MONTHLY pattern, Jan–Jun from the header line and Jul–Dec
 * from the next, and writes them back split the same way.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class Monthly : SwmmObj
    {
        /// <summary>
        /// Each month defaults to 1, so months never read keep 1. After only the header line has
        /// been read, Jul through Dec still read as 1.
        /// </summary>
        private object _jan = (double)1;
        public double Jan { get { return Convert.ToDouble(_jan); } set { SetProperty(ref _jan, value); } }
        private object _feb = (double)1;
        public double Feb { get { return Convert.ToDouble(_feb); } set { SetProperty(ref _feb, value); } }
        private object _mar = (double)1;
        public double Mar { get { return Convert.ToDouble(_mar); } set { SetProperty(ref _mar, value); } }
        private object _apr = (double)1;
        public double Apr { get { return Convert.ToDouble(_apr); } set { SetProperty(ref _apr, value); } }
        private object _may = (double)1;
        public double May { get { return Convert.ToDouble(_may); } set { SetProperty(ref _may, value); } }
        private object _jun = (double)1;
        public double Jun { get { return Convert.ToDouble(_jun); } set { SetProperty(ref _jun, value); } }
        /// <summary>
        /// Jul begins the second group of six. It is read from the first continuation line at word
        /// 1 rather than word 2, because that line has no type word.
        /// </summary>
        private object _jul = (double)1;
        public double Jul { get { return Convert.ToDouble(_jul); } set { SetProperty(ref _jul, value); } }
        private object _aug = (double)1;
        public double Aug { get { return Convert.ToDouble(_aug); } set { SetProperty(ref _aug, value); } }
        private object _sep = (double)1;
        public double Sep { get { return Convert.ToDouble(_sep); } set { SetProperty(ref _sep, value); } }
        private object _oct = (double)1;
        public double Oct { get { return Convert.ToDouble(_oct); } set { SetProperty(ref _oct, value); } }
        private object _nov = (double)1;
        public double Nov { get { return Convert.ToDouble(_nov); } set { SetProperty(ref _nov, value); } }
        private object _dec = (double)1;
        public double Dec { get { return Convert.ToDouble(_dec); } set { SetProperty(ref _dec, value); } }

        internal override void ReadLine(string Line)
        {

        }
    }
}
