/*
 * Reads and writes one outlet line: name, from and to nodes, offset, a rate-curve word, and then
 * fields chosen by that word. FUNCTIONAL/DEPTH and FUNCTIONAL/HEAD carry a coefficient and an
 * exponent, while TABULAR/DEPTH and TABULAR/HEAD carry a curve name, kept in TC_CN. ReadLine and
 * ToString use the same column order for each kind, and Outlets updates TC_CN when curves are
 * renamed or removed.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class Outlet : Link, IOutlet
    {
        private object _offset = (double)0;

        public double Offset
        {
            get { return Convert.ToDouble(_offset); }
            set { SetProperty(ref _offset, "Offset", value); }
        }
        /// <summary>
        /// Defaults to FUNCTIONAL/DEPTH, so a new outlet is written with FC_Coef 10 and FC_Exp 0.5.
        /// </summary>
        private object _rateCurve = "FUNCTIONAL/DEPTH";
        public string RateCurve
        {
            get { return Convert.ToString(_rateCurve); }
            set { SetProperty(ref _rateCurve, "RateCurve", value); }
        }
        private object _fc_Coef = (double)10;
        public double FC_Coef
        {
            get { return Convert.ToDouble(_fc_Coef); }
            set { SetProperty(ref _fc_Coef, "FC_Coef", value); }
        }
        private object _fc_Exp = .5;
        public double FC_Exp
        {
            get { return Convert.ToDouble(_fc_Exp); }
            set { SetProperty(ref _fc_Exp, "FC_Exp", value); }
        }
        private object _tc_CN = "*";
        public string TC_CN
        {
            get { return Convert.ToString(_tc_CN); }
            set { SetProperty(ref _tc_CN, "TC_CN", value); }
        }
        private object _flapGate = "NO";
        public string FlapGate
        {
            get { return Convert.ToString(_flapGate); }
            set { SetProperty(ref _flapGate, "FlapGate", value); }
        }

        public override string ToString()
        {
            string s = "";
            if (_descrip.ToString().Trim() != "")
            {
                s = StdStrForDescription(_descrip.ToString()) + "\r\n";
            }
            // A rate-curve word outside the four cases writes no data line, only the description
            // if there is one.
            switch (_rateCurve.ToString())
            {
                case "FUNCTIONAL/DEPTH":
                case "FUNCTIONAL/HEAD":
                    // Example: outlet OL1 from J1 to J2, offset 0, coefficient 10, exponent 0.5
                    // and gate NO give the columns OL1, J1, J2, 0, FUNCTIONAL/DEPTH, 10, 0.5, NO.
                    // Each column but the last is padded with spaces.
                    s = s +
                        _name.PadRight(16) + " " +
                        _fromNode.ToString().PadRight(16) + " " +
                        _toNode.ToString().PadRight(16) + " " +
                        _offset.ToString().PadRight(8) + " " +
                        _rateCurve.ToString().PadRight(16) + " " +
                        _fc_Coef.ToString().PadRight(16) + " " +
                        _fc_Exp.ToString().PadRight(8) + " " +
                        _flapGate.ToString();
                    break;
                case "TABULAR/DEPTH":
                case "TABULAR/HEAD":
                    s = s +
                        _name.PadRight(16) + " " +
                        _fromNode.ToString().PadRight(16) + " " +
                        _toNode.ToString().PadRight(16) + " " +
                        _offset.ToString().PadRight(8) + " " +
                        _rateCurve.ToString().PadRight(16) + " " +
                        _tc_CN.ToString().PadRight(16) + " " +
                        _flapGate.ToString();
                    break;
            }
            return s;
        }

        internal override void ReadLine(string Line)
        {
            string[] WordArray;
            WordArray = Func.SplitLine(Line);
            _name = WordArray[0];
            _fromNode = WordArray[1];
            _toNode = WordArray[2];
            // Double.Parse uses the current culture and throws FormatException on a non-numeric
            // offset.
            _offset = Double.Parse(WordArray[3]);
            _rateCurve = WordArray[4];
            // A functional line needs at least eight words and a tabular one seven; fewer throw
            // IndexOutOfRangeException. An unknown rate-curve word leaves the remaining fields at
            // their previous values.
            switch (_rateCurve)
            {
                case "FUNCTIONAL/DEPTH":
                case "FUNCTIONAL/HEAD":
                    _fc_Coef = Double.Parse(WordArray[5]);
                    _fc_Exp = Double.Parse(WordArray[6]);
                    _flapGate = WordArray[7];
                    break;
                case "TABULAR/DEPTH":
                case "TABULAR/HEAD":
                    _tc_CN = WordArray[5];
                    _flapGate = WordArray[6];
                    break;
            }
        }
    }
}
