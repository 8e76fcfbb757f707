using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class Daily : SwmmObj
    {
        /// <summary>
        /// Each day starts at 1, so a day that Pattern never assigns keeps the value 1 when the
        /// pattern is written out.
        /// </summary>
        private object _sun = (double)1;
        public double Sun { get { return Convert.ToDouble(_sun); } set { SetProperty(ref _sun, value); } }
        private object _mon = (double)1;
        public double Mon { get { return Convert.ToDouble(_mon); } set { SetProperty(ref _mon, value); } }
        private object _tue = (double)1;
        public double Tue { get { return Convert.ToDouble(_tue); } set { SetProperty(ref _tue, value); } }
        private object _wed = (double)1;
        public double Wed { get { return Convert.ToDouble(_wed); } set { SetProperty(ref _wed, value); } }
        private object _thu = (double)1;
        public double Thu { get { return Convert.ToDouble(_thu); } set { SetProperty(ref _thu, value); } }
        private object _fri = (double)1;
        public double Fri { get { return Convert.ToDouble(_fri); } set { SetProperty(ref _fri, value); } }
        private object _sat = (double)1;
        public double Sat { get { return Convert.ToDouble(_sat); } set { SetProperty(ref _sat, value); } }

        internal override void ReadLine(string Line)
        {

        }
    }
}
