/*
 * Represents a weir link with ten settings beyond its end nodes. Each setting sits in an object
 * field behind a property whose setter passes its own name to SetProperty. ReadLine fills the
 * fields straight from one line split by Func.SplitLine, and ToString writes them in the same
 * column order, after a description line when one is set. A record has 10, 12 or 13 fields. Road
 * width and surface are read only for ROADWAY weirs, and the curve only from the 13th field, so
 * ToString writes "*" fillers where needed to keep a curve in that position.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 堰
    /// </summary>
    public class Weir : Link, IWeir
    {
        /// <summary>
        /// 类型
        /// </summary>
        public string Type
        {
            get { return Convert.ToString(this._type); }
            set { this.SetProperty(ref this._type, "Type", value); }
        }
        /// <summary>
        /// 入口
        /// </summary>
        public double InOffset
        {
            get { return Convert.ToDouble(this._inOffset); }
            set { this.SetProperty(ref this._inOffset, "InOffset", value); }
        }
        /// <summary>
        /// 流出系数
        /// </summary>
        public double DsCoef
        {
            get { return Convert.ToDouble(this._dsCoef); }
            set { this.SetProperty(ref this._dsCoef, "DsCoef", value); }
        }
        /// <summary>
        /// 逆流闸门
        /// </summary>
        public string FlapGate
        {
            get { return Convert.ToString(this._flapGate); }
            set { this.SetProperty(ref this._flapGate, "FlapGate", value); }
        }
        /// <summary>
        /// 末端收缩
        /// </summary>
        public double EndCont
        {
            get { return Convert.ToDouble(this._endCont); }
            set { this.SetProperty(ref this._endCont, "EndCont", value); }
        }
        /// <summary>
        /// 末端系数
        /// </summary>
        public double EndCoef
        {
            get { return Convert.ToDouble(this._endCoef); }
            set { this.SetProperty(ref this._endCoef, "EndCoef", value); }
        }
        /// <summary>
        /// 可超载
        /// </summary>
        public string CanSur
        {
            get { return Convert.ToString(this._canSur); }
            set { this.SetProperty(ref this._canSur, "CanSur", value); }
        }
        /// <summary>
        /// 道路宽度
        /// </summary>
        public double RoadWidth
        {
            get { return Convert.ToDouble(this._roadWidth); }
            set { this.SetProperty(ref this._roadWidth, "RoadWidth", value); }
        }
        /// <summary>
        /// 路面
        /// </summary>
        public string RoadSurf
        {
            get { return Convert.ToString(this._roadSurf); }
            set { this.SetProperty(ref this._roadSurf, "RoadSurf", value); }
        }
        /// <summary>
        /// 系数曲线
        /// </summary>
        public string CoefCurve
        {
            get { return Convert.ToString(this._coefCurve); }
            set { this.SetProperty(ref this._coefCurve, "CoefCurve", value); }
        }


        /// <summary>
        /// A new weir starts as TRANSVERSE with DsCoef 3.33, FlapGate "NO", CanSur "YES", zero
        /// offset and end values, and no road surface or curve.
        /// </summary>
        private object _type = "TRANSVERSE";
        private object _inOffset = 0.0;
        private object _dsCoef = 3.33;
        private object _flapGate = "NO";
        private object _endCont = 0.0;
        private object _endCoef = 0.0;
        private object _canSur = "YES";
        private object _roadWidth = 0.0;
        private object _roadSurf = string.Empty;
        private object _coefCurve = string.Empty;

        public override string ToString()
        {
            string str = "";
            // A description that is empty or only whitespace adds no line. Otherwise the formatted
            // description comes first, ended by \r\n.
            if (this._descrip.ToString().Trim() != "")
                str = StdStrForDescription(this._descrip.ToString()) + "\r\n";
            // With no curve the line ends at the last field in use. That is the road surface for
            // ROADWAY and CanSur for every other type. An empty road surface is written as "*",
            // so its column stays filled.
            if (this._coefCurve.ToString() == string.Empty)
            {
                // Type is compared exactly with "ROADWAY"; any other text, including a different
                // letter case, takes the shorter layout.
                if (this._type.ToString() == "ROADWAY")
                {
                    str = str + this._name.PadRight(16) + " "
                        + this._fromNode.ToString().PadRight(16) + " "
                        + this._toNode.ToString().PadRight(16) + " "
                        + this._type.ToString().PadRight(16) + " "
                        + this._inOffset.ToString().PadRight(8) + " "
                        + this._dsCoef.ToString().PadRight(8) + " "
                        + this._flapGate.ToString().PadRight(16) + " "
                        + this._endCont.ToString().PadRight(8) + " "
                        + this._endCoef.ToString().PadRight(8) + " "
                        + this._canSur.ToString().PadRight(16) + " "
                        + this._roadWidth.ToString().PadRight(8) + " "
                        + (this._roadSurf.ToString() == string.Empty ? "*" : this._roadSurf.ToString());
                }
                else
                {
                    // Ten fields, ending unpadded at CanSur; these are the ten that ReadLine reads
                    // for a non-ROADWAY weir.
                    str = str + this._name.PadRight(16) + " "
                        + this._fromNode.ToString().PadRight(16) + " "
                        + this._toNode.ToString().PadRight(16) + " "
                        + this._type.ToString().PadRight(16) + " "
                        + this._inOffset.ToString().PadRight(8) + " "
                        + this._dsCoef.ToString().PadRight(8) + " "
                        + this._flapGate.ToString().PadRight(16) + " "
                        + this._endCont.ToString().PadRight(8) + " "
                        + this._endCoef.ToString().PadRight(8) + " "
                        + this._canSur.ToString();

                }
            }
            else
            {
                if (this._type.ToString() == "ROADWAY")
                {
                    // Thirteen fields: road width and surface in columns 11 and 12, then the curve
                    // in column 13, which is where ReadLine looks for it.
                    str = str + this._name.PadRight(16) + " "
                        + this._fromNode.ToString().PadRight(16) + " "
                        + this._toNode.ToString().PadRight(16) + " "
                        + this._type.ToString().PadRight(16) + " "
                        + this._inOffset.ToString().PadRight(8) + " "
                        + this._dsCoef.ToString().PadRight(8) + " "
                        + this._flapGate.ToString().PadRight(16) + " "
                        + this._endCont.ToString().PadRight(8) + " "
                        + this._endCoef.ToString().PadRight(8) + " "
                        + this._canSur.ToString().PadRight(16) + " "
                        + this._roadWidth.ToString().PadRight(8) + " "
                        + (this._roadSurf.ToString() == string.Empty ? "*" : this._roadSurf.ToString()).PadRight(16) + " "
                        + this._coefCurve.ToString();
                }
                else
                {
                    // The two "*" fillers hold the road width and surface columns that a
                    // non-ROADWAY weir does not use, so the curve stays the 13th field. Example:
                    // weir W1 from J1 to J2, TRANSVERSE, curve C1, with defaults elsewhere, is
                    // written as W1 J1 J2 TRANSVERSE 0 3.33 NO 0 0 YES * * C1, padding aside.
                    // Reading that line back skips both fillers and, since it has 13 fields, sets
                    // CoefCurve to C1.
                    str = str + this._name.PadRight(16) + " "
                        + this._fromNode.ToString().PadRight(16) + " "
                        + this._toNode.ToString().PadRight(16) + " "
                        + this._type.ToString().PadRight(16) + " "
                        + this._inOffset.ToString().PadRight(8) + " "
                        + this._dsCoef.ToString().PadRight(8) + " "
                        + this._flapGate.ToString().PadRight(16) + " "
                        + this._endCont.ToString().PadRight(8) + " "
                        + this._endCoef.ToString().PadRight(8) + " "
                        + this._canSur.ToString().PadRight(16) + " "
                        + "*".PadRight(8) + " "
                        + "*".PadRight(16) + " "
                        + this._coefCurve.ToString();

                }
            }
            return str;
        }

        internal override void ReadLine(string Line)
        {
            string[] Args = Func.SplitLine(Line);

            // Fields 0 to 9 are always read, so every line needs at least ten. Values go straight
            // into the fields rather than through the property setters.
            this._name = Args[0];
            this._fromNode = Args[1];
            this._toNode = Args[2];
            this._type = Args[3];
            // double.Parse uses the current culture. ToString writes numbers the same way, and
            // Project sets the invariant culture for both, so a file round-trips on any machine.
            this._inOffset = double.Parse(Args[4]);
            this._dsCoef = double.Parse(Args[5]);
            this._flapGate = Args[6];
            this._endCont = double.Parse(Args[7]);
            this._endCoef = double.Parse(Args[8]);
            this._canSur = Args[9];
            // Only a ROADWAY line has columns 11 and 12 read, so it needs at least twelve fields.
            // For other types those columns, "*" when written by ToString, are skipped, and road
            // width and surface keep their current values.
            if (this._type.ToString() == "ROADWAY")
            {
                this._roadWidth = double.Parse(Args[10]);
                this._roadSurf = Args[11] == "*" ? string.Empty : Args[11];
            }
            // The curve is taken only when the field count is exactly 13. With 10 or 12 fields,
            // CoefCurve keeps its current value, which is empty on a new weir.
            if (Args.Length == 13)
            {
                this._coefCurve = Args[12];
            }
        }
    }
}
