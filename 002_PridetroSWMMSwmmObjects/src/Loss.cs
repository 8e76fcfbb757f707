/*
 * Holds a link's minor loss settings under the link's name: entry, exit and average loss
 * coefficients, flap gate text and seepage. They are parsed from one input line and written back
 * as one line. Values are stored as objects and converted on each read.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public class Loss : NamedObj, ILoss
    {
        #region "性质"

        /// <summary>
        /// 入口损失系数
        /// </summary>
        public double EntryLossCoef
        {
            get { return System.Convert.ToDouble(_entryLossCoef); }
            set { SetProperty(ref _entryLossCoef, value); }
        }

        /// <summary>
        /// 出口损失系数
        /// </summary>
        public double ExitLossCoef
        {
            get { return System.Convert.ToDouble(_exitLossCoef); }
            set { SetProperty(ref _exitLossCoef, value); }
        }

        /// <summary>
        /// 沿管道的平均损失系数
        /// </summary>
        public double AvgLossCoef
        {
            get { return System.Convert.ToDouble(_avgLossCoef); }
            set { SetProperty(ref _avgLossCoef, value); }
        }

        /// <summary>
        /// 是否设置防止回流的闸门
        /// </summary>
        public string FlapGate
        {
            get { return System.Convert.ToString(_flapGate); }
            set { SetProperty(ref _flapGate, value); }
        }

        /// <summary>
        /// 由于壁面渗漏而损失的速度
        /// </summary>
        public double Seepage
        {
            get { return System.Convert.ToDouble(_seepage); }
            set { SetProperty(ref _seepage, value); }
        }
        #endregion

        #region "文本处理方法"

        public override string ToString()
        {
            // A loss with all default values writes an empty string, so it leaves no line in the
            // output. The defaults are three zero coefficients, flap gate "NO" and zero seepage.
            // The flap gate check is on exact text, so "no" does not count as the default.
            if (System.Convert.ToDouble(_entryLossCoef) == 0.0 && System.Convert.ToDouble(_exitLossCoef) == 0.0 && System.Convert.ToDouble(_avgLossCoef) == 0.0  && System.Convert.ToString(_flapGate) == "NO" && System.Convert.ToDouble(_seepage) == 0.0)
            {
                return "";
            }
            // The name is padded to 16 and each coefficient to 8. The flap gate is padded to 16,
            // and seepage is written last without padding.
            return _name.PadRight(16) + " " + _entryLossCoef.ToString().PadRight(8) + " " + _exitLossCoef.ToString().PadRight(8) + " " + _avgLossCoef.ToString().PadRight(8) + " " + _flapGate.ToString().PadRight(16) + " "+_seepage.ToString();
        }

        /// <summary>
        /// Needs six tokens in order: name, entry, exit, average, flap gate, seepage. Fewer tokens,
        /// or a non-numeric coefficient or seepage, throw.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            string[] arrLine = Func.SplitLine(Line);
            _name = arrLine[0];
            _entryLossCoef = double.Parse(arrLine[1]);
            _exitLossCoef = double.Parse(arrLine[2]);
            _avgLossCoef = double.Parse(arrLine[3]);
            _flapGate = arrLine[4];
            _seepage = double.Parse(arrLine[5]);
        }
        #endregion

        #region "字段"

        private object _entryLossCoef = 0.0;
        private object _exitLossCoef = 0.0;
        private object _avgLossCoef = 0.0;
        private object _flapGate = "NO";
        private object _seepage = 0.0;

        #endregion
    }
}
