/*
 * Holds the map extent and units from the input's map section. ReadLine parses one line at a time,
 * while Lines reads and writes the whole section as text. ToString and the Lines getter build the
 * same two lines. Both parsers accept a DIMENSIONS line with four numbers and a UNITS or Units
 * line with one token, and ignore any other keyword.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 与SwmmObj有关的结构性的辅助类-地图参数对象，输入文件的[Map]部分
    /// </summary>
    internal class Map : SwmmObj, IMap
    {
        #region "性质"

        /// <summary>
        /// 左下角X坐标
        /// </summary>
        public double XMin
        {
            get { return System.Convert.ToDouble(_xMin); }
            set { SetProperty(ref _xMin, value); }
        }

        /// <summary>
        /// 左下角Y坐标
        /// </summary>
        public double YMin
        {
            get { return System.Convert.ToDouble(_yMin); }
            set { SetProperty(ref _yMin, value); }
        }

        /// <summary>
        /// 右上角X坐标
        /// </summary>
        public double XMax
        {
            get { return System.Convert.ToDouble(_xMax); }
            set { SetProperty(ref _xMax, value); }
        }

        /// <summary>
        /// 右上角Y坐标
        /// </summary>
        public double YMax
        {
            get { return System.Convert.ToDouble(_yMax); }
            set { SetProperty(ref _yMax, value); }
        }

        /// <summary>
        /// 地图单位
        /// </summary>
        public string Unit
        {
            get { return System.Convert.ToString(_unit); }
            set { SetProperty(ref _unit, value); }
        }
        #endregion

        #region "文本处理方法"

        /// <summary>
        /// 地图参数对象的ReadLine方法
        /// </summary>
        /// <param name="Line"></param>
        internal override void ReadLine(string Line)
        {
            string[] arrLine = Func.SplitLine(Line);
            // The keyword match is exact. DIMENSIONS must be upper case, and only the spellings
            // UNITS and Units set the unit.
            if (arrLine[0] == "DIMENSIONS")
            {
                // Tokens are x min, y min, x max and y max. Fewer than five tokens, or a
                // non-numeric value, throw.
                _xMin = double.Parse(arrLine[1]);
                _yMin = double.Parse(arrLine[2]);
                _xMax = double.Parse(arrLine[3]);
                _yMax = double.Parse(arrLine[4]);
            }
            else if(arrLine[0]=="UNITS" || arrLine[0]=="Units")
            {
                _unit = arrLine[1];
            }
        }

        /// <summary>
        /// 地图参数对象的ToString方法，输出每一行的参数
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Each coordinate is padded to 18 after a keyword padded to 16, and both lines end
            // with CRLF.
            return "DIMENSIONS".PadRight(16) + " " + _xMin.ToString().PadRight(18) + " " + _yMin.ToString().PadRight(18) + " " + _xMax.ToString().PadRight(18) + " " + _yMax.ToString().PadRight(18) + "\r\n" + "UNITS".PadRight(16) + " " + _unit + "\r\n";
        }

        /// <summary>
        /// IMap接口内定义的文本框信息显示需要的字符串
        /// </summary>
        public string Lines
        {
            get
            {
                return "DIMENSIONS".PadRight(16) + " " + _xMin.ToString().PadRight(18) + " " + _yMin.ToString().PadRight(18) + " " + _xMax.ToString().PadRight(18) + " " + _yMax.ToString().PadRight(18) + "\r\n" + "UNITS".PadRight(16) + " " + _unit + "\r\n"  ;
            }
            set
            {
                // An empty string leaves every field unchanged.
                if (value == string.Empty)
                    return;
                var arrLine = Func.SplitLines(value);
                int i = 0;
                while (i < arrLine.Length)
                {
                    try
                    {
                        // Blank lines and lines starting with ';' are skipped as comments.
                        if (arrLine[i] == "" || Func.Left(arrLine[i], 1) == ";")
                        {
                            ++i;
                        }
                        else
                        {
                            var l = Func.SplitLine(arrLine[i]);
                            if (l[0] == "DIMENSIONS")
                            {
                                // Fields are assigned directly rather than through the property
                                // setters. Values set by earlier lines stay set if a later line
                                // fails.
                                _xMin = double.Parse(l[1]);
                                _yMin = double.Parse(l[2]);
                                _xMax = double.Parse(l[3]);
                                _yMax = double.Parse(l[4]);
                            }
                            else if(l[0]=="UNITS" || l[0] == "Units")
                            {
                                _unit = l[1];
                            }
                            ++i;
                        }
                    }
                    catch
                    {
                        // Any failure on a line is rethrown as a plain Exception whose message is
                        // that line's text.
                        throw new Exception(arrLine[i]);
                    }

                }
            }
        }
        #endregion

        #region "字段"

        /// <summary>
        /// The defaults give an extent from (0, 0) to (10000, 10000), with unit "None".
        /// </summary>
        private object _xMin = double.Parse(10000.ToString()) - double.Parse(10000.ToString());
        private object _yMin = double.Parse(10000.ToString()) - double.Parse(10000.ToString());
        private object _xMax = double.Parse(10000.ToString());
        private object _yMax = double.Parse(10000.ToString());
        private object _unit = "None";

        #endregion
    }
}
