using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// [TEMP]各土地利用的积雪深度与实际降水深度的比值
    /// </summary>
    public class DepthRatio : SwmmObj
    {
        #region 字段
        /// <summary>
        /// Each field stays boxed as object, and its getter converts it to double on every read.
        /// </summary>
        private object _r0;

        private object _r1;

        private object _r2;

        private object _r3;

        private object _r4;

        private object _r5;

        private object _r6;

        private object _r7;

        private object _r8;

        private object _r9;
        #endregion

        #region 属性
        public double R0
        {
            get { return Convert.ToDouble(_r0); }
            set { SetProperty(ref _r0, value); }
        }

        public double R1
        {
            get { return Convert.ToDouble(_r1); }
            set { SetProperty(ref _r1, value); }
        }

        public double R2
        {
            get { return Convert.ToDouble(_r2); }
            set { SetProperty(ref _r2, value); }
        }

        public double R3
        {
            get { return Convert.ToDouble(_r3); }
            set { SetProperty(ref _r3, value); }
        }

        public double R4
        {
            get { return Convert.ToDouble(_r4); }
            set { SetProperty(ref _r4, value); }
        }

        public double R5
        {
            get { return Convert.ToDouble(_r5); }
            set { SetProperty(ref _r5, value); }
        }

        public double R6
        {
            get { return Convert.ToDouble(_r6); }
            set { SetProperty(ref _r6, value); }
        }

        public double R7
        {
            get { return Convert.ToDouble(_r7); }
            set { SetProperty(ref _r7, value); }
        }

        public double R8
        {
            get { return Convert.ToDouble(_r8); }
            set { SetProperty(ref _r8, value); }
        }

        public double R9
        {
            get { return Convert.ToDouble(_r9); }
            set { SetProperty(ref _r9, value); }
        }
        #endregion

        /// <summary>
        /// Assigns the fields directly rather than through the setters, so building a default set
        /// does not go through SetProperty.
        /// </summary>
        public DepthRatio()
        {
            _r0 = 1.0;
            _r1 = 1.0;
            _r2 = 1.0;
            _r3 = 1.0;
            _r4 = 1.0;
            _r5 = 1.0;
            _r6 = 1.0;
            _r7 = 1.0;
            _r8 = 1.0;
            _r9 = 1.0;
        }
        #region 方法
        internal override void ReadLine(string Line)
        {
        }

        #endregion
    }
}
