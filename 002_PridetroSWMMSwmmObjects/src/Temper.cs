/*
 * Reads and writes the section whose lines start with TIMESERIES, FILE, WINDSPEED, SNOWMELT or
 * ADC. Text arrives one line at a time through ReadLine or as a whole block through the Lines
 * setter. Both paths dispatch on the first token of each line and write straight into the fields
 * and the three child objects. ToString and the Lines getter turn the current state back into text
 * in a fixed order: the source line, WINDSPEED, SNOWMELT, then the IMPERVIOUS and PERVIOUS ADC
 * lines. The child objects are created once in the constructor, and their Edited events set
 * HasEdited here.
 */
using System;
using System.Text;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 气温，气温不能有多个
    /// </summary>
    public class Temper : SwmmObj, ITemper
    {
        #region 字段
        /// <summary>
        /// Holds "NONE", "TIMESERIES" or "FILE" as set by the constructor and the parsers. The
        /// writers compare it against these exact strings, so any other value writes no source line
        /// but still writes the lines after it.
        /// </summary>
        private object _tempType;

        /// <summary>
        /// The series name is used only when _tempType is "TIMESERIES"; an empty name suppresses
        /// the source line on output.
        /// </summary>
        private object _timeSeries;

        /// <summary>
        /// The path is stored without quotes; the writers add the quotes themselves.
        /// </summary>
        private object _file;

        /// <summary>
        /// This optional value follows the path on a FILE line. It is only overwritten when that
        /// line has exactly three tokens after the quote-aware split.
        /// </summary>
        private object _startDate;

        /// <summary>
        /// Either "FILE" or "MONTHLY". With "FILE", the monthly values in _monthAvg are kept but
        /// not written.
        /// </summary>
        private object _windSpeedType;

        /// <summary>
        /// _monthAvg, _snowMelt and _adc are created once in the constructor and exposed only
        /// through getters. The parsers fill them in place, and the Edited subscriptions made there
        /// stay attached.
        /// </summary>
        private Monthly _monthAvg;

        private SnowMelt _snowMelt;

        private ADC _adc;
        #endregion

        #region 属性
        /// <summary>
        /// 气温类型，类型为NONE、TIMESERIES和FILE之一
        /// </summary>
        public string TempType
        {
            get { return Convert.ToString(_tempType); }
            set { SetProperty(ref _tempType, value); }
        }

        public string TimeSeries
        {
            get { return Convert.ToString(_timeSeries); }
            set { SetProperty(ref _timeSeries, value); }
        }

        public string File
        {
            get { return Convert.ToString(_file); }
            set { SetProperty(ref _file, value); }
        }

        public string StartDate
        {
            get { return Convert.ToString(_startDate); }
            set { SetProperty(ref _startDate, value); }
        }

        /// <summary>
        /// 平均风速类型，类型为FILE或者MONTHLY
        /// </summary>
        public string WindSpeedType
        {
            get { return Convert.ToString(_windSpeedType); }
            set { SetProperty(ref _windSpeedType, value); }
        }

        public Monthly MonthAvg
        {
            get { return _monthAvg; }
        }

        public SnowMelt SnowMelt
        {
            get { return _snowMelt; }
        }

        public ADC ADC
        {
            get { return _adc; }
        }
        #endregion

        /// <summary>
        /// Because _tempType starts as "NONE", a new instance renders as an empty string. Wind
        /// speed defaults to MONTHLY with twelve zeros, so a WINDSPEED line is written as soon as a
        /// source is set.
        /// </summary>
        public Temper()
        {
            _tempType = "NONE";
            _timeSeries = "";
            _file = "";
            _startDate = "";
            _windSpeedType = "MONTHLY";
            _snowMelt = new SnowMelt();
            _monthAvg = new Monthly() { Jan = 0, Feb = 0, Mar = 0, Apr = 0, May = 0, Jun = 0, Jul = 0, Aug = 0, Sep = 0, Oct = 0, Nov = 0, Dec = 0 };
            _adc = new ADC();
            // Any Edited event from the three children is forwarded to this object's HasEdited
            // flag.
            _snowMelt.Edited += (sender, e) => { this.HasEdited = true; };
            _monthAvg.Edited += (sender, e) => { this.HasEdited = true; };
            _adc.Edited += (sender, e) => { this.HasEdited = true; };
        }

        #region 方法
        /// <summary>
        /// Parses one line of this section; the first token picks the branch and unknown keywords
        /// are ignored. The Temper fields are assigned directly rather than through the property
        /// setters, while child values go through the children's own setters. Blank and ';' lines
        /// are not filtered here, unlike in the Lines setter.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            string[] lineArr = Func.SplitLine(Line);
            switch (lineArr[0])
            {
                // A TIMESERIES line switches the source to a time series. An earlier FILE path and
                // start date are left in place but are no longer written.
                case "TIMESERIES":
                    _tempType = "TIMESERIES";
                    _timeSeries = lineArr[1];
                    break;
                case "FILE":
                    // The file name comes from this second split, not from lineArr: str[1] is the
                    // path and an optional str[2] is the start date. The writers wrap the path in
                    // quotes when they emit it.
                    string[] str = Func.SplitLineWithIgnoringQuota(Line);
                    _tempType = "FILE";
                    _file = str[1];
                    // With only a path, the start date keeps its previous value, so a later FILE
                    // line without a date does not clear an earlier one.
                    if (str.Length == 3)
                        _startDate = str[2];
                    break;
                case "WINDSPEED":
                    // A WINDSPEED line whose second token is neither FILE nor MONTHLY changes
                    // nothing.
                    switch (lineArr[1])
                    {
                        case "FILE":
                            _windSpeedType = "FILE";
                            break;
                        case "MONTHLY":
                            _windSpeedType = "MONTHLY";
                            // MONTHLY needs twelve values at tokens 2 to 13, January first. For
                            // example, "WINDSPEED MONTHLY 1.0 … 12.0" gives Jan = 1.0 and Dec =
                            // 12.0. With fewer tokens the indexer throws partway through, and the
                            // months already parsed keep their new values. double.Parse uses the
                            // current culture.
                            _monthAvg.Jan = double.Parse(lineArr[2]);
                            _monthAvg.Feb = double.Parse(lineArr[3]);
                            _monthAvg.Mar = double.Parse(lineArr[4]);
                            _monthAvg.Apr = double.Parse(lineArr[5]);
                            _monthAvg.May = double.Parse(lineArr[6]);
                            _monthAvg.Jun = double.Parse(lineArr[7]);
                            _monthAvg.Jul = double.Parse(lineArr[8]);
                            _monthAvg.Aug = double.Parse(lineArr[9]);
                            _monthAvg.Sep = double.Parse(lineArr[10]);
                            _monthAvg.Oct = double.Parse(lineArr[11]);
                            _monthAvg.Nov = double.Parse(lineArr[12]);
                            _monthAvg.Dec = double.Parse(lineArr[13]);
                            break;
                    }
                    break;
                case "SNOWMELT":
                    // The six values at tokens 1 to 6 map in order to DivTemp, AtiWeight,
                    // NegRatio, Elev, Lat and Lon, and ToString writes them back in the same
                    // order.
                    _snowMelt.DivTemp = double.Parse(lineArr[1]);
                    _snowMelt.AtiWeight = double.Parse(lineArr[2]);
                    _snowMelt.NegRatio = double.Parse(lineArr[3]);
                    _snowMelt.Elev = double.Parse(lineArr[4]);
                    _snowMelt.Lat = double.Parse(lineArr[5]);
                    _snowMelt.Lon = double.Parse(lineArr[6]);
                    break;
                case "ADC":
                    //IMPERVIOUS 1. 0 0. 5 1. 0 .05 1.0 .05 1.0 .05 1.0 .05 1.0 .05 1.0 .05
                    //ADC        IMPERVIOUS 0.000000 0.050000 1.00000 0.050000 1.00000 0.050000 1.00000 0.050000 1.00000 0.050000 
                    //PERVIOUS 0.0001 1.00 .05 0.5 0.005 1.00 .05 0.5 0.005 1.00 .05 0.5 0.005 1.00 .05 0.5 0.005 1.00 .05 0.5 0.005 
                    //ADC        PERVIOUS 0.000000 1.000000 0.050000 0.500000 0.005000 1.000000 0.050000 0.500000 0.005000 1.000000 0.050000 0.500000 0.005000 
                    switch (lineArr[1])
                    {
                        // An ADC line whose second token is IMPERVIOUS or PERVIOUS sets R0 to R9
                        // from the ten values at tokens 2 to 11. Further values on the line are
                        // not read, so a sample line with thirteen numbers keeps only its first
                        // ten.
                        case "IMPERVIOUS":
                            _adc.Impervious.R0 = double.Parse(lineArr[2]);
                            _adc.Impervious.R1 = double.Parse(lineArr[3]);
                            _adc.Impervious.R2 = double.Parse(lineArr[4]);
                            _adc.Impervious.R3 = double.Parse(lineArr[5]);
                            _adc.Impervious.R4 = double.Parse(lineArr[6]);
                            _adc.Impervious.R5 = double.Parse(lineArr[7]);
                            _adc.Impervious.R6 = double.Parse(lineArr[8]);
                            _adc.Impervious.R7 = double.Parse(lineArr[9]);
                            _adc.Impervious.R8 = double.Parse(lineArr[10]);
                            _adc.Impervious.R9 = double.Parse(lineArr[11]);
                            break;
                        // Same token layout as IMPERVIOUS, written to the pervious set. A second
                        // token other than these two is ignored.
                        case "PERVIOUS":
                            _adc.Pervious.R0 = double.Parse(lineArr[2]);
                            _adc.Pervious.R1 = double.Parse(lineArr[3]);
                            _adc.Pervious.R2 = double.Parse(lineArr[4]);
                            _adc.Pervious.R3 = double.Parse(lineArr[5]);
                            _adc.Pervious.R4 = double.Parse(lineArr[6]);
                            _adc.Pervious.R5 = double.Parse(lineArr[7]);
                            _adc.Pervious.R6 = double.Parse(lineArr[8]);
                            _adc.Pervious.R7 = double.Parse(lineArr[9]);
                            _adc.Pervious.R8 = double.Parse(lineArr[10]);
                            _adc.Pervious.R9 = double.Parse(lineArr[11]);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns an empty string whenever _tempType is "NONE", even if wind, snow-melt or ADC
        /// values were read. Otherwise every emitted line ends with AppendLine's newline.
        /// </summary>
        public override string ToString()
        {
            if (_tempType.ToString() == "NONE")
            {
                return string.Empty;
            }
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            #region Temperature/Evaporation Time Series
            // A TIMESERIES source with an empty series name writes no source line, but the
            // WINDSPEED, SNOWMELT and ADC lines are still written.
            if (_tempType.ToString() == "TIMESERIES")
            {
                if (_timeSeries.ToString() != "")
                {
                    //【TIMESERIES,KTimeSeries】【TEMPERATURE,PTimeSeries】
                    //TIMESERIES       KTimeSeries
                    str.AppendLine($"{_tempType.ToString().PadRight(16)} {_timeSeries.ToString()}");
                }
            }
            else if (_tempType.ToString() == "FILE")
            {
                // The path is quoted and then padded to 16 before the start date. For example,
                // "TEST10.TMP" with its quotes is 12 characters and gets four spaces. An empty
                // start date leaves only trailing spaces.
                if (_file.ToString() != "")
                {
                    //【FILE,"路径\文件名",StartDate】
                    //FILE             "TEST10.TMP"
                    str.AppendLine($"{_tempType.ToString().PadRight(16)} {("\"" + _file.ToString() + "\"").PadRight(16)} {_startDate.ToString()}");
                }
            }
            #endregion

            #region Wind Speed
            // FILE wind speed writes just the keyword pair; the monthly values stay in memory but
            // are not emitted.
            if (_windSpeedType.ToString() == "FILE")
            {
                str.AppendLine("WINDSPEED".PadRight(16) + " " + _windSpeedType.ToString().PadRight(16) + " ");
            }
            else if (_windSpeedType.ToString() == "MONTHLY")
            {
                //按[TEMP]中的顺序，依次为：JAN, FEB, MAR, APR, MAY, JUN, JUL, AUG, SEP, OCT, NOV, DEC
                //必须12个月都有风速输入
                //WINDSPEED            MONTHLY  1.0 2.0 3.0 4.0 5.0 6.0 7.0 8.0 9.0 10.0 11.0 12.0 
                str.Append("WINDSPEED".PadRight(16) + " " + _windSpeedType.ToString().PadRight(16) + " ");
                // The two keywords take 16 + 1 + 16 + 1 = 34 characters, so January begins at
                // column 35. Jan to Nov are each padded to 8 and followed by a space, and Dec ends
                // the line unpadded. PadRight never truncates, so a number longer than 8
                // characters pushes the later columns right.
                str.Append(_monthAvg.Jan.ToString().PadRight(8) + " ");
                str.Append(_monthAvg.Feb.ToString().PadRight(8) + " ");
                str.Append(_monthAvg.Mar.ToString().PadRight(8) + " ");
                str.Append(_monthAvg.Apr.ToString().PadRight(8) + " ");
                str.Append(_monthAvg.May.ToString().PadRight(8) + " ");
                str.Append(_monthAvg.Jun.ToString().PadRight(8) + " ");
                str.Append(_monthAvg.Jul.ToString().PadRight(8) + " ");
                str.Append(_monthAvg.Aug.ToString().PadRight(8) + " ");
                str.Append(_monthAvg.Sep.ToString().PadRight(8) + " ");
                str.Append(_monthAvg.Oct.ToString().PadRight(8) + " ");
                str.Append(_monthAvg.Nov.ToString().PadRight(8) + " ");
                str.AppendLine(_monthAvg.Dec.ToString());
            }
            #endregion

            #region SNOWMELT
            // SNOWMELT and both ADC lines are written whenever _tempType is not "NONE", so default
            // values are emitted even when the input had none of these lines.
            str.AppendLine("SNOWMELT".PadRight(16) + " "
                + _snowMelt.DivTemp.ToString().PadRight(8) + " "
                + _snowMelt.AtiWeight.ToString().PadRight(8) + " "
                + _snowMelt.NegRatio.ToString().PadRight(8) + " "
                + _snowMelt.Elev.ToString().PadRight(8) + " "
                + _snowMelt.Lat.ToString().PadRight(8) + " "
                + _snowMelt.Lon.ToString());
            #endregion

            #region ADC
            // Impervious comes first, then pervious, each with R0 to R9 in the token order
            // ReadLine reads back.
            str.AppendLine("ADC".PadRight(16) + " "
                + "IMPERVIOUS".PadRight(16) + " "
                + _adc.Impervious.R0.ToString().PadRight(8) + " "
                + _adc.Impervious.R1.ToString().PadRight(8) + " "
                + _adc.Impervious.R2.ToString().PadRight(8) + " "
                + _adc.Impervious.R3.ToString().PadRight(8) + " "
                + _adc.Impervious.R4.ToString().PadRight(8) + " "
                + _adc.Impervious.R5.ToString().PadRight(8) + " "
                + _adc.Impervious.R6.ToString().PadRight(8) + " "
                + _adc.Impervious.R7.ToString().PadRight(8) + " "
                + _adc.Impervious.R8.ToString().PadRight(8) + " "
                + _adc.Impervious.R9.ToString());

            str.AppendLine("ADC".PadRight(16) + " "
                + "PERVIOUS".PadRight(16) + " "
                + _adc.Pervious.R0.ToString().PadRight(8) + " "
                + _adc.Pervious.R1.ToString().PadRight(8) + " "
                + _adc.Pervious.R2.ToString().PadRight(8) + " "
                + _adc.Pervious.R3.ToString().PadRight(8) + " "
                + _adc.Pervious.R4.ToString().PadRight(8) + " "
                + _adc.Pervious.R5.ToString().PadRight(8) + " "
                + _adc.Pervious.R6.ToString().PadRight(8) + " "
                + _adc.Pervious.R7.ToString().PadRight(8) + " "
                + _adc.Pervious.R8.ToString().PadRight(8) + " "
                + _adc.Pervious.R9.ToString());
            #endregion
            return str.ToString();
        }

        /// <summary>
        /// The getter repeats ToString's steps exactly, so any format change has to be made in both
        /// places for them to keep producing the same text.
        /// </summary>
        public string Lines
        {
            get
            {
                if (_tempType.ToString() == "NONE")
                {
                    return string.Empty;
                }
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                #region Temperature/Evaporation Time Series
                if (_tempType.ToString() == "TIMESERIES")
                {
                    if (_timeSeries.ToString() != "")
                    {
                        //【TIMESERIES,KTimeSeries】【TEMPERATURE,PTimeSeries】
                        //TIMESERIES       KTimeSeries
                        str.AppendLine($"{_tempType.ToString().PadRight(16)} {_timeSeries.ToString()}");
                    }
                }
                else if (_tempType.ToString() == "FILE")
                {
                    if (_file.ToString() != "")
                    {
                        //【FILE,"路径\文件名",StartDate】
                        //FILE             "TEST10.TMP"
                        str.AppendLine($"{_tempType.ToString().PadRight(16)} {("\"" + _file.ToString() + "\"").PadRight(16)} {_startDate.ToString()}");
                    }
                }
                #endregion

                #region Wind Speed
                if (_windSpeedType.ToString() == "FILE")
                {
                    str.AppendLine("WINDSPEED".PadRight(16) + " " + _windSpeedType.ToString().PadRight(16) + " ");
                }
                else if (_windSpeedType.ToString() == "MONTHLY")
                {
                    //按[TEMP]中的顺序，依次为：JAN, FEB, MAR, APR, MAY, JUN, JUL, AUG, SEP, OCT, NOV, DEC
                    //必须12个月都有风速输入
                    //WINDSPEED            MONTHLY  1.0 2.0 3.0 4.0 5.0 6.0 7.0 8.0 9.0 10.0 11.0 12.0 
                    str.Append("WINDSPEED".PadRight(16) + " " + _windSpeedType.ToString().PadRight(16) + " ");
                    str.Append(_monthAvg.Jan.ToString().PadRight(8) + " ");
                    str.Append(_monthAvg.Feb.ToString().PadRight(8) + " ");
                    str.Append(_monthAvg.Mar.ToString().PadRight(8) + " ");
                    str.Append(_monthAvg.Apr.ToString().PadRight(8) + " ");
                    str.Append(_monthAvg.May.ToString().PadRight(8) + " ");
                    str.Append(_monthAvg.Jun.ToString().PadRight(8) + " ");
                    str.Append(_monthAvg.Jul.ToString().PadRight(8) + " ");
                    str.Append(_monthAvg.Aug.ToString().PadRight(8) + " ");
                    str.Append(_monthAvg.Sep.ToString().PadRight(8) + " ");
                    str.Append(_monthAvg.Oct.ToString().PadRight(8) + " ");
                    str.Append(_monthAvg.Nov.ToString().PadRight(8) + " ");
                    str.AppendLine(_monthAvg.Dec.ToString());
                }
                #endregion

                #region SNOWMELT
                str.AppendLine("SNOWMELT".PadRight(16) + " "
                    + _snowMelt.DivTemp.ToString().PadRight(8) + " "
                    + _snowMelt.AtiWeight.ToString().PadRight(8) + " "
                    + _snowMelt.NegRatio.ToString().PadRight(8) + " "
                    + _snowMelt.Elev.ToString().PadRight(8) + " "
                    + _snowMelt.Lat.ToString().PadRight(8) + " "
                    + _snowMelt.Lon.ToString());
                #endregion

                #region ADC
                str.AppendLine("ADC".PadRight(16) + " "
                    + "IMPERVIOUS".PadRight(16) + " "
                    + _adc.Impervious.R0.ToString().PadRight(8) + " "
                    + _adc.Impervious.R1.ToString().PadRight(8) + " "
                    + _adc.Impervious.R2.ToString().PadRight(8) + " "
                    + _adc.Impervious.R3.ToString().PadRight(8) + " "
                    + _adc.Impervious.R4.ToString().PadRight(8) + " "
                    + _adc.Impervious.R5.ToString().PadRight(8) + " "
                    + _adc.Impervious.R6.ToString().PadRight(8) + " "
                    + _adc.Impervious.R7.ToString().PadRight(8) + " "
                    + _adc.Impervious.R8.ToString().PadRight(8) + " "
                    + _adc.Impervious.R9.ToString());

                str.AppendLine("ADC".PadRight(16) + " "
                    + "PERVIOUS".PadRight(16) + " "
                    + _adc.Pervious.R0.ToString().PadRight(8) + " "
                    + _adc.Pervious.R1.ToString().PadRight(8) + " "
                    + _adc.Pervious.R2.ToString().PadRight(8) + " "
                    + _adc.Pervious.R3.ToString().PadRight(8) + " "
                    + _adc.Pervious.R4.ToString().PadRight(8) + " "
                    + _adc.Pervious.R5.ToString().PadRight(8) + " "
                    + _adc.Pervious.R6.ToString().PadRight(8) + " "
                    + _adc.Pervious.R7.ToString().PadRight(8) + " "
                    + _adc.Pervious.R8.ToString().PadRight(8) + " "
                    + _adc.Pervious.R9.ToString());
                #endregion
                return str.ToString();
            }
            // Parses a block of section text on top of the current state. Nothing is reset first,
            // so settings absent from the block keep their old values. An empty string leaves
            // everything unchanged.
            set
            {
                if (value != string.Empty)
                {
                    string[] strArr = Func.SplitLines(value);//按照回车分割行
                    for (int i = 0; i < strArr.Length; i++)
                    {
                        try
                        {
                            // Blank lines and lines starting with ';' are skipped. Every other
                            // line goes through the same keyword switch as ReadLine.
                            if (strArr[i] != "" && Func.Left(strArr[i], 1) != ";")
                            {
                                //按照空白符分割行中的各部分
                                string[] lineArr = Func.SplitLine(strArr[i]);
                                switch (lineArr[0])
                                {
                                    case "TIMESERIES":
                                        _tempType = "TIMESERIES";
                                        _timeSeries = lineArr[1];
                                        break;
                                    case "FILE":
                                        // As in ReadLine, the path comes from the quote-aware
                                        // split, and the start date is only replaced when a third
                                        // token exists.
                                        string[] s = Func.SplitLineWithIgnoringQuota(strArr[i]);
                                        _tempType = "FILE";
                                        _file = s[1];
                                        if (s.Length == 3)
                                            _startDate = s[2];
                                        break;
                                    case "WINDSPEED":
                                        switch (lineArr[1])
                                        {
                                            case "FILE":
                                                _windSpeedType = "FILE";
                                                break;
                                            case "MONTHLY":
                                                _windSpeedType = "MONTHLY";
                                                // Requires tokens 2 to 13. A short line throws here
                                                // and is reported through the catch below, with the
                                                // earlier lines already applied.
                                                _monthAvg.Jan = double.Parse(lineArr[2]);
                                                _monthAvg.Feb = double.Parse(lineArr[3]);
                                                _monthAvg.Mar = double.Parse(lineArr[4]);
                                                _monthAvg.Apr = double.Parse(lineArr[5]);
                                                _monthAvg.May = double.Parse(lineArr[6]);
                                                _monthAvg.Jun = double.Parse(lineArr[7]);
                                                _monthAvg.Jul = double.Parse(lineArr[8]);
                                                _monthAvg.Aug = double.Parse(lineArr[9]);
                                                _monthAvg.Sep = double.Parse(lineArr[10]);
                                                _monthAvg.Oct = double.Parse(lineArr[11]);
                                                _monthAvg.Nov = double.Parse(lineArr[12]);
                                                _monthAvg.Dec = double.Parse(lineArr[13]);
                                                break;
                                        }
                                        break;
                                    // SNOWMELT and ADC use the same token positions as in
                                    // ReadLine.
                                    case "SNOWMELT":
                                        _snowMelt.DivTemp = double.Parse(lineArr[1]);
                                        _snowMelt.AtiWeight = double.Parse(lineArr[2]);
                                        _snowMelt.NegRatio = double.Parse(lineArr[3]);
                                        _snowMelt.Elev = double.Parse(lineArr[4]);
                                        _snowMelt.Lat = double.Parse(lineArr[5]);
                                        _snowMelt.Lon = double.Parse(lineArr[6]);
                                        break;
                                    case "ADC":
                                        //IMPERVIOUS 1. 0 0. 5 1. 0 .05 1.0 .05 1.0 .05 1.0 .05 1.0 .05 1.0 .05
                                        //ADC        IMPERVIOUS 0.000000 0.050000 1.00000 0.050000 1.00000 0.050000 1.00000 0.050000 1.00000 0.050000 
                                        //PERVIOUS 0.0001 1.00 .05 0.5 0.005 1.00 .05 0.5 0.005 1.00 .05 0.5 0.005 1.00 .05 0.5 0.005 1.00 .05 0.5 0.005 
                                        //ADC        PERVIOUS 0.000000 1.000000 0.050000 0.500000 0.005000 1.000000 0.050000 0.500000 0.005000 1.000000 0.050000 0.500000 0.005000 
                                        switch (lineArr[1])
                                        {
                                            case "IMPERVIOUS":
                                                _adc.Impervious.R0 = double.Parse(lineArr[2]);
                                                _adc.Impervious.R1 = double.Parse(lineArr[3]);
                                                _adc.Impervious.R2 = double.Parse(lineArr[4]);
                                                _adc.Impervious.R3 = double.Parse(lineArr[5]);
                                                _adc.Impervious.R4 = double.Parse(lineArr[6]);
                                                _adc.Impervious.R5 = double.Parse(lineArr[7]);
                                                _adc.Impervious.R6 = double.Parse(lineArr[8]);
                                                _adc.Impervious.R7 = double.Parse(lineArr[9]);
                                                _adc.Impervious.R8 = double.Parse(lineArr[10]);
                                                _adc.Impervious.R9 = double.Parse(lineArr[11]);
                                                break;
                                            case "PERVIOUS":
                                                _adc.Pervious.R0 = double.Parse(lineArr[2]);
                                                _adc.Pervious.R1 = double.Parse(lineArr[3]);
                                                _adc.Pervious.R2 = double.Parse(lineArr[4]);
                                                _adc.Pervious.R3 = double.Parse(lineArr[5]);
                                                _adc.Pervious.R4 = double.Parse(lineArr[6]);
                                                _adc.Pervious.R5 = double.Parse(lineArr[7]);
                                                _adc.Pervious.R6 = double.Parse(lineArr[8]);
                                                _adc.Pervious.R7 = double.Parse(lineArr[9]);
                                                _adc.Pervious.R8 = double.Parse(lineArr[10]);
                                                _adc.Pervious.R9 = double.Parse(lineArr[11]);
                                                break;
                                        }
                                        break;
                                }
                            }
                        }
                        catch
                        {
                            // Any failure on a line, such as a missing token or a number
                            // double.Parse rejects, becomes a plain Exception whose message is
                            // that line's text. The original exception is not attached, and the
                            // lines after it are not processed.
                            throw new Exception(strArr[i]);
                        }
                    }

                }
            }
        }
        #endregion
    }
}
