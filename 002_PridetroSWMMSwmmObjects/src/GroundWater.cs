/*
 * Stores one groundwater record: name, aquifer, node, surface elevation, three coefficients, two
 * exponents, surface water depth, and four optional trailing values kept as text. ReadLine fills
 * it from one whitespace-separated line, and ToString writes it back in padded columns. A "*" in
 * all four optional slots is collapsed to one "*" on output.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class GroundWater : NamedObj, IGroundWater
    {
        public GroundWater() { }
        /// <summary>
        /// The backing fields are object, and the getters convert. The numeric fields hold boxed
        /// doubles after ReadLine.
        /// </summary>
        private object _aquifer = string.Empty;
        public string Aquifer
        {
            get { return Convert.ToString(_aquifer); }
            set { SetProperty(ref _aquifer, value); }
        }

        /// <summary>
        /// "*" is also the value GroundWaters puts here when the linked node is removed.
        /// </summary>
        private object _node = "*";
        public string Node
        {
            get { return Convert.ToString(_node); }
            set { SetProperty(ref _node, value); }
        }

        private object _surfElev = 0.0;
        public double SurfElev
        {
            get { return Convert.ToDouble(_surfElev); }
            set { SetProperty(ref _surfElev, value); }
        }

        private object _a1Coef = 0.0;
        public double A1Coef
        {
            get { return Convert.ToDouble(_a1Coef); }
            set { SetProperty(ref _a1Coef, value); }
        }

        private object _b1Exp = 0.0;
        public double B1Exp
        {
            get { return Convert.ToDouble(_b1Exp); }
            set { SetProperty(ref _b1Exp, value); }
        }

        private object _a2Coef = 0.0;
        public double A2Coef
        {
            get { return Convert.ToDouble(_a2Coef); }
            set { SetProperty(ref _a2Coef, value); }
        }
        private object _b2Exp = 0.0;
        public double B2Exp
        {
            get { return Convert.ToDouble(_b2Exp); }
            set { SetProperty(ref _b2Exp, value); }
        }
        private object _a3Coef = 0.0;
        public double A3Coef
        {
            get { return Convert.ToDouble(_a3Coef); }
            set { SetProperty(ref _a3Coef, value); }
        }
        private object _surfWaterDepth = 0.0;
        public double SurfWaterDepth
        {
            get { return Convert.ToDouble(_surfWaterDepth); }
            set { SetProperty(ref _surfWaterDepth, value); }
        }

        /// <summary>
        /// These four stay text, so "*" or an empty value can be kept and written back as given.
        /// </summary>
        private object _thresTabElev = string.Empty;
        public string ThresTabElev
        {
            get { return Convert.ToString(_thresTabElev); }
            set { SetProperty(ref _thresTabElev, value); }
        }

        private object _bottomElev = string.Empty;
        public string BottomElev
        {
            get { return Convert.ToString(_bottomElev); }
            set { SetProperty(ref _bottomElev, value); }
        }

        private object _initWaterTabElev = string.Empty;
        public string InitWaterTabElev
        {
            get { return Convert.ToString(_initWaterTabElev); }
            set { SetProperty(ref _initWaterTabElev, value); }
        }

        private object _unsatZoneMoist = string.Empty;
        public string UnsatZoneMoist
        {
            get { return Convert.ToString(_unsatZoneMoist); }
            set { SetProperty(ref _unsatZoneMoist, value); }
        }

        /// <summary>
        /// Ten fixed columns are written first: name, aquifer and node padded to 16, the seven
        /// numbers padded to 8. The optional part follows.
        /// </summary>
        public override string ToString()
        {
            string output = "";
           
            output += _name.ToString().PadRight(16) + " " + _aquifer.ToString().PadRight(16) + " " +
                _node.ToString().PadRight(16) + " " + _surfElev.ToString().PadRight(8) + " " +
                _a1Coef.ToString().PadRight(8) + " " + _b1Exp.ToString().PadRight(8) + " " +
                _a2Coef.ToString().PadRight(8) + " " + _b2Exp.ToString().PadRight(8) + " " +
                _a3Coef.ToString().PadRight(8) + " " + _surfWaterDepth.ToString().PadRight(8) + " ";
            // Only when all four are "*" is a single "*" written. Otherwise each is written in its
            // own column, including empty ones.
            if (_thresTabElev.ToString() == "*" && _bottomElev.ToString() == "*" &&
                _initWaterTabElev.ToString() == "*" && _unsatZoneMoist.ToString() == "*")
                output += "*";
            else
                output += _thresTabElev.ToString().PadRight(8) + " " + _bottomElev.ToString().PadRight(8) + " " +
               _initWaterTabElev.ToString().PadRight(8) + " " + _unsatZoneMoist.ToString();

            return output;
        }

        /// <summary>
        /// Needs at least ten tokens, or the indexes throw IndexOutOfRangeException. Fields are
        /// assigned directly, not through the setters.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            string[] lines = Func.SplitLine(Line);
            _name = lines[0];
            _aquifer = lines[1];
            _node = lines[2];
            _surfElev = double.Parse(lines[3]);
            _a1Coef = double.Parse(lines[4]);
            _b1Exp = double.Parse(lines[5]);
            _a2Coef = double.Parse(lines[6]);
            _b2Exp = double.Parse(lines[7]);
            _a3Coef = double.Parse(lines[8]);
            _surfWaterDepth = double.Parse(lines[9]);
            // Exactly ten tokens means no optional values, so all four become "*". ToString then
            // writes them back as one "*".
            if (lines.Length == 10)
            {
                _thresTabElev = "*";
                _bottomElev = "*";
                _initWaterTabElev = "*";
                _unsatZoneMoist = "*";
            }
            else if (lines.Length > 10)
            {
                // With 11 to 13 tokens, only the given slots are overwritten. The rest keep their
                // earlier values, which is empty on a new object. With 11 tokens, for example, the
                // output has the given value followed by three empty columns.
                _thresTabElev = lines[10];
                if (lines.Length > 11)
                {
                    _bottomElev = lines[11];
                }
                if (lines.Length > 12)
                {
                    _initWaterTabElev = lines[12];
                }
                if (lines.Length > 13)
                {
                    _unsatZoneMoist = lines[13];
                }
            }
        }
    }
}
