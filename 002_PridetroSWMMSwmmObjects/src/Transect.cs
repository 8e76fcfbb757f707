/*
 * Describes one cross-section: three NC values, an X1 header holding the name plus bank and
 * modifier values, and the GR points held in _collection. Transects feeds it the NC, X1 and GR
 * lines one at a time through ReadLine. ToString rebuilds those lines, preceded by a description
 * comment when Descrip is set.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 天然断面输入
    /// </summary>
    public class Transect : NamedObjWithCollection<GR>, ITransect
    {
        #region 字段
        /// <summary>
        /// NLeft, NRight and NChannel start at 0.01, and the bank, meander and modifier values
        /// start at 0.0 until an NC or X1 line is read.
        /// </summary>
        private object _nLeft = 0.01;

        private object _nRight = 0.01;

        private object _nChannel = 0.01;

        private object _leftBank = 0.0;

        private object _rightBank = 0.0;

        private object _meander = 0.0;

        private object _stationMod = 0.0;

        private object _elevMod = 0.0;
        private object _descrip = string.Empty;
        #endregion

        #region 属性
        public double NLeft
        {
            get { return Convert.ToDouble(_nLeft); }
            set { SetProperty(ref _nLeft, value); }
        }

        public double NRight
        {
            get { return Convert.ToDouble(_nRight); }
            set { SetProperty(ref _nRight, value); }
        }

        public double NChannel
        {
            get { return Convert.ToDouble(_nChannel); }
            set { SetProperty(ref _nChannel, value); }
        }

        public double LeftBank
        {
            get { return Convert.ToDouble(_leftBank); }
            set { SetProperty(ref _leftBank, value); }
        }

        public double RightBank
        {
            get { return Convert.ToDouble(_rightBank); }
            set { SetProperty(ref _rightBank, value); }
        }

        public double Meander
        {
            get { return Convert.ToDouble(_meander); }
            set { SetProperty(ref _meander, value); }
        }

        public double StationMod
        {
            get { return Convert.ToDouble(_stationMod); }
            set { SetProperty(ref _stationMod, value); }
        }

        public double ElevMod
        {
            get { return Convert.ToDouble(_elevMod); }
            set { SetProperty(ref _elevMod, value); }
        }

        public string Descrip
        {
            get { return Convert.ToString(_descrip); }
            set { SetProperty(ref _descrip, value); }
        }
        #endregion

        #region 方法
        /// <summary>
        /// Dispatches on the first token and ignores any other keyword. Values are assigned to the
        /// fields directly, not through the property setters.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            string[] LineArr = Func.SplitLine(Line);
            switch (LineArr[0])
            {
                case "NC":
                    _nLeft = double.Parse(LineArr[1]);
                    _nRight = double.Parse(LineArr[2]);
                    _nChannel = double.Parse(LineArr[3]);
                    break;
                // X1 keeps the name at token 1 and numbers at tokens 3, 4, 7, 8 and 9; tokens 2, 5
                // and 6 are not read. Transects waits for this name before adding the transect.
                case "X1":
                    _name = LineArr[1];
                    _leftBank = double.Parse(LineArr[3]);
                    _rightBank = double.Parse(LineArr[4]);
                    _meander = double.Parse(LineArr[7]);
                    _stationMod = double.Parse(LineArr[8]);
                    _elevMod = double.Parse(LineArr[9]);
                    break;
                case "GR":
                    // The values after GR are taken in pairs, elevation first and then station, so
                    // they must come in pairs. For example, "GR 2.39 0.0 2.39 9.68" adds (2.39,
                    // 0.0) and (2.39, 9.68). Further GR lines keep appending to the same list.
                    for (int i = 1; i < LineArr.Length; i = i + 2)
                    {
                        _collection.Add(new GR { Elevation = double.Parse(LineArr[i]), Station = double.Parse(LineArr[i + 1]) });
                    }
                    break;
            }
        }
        /// <summary>
        /// Joins the description, NC, X1 and GR lines with CRLF, with no newline after the last GR
        /// line; with no points, the text ends with the X1 line's CRLF. The X1 line writes the
        /// name, an empty padded column, the GR point count taken from _collection, the two banks,
        /// two fixed 0.0 columns, then the meander and the two modifiers.
        /// </summary>
        public override string ToString()
        {
            //// 第一行：描述
            string Stroutput1 = "";
            if (_descrip.ToString().Trim() != "")
            {
                // The description is checked after trimming but passed on untrimmed.
                Stroutput1 = StdStrForDescription(_descrip.ToString()) + "\r\n";
            }
            //// 第二行：断面Manning值
            //NC  0.01   0.01   0.01
            //// 第三行：断面名称
            //X1        47  79.91    0.0  53.08   0.0   0.00   0.00   0.000000       0.0       0.0
            //// 第四行：断面GR数据
            //GR   2.39 0.0 2.39 9.68 2.73 28.85 2.84 53.08 1.68 60.34 1.68 69.19 1.47 71.43 1.18 75.63
            //GR   1.18 76.59 1.40 79.91
            string tmpStr1 = "";
            // Starts a new GR line every five points; for example, seven points give one line of
            // five pairs and one of two. Each value is padded to 8, and every pair is followed by
            // a space except the very last one.
            for (int i = 0; i < _collection.Count; i++)
            {
                if (i == 0)
                {
                    tmpStr1 = "GR ";
                }
                else if (i % 5 == 0)
                {
                    tmpStr1 += "\r\n" + "GR ";
                }

                if (i == _collection.Count - 1)
                {
                    tmpStr1 = tmpStr1 + _collection[i].Elevation.ToString().PadRight(8) + " " + _collection[i].Station.ToString().PadRight(8);
                }
                else
                {
                    tmpStr1 = tmpStr1 + _collection[i].Elevation.ToString().PadRight(8) + " " + _collection[i].Station.ToString().PadRight(8) + " ";
                }
            }
            //// 将各行内容整合并返回
            string temStr1 = Stroutput1 + ""
                + "NC " + _nLeft.ToString().PadRight(8) + " " + _nRight.ToString().PadRight(8) + " " + _nChannel.ToString().PadRight(8) + "\r\n"//第二行
                + "X1 " + _name.ToString().PadRight(8) + " " + "".PadRight(8) + " " + _collection.Count.ToString().PadRight(8) + " " + _leftBank.ToString().PadRight(8) + " " + _rightBank.ToString().PadRight(8) + " " + "0.0".PadRight(8) + " " + "0.0".PadRight(8) + " " + _meander.ToString().PadRight(8) + " " + _stationMod.ToString().PadRight(8) + " " + _elevMod.ToString().PadRight(8) + "\r\n"//第三行
                + tmpStr1;//第四行
            return temStr1;
        }
        #endregion
    }
}
