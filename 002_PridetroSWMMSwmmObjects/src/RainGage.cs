/*
 * Represents one rain gage record: a format, recording interval, scale factor and data source,
 * plus either a time series name or a file path, station id and units, depending on the source.
 * Every value sits in an object field changed through SetProperty and exposed as a string, even
 * the numeric scale factor. ReadLine splits a line and fills the fields for the source it names,
 * and ToString writes the matching layout back, so the two switches on the source must stay
 * aligned.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 降雨计
    /// </summary>
    public class RainGage : NamedObj,IRainGage
    {
        private object _descrip = string.Empty;
        /// <summary>
        /// 解释
        /// </summary>
        public string Descrip
        {
            get
            {
                return Convert.ToString(_descrip);
            }
            set
            {
                SetProperty(ref _descrip, value);
            }
        }

        private object _format = "INTENSITY";
        /// <summary>
        /// 格式，VOLUK,INTENSITY
        /// </summary>
        public string Format
        {
            get
            {
                return Convert.ToString(_format);
            }
            set
            {
                SetProperty(ref _format, value);
            }
        }

        private object _interval = "1:00";
        /// <summary>
        /// 降雨过程的时间间隔
        /// </summary>
        public string Interval
        {
            get
            {
                return Convert.ToString(_interval);
            }
            set
            {
                SetProperty(ref _interval, value);
            }
        }

        /// <summary>
        /// Starts as the double 1.0 but holds the raw token text after ReadLine, so the string
        /// getter returns whatever form was last read or set.
        /// </summary>
        private object _scf = 1.0;
        /// <summary>
        /// 调整因子
        /// </summary>
        public string SCF
        {
            get
            {
                return Convert.ToString(_scf);
            }
            set
            {
                SetProperty(ref _scf, value);
            }
        }

        private object _source = "TIMESERIES";
        /// <summary>
        /// 降雨过程类型
        /// </summary>
        public string Source
        {
            get
            {
                return Convert.ToString(_source);
            }
            set
            {
                SetProperty(ref _source, value);
            }
        }

        private object _ts = "*";
        /// <summary>
        /// 时间序列名
        /// </summary>
        public string TS
        {
            get
            {
                return Convert.ToString(_ts);
            }
            set
            {
                SetProperty(ref _ts, value);
            }
        }

        /// <summary>
        /// Used only by the FILE layout, where ToString wraps it in double quotes.
        /// </summary>
        private object _file = "";
        public string File
        {
            get
            {
                return Convert.ToString(_file);
            }
            set
            {
                SetProperty(ref _file, value);
            }
        }

        private object _staID = "*";
        public string StaID
        {
            get
            {
                return Convert.ToString(_staID);
            }
            set
            {
                SetProperty(ref _staID, value);
            }
        }

        private object _units = "MM";
        /// <summary>
        /// MM或INCHES
        /// </summary>
        public string Units
        {
            get
            {
                return Convert.ToString(_units);
            }
            set
            {
                SetProperty(ref _units, value);
            }
        }

        /// <summary>
        /// 复写ToString方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string Temp = string.Empty;
            // There is no Trim here, so a description of only spaces still produces a description
            // line.
            if(_descrip.ToString() != string.Empty)
            {
                Temp = StdStrForDescription(_descrip.ToString()) + "\r\n";
            }
            // Source must equal one of the two upper-case keywords exactly. For any other value,
            // ToString returns only the description part, or an empty string when there is none.
            switch (_source)
            {
                case "TIMESERIES":
                   Temp = Temp+
                        _name.PadRight(16) + " " +
                        _format.ToString().PadRight(16) + " " +
                        _interval.ToString().PadRight(16) + " " +
                        _scf.ToString().PadRight(8) + " " +
                        _source.ToString().PadRight(16) + " " +
                        _ts.ToString(); break;
                // The FILE layout replaces the series name with the quoted path, the station id
                // and the units. That gives eight fields after the optional description line.
                case "FILE":
                   Temp= Temp+
                        _name.PadRight(16) + " " +
                        _format.ToString().PadRight(16) + " " +
                        _interval.ToString().PadRight(16) + " " +
                        _scf.ToString().PadRight(8) + " " +
                        _source.ToString().PadRight(16) + " " +
                        ("\"" + _file.ToString() + "\"").PadRight(16) + " " +
                        _staID.ToString().PadRight(16) + " " +
                        _units.ToString(); break;
            }
            return Temp;
        }

        /// <summary>
        /// Reads the five common fields, then the source-specific ones. The source is upper-cased,
        /// so a lower-case keyword in the text still selects a layout. A TIMESERIES line needs six
        /// tokens and a FILE line eight, or indexing throws. Fields of the other layout keep their
        /// previous values.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            var TempArr = Func.SplitLineWithIgnoringQuota(Line);
            _name = TempArr[0];
            _format = TempArr[1];
            _interval = TempArr[2];
            _scf = TempArr[3];
            _source = TempArr[4].ToUpper();
            switch (_source)
            {
                case "TIMESERIES":
                    _ts = TempArr[5]; break;
                case "FILE":
                    _file = TempArr[5];
                    _staID = TempArr[6];
                    _units = TempArr[7]; break;
            }
        }
    }
}
