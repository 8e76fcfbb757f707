/*
 * Describes a named groundwater aquifer with twelve numeric parameters and an optional evaporation
 * pattern name, parsed from and written to one input line. Aquifers collects the aquifers. As a
 * listener, it keeps each aquifer's pattern reference in step when a pattern is renamed or
 * removed.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class Aquifer : NamedObj, IAquifer
    {
        #region 成员变量
        /// <summary>
        /// Each parameter is stored as an object holding a double, or a string for the pattern, and
        /// its property converts it on every read.
        /// </summary>
        private object _porosity = 0.5;
        private object _wilt = 0.15;
        private object _fieldCap = 0.3;
        private object _conduct = 5.0;
        private object _conductSlope = 10.0;
        private object _tensionSlope = 15.0;
        private object _upEvapFrac = 0.35;
        private object _lowEvapDepth = 14.0;
        private object _lowGWLossRate = 0.002;
        private object _bottomElev = 0.0;
        private object _tableElev = 10.0;
        private object _unSatZoneMoist = 0.3;
        private object _upEvapPattern = "";
        #endregion
        #region 属性
        public double Porosity
        {
            get { return Convert.ToDouble(_porosity); }
            set { SetProperty(ref _porosity, value); }
        }

        public double Wilt
        {
            get { return Convert.ToDouble(_wilt); }
            set { SetProperty(ref _wilt, value); }
        }

        public double FieldCap
        {
            get { return Convert.ToDouble(_fieldCap); }
            set { SetProperty(ref _fieldCap, value); }
        }

        public double Conduct
        {
            get { return Convert.ToDouble(_conduct); }
            set { SetProperty(ref _conduct, value); }
        }

        public double ConductSlope
        {
            get { return Convert.ToDouble(_conductSlope); }
            set { SetProperty(ref _conductSlope, value); }
        }

        public double TensionSlope
        {
            get { return Convert.ToDouble(_tensionSlope); }
            set { SetProperty(ref _tensionSlope, value); }
        }

        public double UpEvapFrac
        {
            get { return Convert.ToDouble(_upEvapFrac); }
            set { SetProperty(ref _upEvapFrac, value); }
        }

        public double LowEvapDepth
        {
            get { return Convert.ToDouble(_lowEvapDepth); }
            set { SetProperty(ref _lowEvapDepth, value); }
        }

        public double LowGWLossRate
        {
            get { return Convert.ToDouble(_lowGWLossRate); }
            set { SetProperty(ref _lowGWLossRate, value); }
        }

        public double BottomElev
        {
            get { return Convert.ToDouble(_bottomElev); }
            set { SetProperty(ref _bottomElev, value); }
        }

        public double TableElev
        {
            get { return Convert.ToDouble(_tableElev); }
            set { SetProperty(ref _tableElev, value); }
        }

        public double UnsatZoneMoist
        {
            get { return Convert.ToDouble(_unSatZoneMoist); }
            set { SetProperty(ref _unSatZoneMoist, value); }
        }

        public string UpEvapPattern
        {
            get { return Convert.ToString(_upEvapPattern); }
            set { SetProperty(ref _upEvapPattern, value); }
        }
        #endregion 属性
        /// <summary>
        /// 将对象返回为字符串，以便写入INP文件
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Columns follow the same order that ReadLine parses: the name padded to 16
            // characters, then each number padded to 8. The pattern column is left out entirely
            // when empty, so the line then ends with the moisture value followed by a trailing
            // space.
            return _name.PadRight(16) + " " +
                _porosity.ToString().PadRight(8) + " " +
                _wilt.ToString().PadRight(8) + " " +
                _fieldCap.ToString().PadRight(8) + " " +
                _conduct.ToString().PadRight(8) + " " +
                _conductSlope.ToString().PadRight(8) + " " +
                _tensionSlope.ToString().PadRight(8) + " " +
                _upEvapFrac.ToString().PadRight(8) + " " +
                _lowEvapDepth.ToString().PadRight(8) + " " +
                _lowGWLossRate.ToString().PadRight(8) + " " +
                _bottomElev.ToString().PadRight(8) + " " +
                _tableElev.ToString().PadRight(8) + " " +
                _unSatZoneMoist.ToString().PadRight(8) + " " +
            (_upEvapPattern.ToString() == "" ? "" : _upEvapPattern.ToString().PadRight(16));
        }

        internal override void ReadLine(string Line)
        {
            string[] arr = Func.SplitLine(Line);
            // Requires at least 13 tokens, the name plus twelve numbers. double.Parse throws
            // FormatException on a non-numeric token.
            _name = arr[0];
            _porosity = double.Parse(arr[1]);
            _wilt = double.Parse(arr[2]);
            _fieldCap = double.Parse(arr[3]);
            _conduct = double.Parse(arr[4]);
            _conductSlope = double.Parse(arr[5]);
            _tensionSlope = double.Parse(arr[6]);
            _upEvapFrac = double.Parse(arr[7]);
            _lowEvapDepth = double.Parse(arr[8]);
            _lowGWLossRate = double.Parse(arr[9]);
            _bottomElev = double.Parse(arr[10]);
            _tableElev = double.Parse(arr[11]);
            _unSatZoneMoist = double.Parse(arr[12]);
            // Only a line with exactly 14 tokens sets the pattern. With 13 tokens the previous
            // value is kept, which is empty for a new aquifer.
            if (arr.Length == 14)
            {
                _upEvapPattern = arr[13];
            }
        }

    }

    internal class Aquifers : NamedObjs<Aquifer>
    {
        public Aquifers() : base(true)
        {
        }

        /// <summary>
        /// 参考曲线改动该对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnPatternNameChanged(object sender, NameChangedEventArgs e)
        {
            // Rename matching ignores case, so an aquifer using "pat1" follows a rename of "PAT1".
            foreach (var item in this)
            {
                if (item.UpEvapPattern.ToLower() == e.OldName.ToLower())
                {
                    item.UpEvapPattern = e.NewName;
                }
            }
        }

        public void OnPatternRemoved(object sender, EventArgs e)
        {
            // The sender is the removed pattern. Aquifers naming it with exactly the same case
            // have their pattern cleared, while the aquifers themselves are kept.
            string patternName = ((NamedObj)sender).Name;
            foreach (var item in this)
            {
                if (item.UpEvapPattern == patternName)
                {
                    item.UpEvapPattern = "";
                }
            }
        }

        public void ReadLine(string Line)
        {
            // Each line yields a new aquifer appended to the collection. No check for an existing
            // name is made here.
            Aquifer obj = new Aquifer();
            obj.ReadLine(Line);
            this.Add(obj);
        }
    }
}
