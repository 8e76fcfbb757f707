/*
 * Holds the simulation's global option settings. Each one sits in an object-typed field with a
 * default value, behind a typed property that converts the boxed value on read and writes through
 * SetProperty. Option text comes in as "KEY value" lines, one at a time through ReadLine or as a
 * whole block through the Lines setter; both paths use the same key switch and assign the fields
 * directly. ToString and the Lines getter write every field back as one text block, in a fixed key
 * order with keys padded to 20 characters. Only the Infil setter raises InfilChanged, so reading
 * text never fires it.
 */
using System;
using System.Globalization;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 设置选项
    /// </summary>
    internal class Options : SwmmObj, IOptions
    {
        /// <summary>
        /// The machine's processor count, refreshed while reading lines; never set through a
        /// property setter.
        /// </summary>
        private int _coreCount = Environment.ProcessorCount;

        /// <summary>
        /// 流量单位
        /// </summary>
        public string FlowUnit
        {
            // The getter converts whatever is boxed in the field. A default number and a raw text
            // token stored by ReadLine both come back in the property's type, and every property
            // in the class follows this pattern.
            get { return Convert.ToString(_flowUnit); }
            // Every setter in the class goes through SetProperty; the text-reading paths do not.
            set { SetProperty(ref _flowUnit, value); }
        }

        /// <summary>
        /// 入渗计算公式
        /// </summary>
        public string Infil
        {
            get { return Convert.ToString(_infil); }
            set
            {
                SetProperty(ref _infil, value);
                // The event is raised on every call to this setter, whether or not the value
                // differs. ReadLine and the Lines setter never raise it, because they assign
                // _infil directly.
                InfilChanged?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// 流量路由计算方式
        /// </summary>
        public string FlowRoute
        {
            get { return Convert.ToString(_flowRoute); }
            set { SetProperty(ref _flowRoute, value); }
        }

        /// <summary>
        /// 模型开始时间，仅日期
        /// </summary>
        public string StartDate
        {
            get { return Convert.ToString(_startDate); }
            set { SetProperty(ref _startDate, value); }
        }

        /// <summary>
        /// 模型开始时间，仅时间
        /// </summary>
        public string StartTime
        {
            get { return Convert.ToString(_startTime); }
            set { SetProperty(ref _startTime, value); }
        }

        /// <summary>
        /// 模型终止时间，仅日期
        /// </summary>
        public string EndDate
        {
            get { return Convert.ToString(_endDate); }
            set { SetProperty(ref _endDate, value); }
        }

        /// <summary>
        /// 模型终止时间，仅时间
        /// </summary>
        public string EndTime
        {
            get { return Convert.ToString(_endTime); }
            set { SetProperty(ref _endTime, value); }
        }

        /// <summary>
        /// 报告开始时间，仅日期
        /// </summary>
        public string ReportStartDate
        {
            get { return Convert.ToString(_reportStartDate); }
            set { SetProperty(ref _reportStartDate, value); }
        }

        /// <summary>
        /// 报告开始时间，仅时间
        /// </summary>
        public string ReportStartTime
        {
            get { return Convert.ToString(_reportStartTime); }
            set { SetProperty(ref _reportStartTime, value); }
        }

        /// <summary>
        /// 扫除
        /// </summary>
        public string SweepStart
        {
            get { return Convert.ToString(_sweepStart); }
            set { SetProperty(ref _sweepStart, value); }
        }

        /// <summary>
        /// 终止扫除时间，仅月日
        /// </summary>
        public string SweepEnd
        {
            get { return Convert.ToString(_sweepEnd); }
            set { SetProperty(ref _sweepEnd, value); }
        }

        /// <summary>
        /// 初始干旱天数
        /// </summary>
        public double DryDays
        {
            // Unlike most options, DryDays is numeric. A DRY_DAYS value such as "2.5" is stored as
            // the double 2.5 and written back with its own ToString.
            get { return Convert.ToDouble(_dryDays); }
            set { SetProperty(ref _dryDays, value); }
        }

        /// <summary>
        /// 降雨计算时间步长
        /// </summary>
        public string WetStep
        {
            get { return Convert.ToString(_wetStep); }
            set { SetProperty(ref _wetStep, value); }
        }

        /// <summary>
        /// 无降雨计算时间步长
        /// </summary>
        public string DryStep
        {
            get { return Convert.ToString(_dryStep); }
            set { SetProperty(ref _dryStep, value); }
        }

        /// <summary>
        /// 河网水动力传播计算时间步长
        /// </summary>
        public double RouteStep
        {
            // Holds the routing step in seconds. A ROUTING_STEP value in clock form is turned into
            // seconds on reading, and the writers turn whole-second values back into clock form,
            // so this property only ever sees the number.
            get { return Convert.ToDouble(_routeStep); }
            set { SetProperty(ref _routeStep, value); }
        }

        /// <summary>
        /// 规则控制时间步长
        /// </summary>
        public string RuleStep
        {
            get { return Convert.ToString(_ruleStep); }
            set { SetProperty(ref _ruleStep, value); }
        }

        /// <summary>
        /// 报告时间步长
        /// </summary>
        public string ReportStep
        {
            // REPORT_STEP, WET_STEP, DRY_STEP and RULE_STEP stay as clock text; only the routing
            // step is converted to seconds.
            get { return Convert.ToString(_reportStep); }
            set { SetProperty(ref _reportStep, value); }
        }

        /// <summary>
        /// 允许蓄水
        /// </summary>
        public string AllowPond
        {
            get { return Convert.ToString(_allowPond); }
            set { SetProperty(ref _allowPond, value); }
        }

        /// <summary>
        /// 对流方程中惯性项的处理方式
        /// </summary>
        public string InertDamp
        {
            get { return Convert.ToString(_inertDamp); }
            set { SetProperty(ref _inertDamp, value); }
        }

        /// <summary>
        /// 自动调整模拟步长
        /// </summary>
        public string VarStep
        {
            // The field's default is the double 0.75, but a VARIABLE_STEP line replaces it with
            // raw text. Until a file is read, this getter formats the number in the current
            // culture.
            get { return Convert.ToString(_varStep); }
            set { SetProperty(ref _varStep, value); }
        }

        /// <summary>
        /// 正常流限制
        /// </summary>
        public string NormalFlowLimited
        {
            get { return Convert.ToString(_normalFlowLimited); }
            set { SetProperty(ref _normalFlowLimited, value); }
        }

        /// <summary>
        /// 管段的延长步长，针对动力波，单位--秒
        /// </summary>
        public double LenStep
        {
            get { return Convert.ToDouble(_lenStep); }
            set { SetProperty(ref _lenStep, value); }
        }

        /// <summary>
        /// 调蓄池的面积小于设定面积时认为该调蓄池为最小表面积，单位--公顷
        /// </summary>
        public double MinSurArea
        {
            get { return Convert.ToDouble(_minSurArea); }
            set { SetProperty(ref _minSurArea, value); }
        }

        /// <summary>
        /// 跳过稳态流分析
        /// </summary>
        public string SkipSteadyState
        {
            get { return Convert.ToString(_skipSteadyState); }
            set { SetProperty(ref _skipSteadyState, value); }
        }

        /// <summary>
        /// 忽略降雨输入
        /// </summary>
        public string IgnoreRainfall
        {
            // The IGNORE_* properties hold free text. The writers output an IGNORE_* key only when
            // its value is exactly "YES", so any other value, including "yes" in lower case, is
            // left out of the written block.
            get { return Convert.ToString(_ignoreRainfall); }
            set { SetProperty(ref _ignoreRainfall, value); }
        }

        /// <summary>
        /// 压力管计算公式
        /// </summary>
        public string ForceMainEqu
        {
            get { return Convert.ToString(_forceMainEqu); }
            set { SetProperty(ref _forceMainEqu, value); }
        }

        /// <summary>
        /// 管道出现压力流的计算方式
        /// </summary>
        public string SurMethod
        {
            // When the value is exactly "EXTRAN", the SURCHARGE_METHOD line is left out of the
            // written block; any other value is written.
            get { return Convert.ToString(_surMethod); }
            set { SetProperty(ref _surMethod, value); }
        }

        /// <summary>
        /// Holds the LINK_OFFSETS token verbatim; the default is "DEPTH".
        /// </summary>
        public string LinkOffset
        {
            get { return Convert.ToString(_linkOffset); }
            set { SetProperty(ref _linkOffset, value); }
        }

        /// <summary>
        /// 最小坡度
        /// </summary>
        public double MinSlope
        {
            get { return Convert.ToDouble(_minSlope); }
            set { SetProperty(ref _minSlope, value); }
        }

        /// <summary>
        /// 忽略融雪
        /// </summary>
        public string IgnoreSnowmelt
        {
            get { return Convert.ToString(_ignoreSnowmelt); }
            set { SetProperty(ref _ignoreSnowmelt, value); }
        }

        /// <summary>
        /// 忽略地下潜流
        /// </summary>
        public string IgnoreGroundWater
        {
            get { return Convert.ToString(_ignoreGroundWater); }
            set { SetProperty(ref _ignoreGroundWater, value); }
        }

        /// <summary>
        /// 忽略河网水动力传播计算
        /// </summary>
        public string IgnoreRoute
        {
            get { return Convert.ToString(_ignoreRoute); }
            set { SetProperty(ref _ignoreRoute, value); }
        }

        /// <summary>
        /// 忽略水质计算
        /// </summary>
        public string IgnoreQuality
        {
            get { return Convert.ToString(_ignoreQuality); }
            set { SetProperty(ref _ignoreQuality, value); }
        }

        /// <summary>
        /// 节点水量平衡最大尝试次数
        /// </summary>
        public int MaxTrials
        {
            // MAX_TRIALS, SYS_FLOW_TOL and LAT_FLOW_TOL are read with int.Parse, so text with a
            // decimal point such as "5.0" throws instead of being rounded.
            get { return Convert.ToInt32(_maxTrials); }
            set { SetProperty(ref _maxTrials, value); }
        }

        /// <summary>
        /// 水量平衡公差
        /// </summary>
        public double HeadTol
        {
            get { return Convert.ToDouble(_headTol); }
            set { SetProperty(ref _headTol, value); }
        }

        public int SysFlowTol
        {
            get { return Convert.ToInt32(_sysFlowTol); }
            set { SetProperty(ref _sysFlowTol, value); }
        }

        public int LatFlowTol
        {
            get { return Convert.ToInt32(_latFlowTol); }
            set { SetProperty(ref _latFlowTol, value); }
        }

        /// <summary>
        /// 忽略RDII
        /// </summary>
        public string IgnoreRDII
        {
            get { return Convert.ToString(_ignoreRDII); }
            set { SetProperty(ref _ignoreRDII, value); }
        }

        /// <summary>
        /// 节点汇流计算最小步长
        /// </summary>
        public double MinRouteStep
        {
            get { return Convert.ToDouble(_minRouteStep); }
            set { SetProperty(ref _minRouteStep, value); }
        }

        /// <summary>
        /// 线程数量
        /// </summary>
        public int Thread
        {
            // THREADS is read with int.Parse and written back as it was given. Zero or negative
            // counts are kept, and nothing here compares the value with CoreCount.
            get { return Convert.ToInt32(_thread); }
            set { SetProperty(ref _thread, value); }
        }

        /// <summary>
        /// 计算机核心数
        /// </summary>
        public int CoreCount
        {
            // Returns the cached processor count, not a value from the file. It is not one of the
            // keys the writers output.
            get
            {
                return _coreCount;
            }
        }

        /// <summary>
        /// 如果入渗方式改变，需要更新界面
        /// </summary>
        public event EventHandler InfilChanged;

        /// <summary>
        /// Applies a single option line: the first token chooses the field, the second is its
        /// value, and any further tokens are ignored. A key not in the switch changes nothing. A
        /// known key with no value token throws when strs[1] is read. A number that does not parse
        /// throws from double.Parse or int.Parse before the assignment, so the field keeps its old
        /// value. When the same key is read twice, the later value wins.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            string[] strs = Func.SplitLine(Line);

            // Numeric parsing uses the current culture, which Project sets to the invariant
            // culture while it reads or writes a file, so the dot is the decimal separator.
            switch (strs[0])
            {
                // Text options are stored exactly as given, with no check against allowed values
                // and no change of case. The writers later compare the IGNORE_* values and
                // SURCHARGE_METHOD case-sensitively.
                case "FLOW_UNITS":
                    _flowUnit = strs[1];
                    break;
                case "INFILTRATION":
                    _infil = strs[1];
                    break;
                case "FLOW_ROUTING":
                    _flowRoute = strs[1];
                    break;
                case "START_DATE":
                    _startDate = strs[1];
                    break;
                case "START_TIME":
                    _startTime = strs[1];
                    break;
                case "END_DATE":
                    _endDate = strs[1];
                    break;
                case "END_TIME":
                    _endTime = strs[1];
                    break;
                case "REPORT_START_DATE":
                    _reportStartDate = strs[1];
                    break;
                case "REPORT_START_TIME":
                    _reportStartTime = strs[1];
                    break;
                case "SWEEP_START":
                    _sweepStart = strs[1];
                    break;
                case "SWEEP_END":
                    _sweepEnd = strs[1];
                    break;
                case "DRY_DAYS":
                    // A malformed number throws a FormatException that is not caught here, so it
                    // reaches the caller of ReadLine.
                    _dryDays = double.Parse(strs[1]);
                    break;
                case "WET_STEP":
                    _wetStep = strs[1];
                    break;
                case "DRY_STEP":
                    _dryStep = strs[1];
                    break;
                case "ROUTING_STEP":
                    // A plain number is taken as seconds, so "30" gives 30 and "0.5" gives 0.5.
                    // Clock text such as "00:00:30" fails TryParse and goes to the DateTime
                    // branch.
                    if (double.TryParse(strs[1], out double val))
                    {
                        _routeStep = val;
                    }
                    else
                    {
                        // DateTime.Parse fills in a date that is ignored; only hour, minute and
                        // second are summed. For example, "01:02:05" gives 3600 + 120 + 5 = 3725
                        // seconds, and any milliseconds are dropped. Text that is neither a number
                        // nor a valid time of day, such as "25:00:00", throws here.
                        DateTime dateTime = DateTime.Parse(strs[1]);
                        _routeStep = (double)(dateTime.Hour * 3600 + dateTime.Minute * 60 + dateTime.Second);
                    }
                    break;
                case "RULE_STEP":
                    _ruleStep = strs[1];
                    break;
                case "REPORT_STEP":
                    _reportStep = strs[1];
                    break;
                case "ALLOW_PONDING":
                    _allowPond = strs[1];
                    break;
                case "INERTIAL_DAMPING":
                    _inertDamp = strs[1];
                    break;
                // Unlike the other numeric-looking options, VARIABLE_STEP keeps its raw text,
                // which replaces the double default.
                case "VARIABLE_STEP":
                    _varStep = strs[1];
                    break;
                case "NORMAL_FLOW_LIMITED":
                    _normalFlowLimited = strs[1];
                    break;
                case "LENGTHENING_STEP":
                    _lenStep = double.Parse(strs[1]);
                    break;
                case "MIN_SURFAREA":
                    _minSurArea = double.Parse(strs[1]);
                    break;
                case "SKIP_STEADY_STATE":
                    _skipSteadyState = strs[1];
                    break;
                case "IGNORE_RAINFALL":
                    _ignoreRainfall = strs[1];
                    break;
                case "FORCE_MAIN_EQUATION":
                    _forceMainEqu = strs[1];
                    break;
                case "SURCHARGE_METHOD":
                    _surMethod = strs[1];
                    break;
                case "LINK_OFFSETS":
                    _linkOffset = strs[1];
                    break;
                case "MIN_SLOPE":
                    _minSlope = double.Parse(strs[1]);
                    break;
                case "IGNORE_SNOWMELT":
                    _ignoreSnowmelt = strs[1];
                    break;
                case "IGNORE_GROUNDWATER":
                    _ignoreGroundWater = strs[1];
                    break;
                case "IGNORE_ROUTING":
                    _ignoreRoute = strs[1];
                    break;
                case "IGNORE_QUALITY":
                    _ignoreQuality = strs[1];
                    break;
                case "MAX_TRIALS":
                    _maxTrials = int.Parse(strs[1]);
                    break;
                case "HEAD_TOLERANCE":
                    _headTol = double.Parse(strs[1]);
                    break;
                case "SYS_FLOW_TOL":
                    _sysFlowTol = int.Parse(strs[1]);
                    break;
                case "LAT_FLOW_TOL":
                    _latFlowTol = int.Parse(strs[1]);
                    break;
                case "IGNORE_RDII":
                    _ignoreRDII = strs[1];
                    break;
                case "MINIMUM_STEP":
                    _minRouteStep = double.Parse(strs[1]);
                    break;
                case "THREADS":
                    // THREADS is stored as an int.
                    _thread = int.Parse(strs[1]);
                    break;
            }

            // CoreCount has no setter and is refreshed only here or in the Lines setter.
            _coreCount = Environment.ProcessorCount;
        }

        /// <summary>
        /// The fields are typed object, so one field can hold a default number, a parsed number or
        /// a raw text token. The properties convert on read, and the writers rely on each value's
        /// own ToString. The initial values here are what gets written for any key a file gives no
        /// line for, because reading only touches keys that appear.
        /// </summary>
        object _flowUnit = "CMS";
        object _infil = "HORTON";
        object _flowRoute = "KINWAVE";
        /// <summary>
        /// Default dates are today's date, slash-separated in the invariant culture whatever the
        /// current culture's date separator.
        /// </summary>
        object _startDate = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        /// <summary>
        /// Clock values stay strings in HH:MM:SS form and are neither parsed nor checked when read.
        /// </summary>
        object _startTime = "00:00:00";
        /// <summary>
        /// The default start, end and report start dates are the same day, captured when the object
        /// is constructed. With the default times of 00:00:00 and 06:00:00, the default run spans
        /// six hours.
        /// </summary>
        object _endDate = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        object _endTime = "06:00:00";
        object _reportStartDate = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        object _reportStartTime = "00:00:00";
        object _sweepStart = "1/1";
        object _sweepEnd = "12/31";
        object _dryDays = 0d;
        object _wetStep = "00:05:00";
        object _dryStep = "01:00:00";
        /// <summary>
        /// Thirty seconds; because it is a whole number, it is written as "00:00:30".
        /// </summary>
        object _routeStep = 30d;
        object _ruleStep = "00:00:00";
        object _reportStep = "00:15:00";
        object _allowPond = "NO";
        object _inertDamp = "PARTIAL";
        /// <summary>
        /// Left as a double until a VARIABLE_STEP line is read, after which the field holds a
        /// string. The boxed type therefore depends on whether a file has been read.
        /// </summary>
        object _varStep = 0.75d;
        object _normalFlowLimited = "BOTH";
        object _lenStep = 0d;
        object _minSurArea = 1.167d;
        object _skipSteadyState = "NO";
        object _ignoreRainfall = "NO";
        object _forceMainEqu = "H-W";
        object _surMethod = "EXTRAN";
        object _linkOffset = "DEPTH";
        object _minSlope = 0d;
        object _ignoreSnowmelt = "NO";
        object _ignoreGroundWater = "NO";
        object _ignoreRoute = "NO";
        object _ignoreQuality = "NO";
        object _maxTrials = 8;
        object _headTol = 0.005d;
        object _sysFlowTol = 5;
        object _latFlowTol = 5;
        object _ignoreRDII = "NO";
        object _minRouteStep = 0.5d;
        object _thread = 1;

        /// <summary>
        /// Builds exactly the same text as the Lines getter, so a change to key order, spacing or
        /// conditions in one must be copied to the other, or the two outputs will differ. Each line
        /// is the key padded to 20 characters, a space, then the value. For example, "MIN_SLOPE"
        /// gets 11 padding spaces, one separator space and "0". Numbers are concatenated through
        /// their default ToString, so they take the current culture's format.
        /// </summary>
        public override string ToString()
        {
            // Most keys are always written, and blank lines follow SKIP_STEADY_STATE and
            // RULE_STEP. ROUTING_STEP is written as-is when it has a fractional part, so 0.5 stays
            // "0.5". Otherwise it is written as zero-padded hours, minutes and seconds: 3725 gives
            // floor(3725/3600)=1, floor(125/60)=2 and 3725%60=5, written "01:02:05". Hours are not
            // capped at 24.
            return "FLOW_UNITS".PadRight(20) + " " + _flowUnit + "\r\n" +
                "INFILTRATION".PadRight(20) + " " + _infil + "\r\n" +
                "FLOW_ROUTING".PadRight(20) + " " + _flowRoute + "\r\n" +
                "LINK_OFFSETS".PadRight(20) + " " + _linkOffset + "\r\n" +
                "MIN_SLOPE".PadRight(20) + " " + _minSlope + "\r\n" +
                "ALLOW_PONDING".PadRight(20) + " " + _allowPond + "\r\n" +
                "SKIP_STEADY_STATE".PadRight(20) + " " + _skipSteadyState + "\r\n\r\n" +
                (_ignoreRainfall.ToString() == "YES" ? "IGNORE_RAINFALL".PadRight(20) + " " + _ignoreRainfall + "\r\n" : "") +
                (_ignoreSnowmelt.ToString() == "YES" ? "IGNORE_SNOWMELT".PadRight(20) + " " + _ignoreSnowmelt + "\r\n" : "") +
                (_ignoreGroundWater.ToString() == "YES" ? "IGNORE_GROUNDWATER".PadRight(20) + " " + _ignoreGroundWater + "\r\n" : "") +
                (_ignoreRoute.ToString() == "YES" ? "IGNORE_ROUTING".PadRight(20) + " " + _ignoreRoute + "\r\n" : "") +
                (_ignoreQuality.ToString() == "YES" ? "IGNORE_QUALITY".PadRight(20) + " " + _ignoreQuality + "\r\n" : "") +
                (_ignoreRDII.ToString() == "YES" ? "IGNORE_RDII".PadRight(20) + " " + _ignoreRDII + "\r\n" : "") +
                "START_DATE".PadRight(20) + " " + _startDate + "\r\n" +
                "START_TIME".PadRight(20) + " " + _startTime + "\r\n" +
                "REPORT_START_DATE".PadRight(20) + " " + _reportStartDate + "\r\n" +
                "REPORT_START_TIME".PadRight(20) + " " + _reportStartTime + "\r\n" +
                "END_DATE".PadRight(20) + " " + _endDate + "\r\n" +
                "END_TIME".PadRight(20) + " " + _endTime + "\r\n" +
                "SWEEP_START".PadRight(20) + " " + _sweepStart + "\r\n" +
                "SWEEP_END".PadRight(20) + " " + _sweepEnd + "\r\n" +
                "DRY_DAYS".PadRight(20) + " " + _dryDays + "\r\n" +
                "REPORT_STEP".PadRight(20) + " " + _reportStep + "\r\n" +
                "WET_STEP".PadRight(20) + " " + _wetStep + "\r\n" +
                "DRY_STEP".PadRight(20) + " " + _dryStep + "\r\n" +
                "ROUTING_STEP".PadRight(20) + " " +
                (Math.Floor(double.Parse(_routeStep.ToString())) != double.Parse(_routeStep.ToString()) ? _routeStep : int.Parse((Math.Floor(double.Parse(_routeStep.ToString()) / 3600)).ToString()).ToString().PadLeft(2, '0') + ":" + int.Parse((Math.Floor(double.Parse(_routeStep.ToString()) % 3600 / 60)).ToString()).ToString().PadLeft(2, '0') + ":" + int.Parse((Math.Floor(double.Parse(_routeStep.ToString()) % 60)).ToString()).ToString().PadLeft(2, '0')) + "\r\n" +
                "RULE_STEP".PadRight(20) + " " + _ruleStep + "\r\n\r\n" +
                "INERTIAL_DAMPING".PadRight(20) + " " + _inertDamp + "\r\n" +
                "NORMAL_FLOW_LIMITED".PadRight(20) + " " + _normalFlowLimited + "\r\n" +
                "FORCE_MAIN_EQUATION".PadRight(20) + " " + _forceMainEqu + "\r\n" +
                (_surMethod.ToString() == "EXTRAN" ? "" : "SURCHARGE_METHOD".PadRight(20) + " " + _surMethod + "\r\n") +
                "VARIABLE_STEP".PadRight(20) + " " + _varStep + "\r\n" +
                "LENGTHENING_STEP".PadRight(20) + " " + _lenStep + "\r\n" +
                "MIN_SURFAREA".PadRight(20) + " " + _minSurArea + "\r\n" +
                "MAX_TRIALS".PadRight(20) + " " + _maxTrials + "\r\n" +
                "HEAD_TOLERANCE".PadRight(20) + " " + _headTol + "\r\n" +
                "SYS_FLOW_TOL".PadRight(20) + " " + _sysFlowTol + "\r\n" +
                "LAT_FLOW_TOL".PadRight(20) + " " + _latFlowTol + "\r\n" +
                "MINIMUM_STEP".PadRight(20) + " " + _minRouteStep + "\r\n" +
                "THREADS".PadRight(20) + " " + _thread + "\r\n";
        }

        /// <summary>
        /// Exposes the whole option block as text. Reading it serializes every field, and assigning
        /// it parses a block of lines into the fields.
        /// </summary>
        public string Lines
        {
            get
            {
                // Identical to ToString; keep the two in step.
                return "FLOW_UNITS".PadRight(20) + " " + _flowUnit + "\r\n" +
                "INFILTRATION".PadRight(20) + " " + _infil + "\r\n" +
                "FLOW_ROUTING".PadRight(20) + " " + _flowRoute + "\r\n" +
                "LINK_OFFSETS".PadRight(20) + " " + _linkOffset + "\r\n" +
                "MIN_SLOPE".PadRight(20) + " " + _minSlope + "\r\n" +
                "ALLOW_PONDING".PadRight(20) + " " + _allowPond + "\r\n" +
                "SKIP_STEADY_STATE".PadRight(20) + " " + _skipSteadyState + "\r\n\r\n" +
                (_ignoreRainfall.ToString() == "YES" ? "IGNORE_RAINFALL".PadRight(20) + " " + _ignoreRainfall + "\r\n" : "") +
                (_ignoreSnowmelt.ToString() == "YES" ? "IGNORE_SNOWMELT".PadRight(20) + " " + _ignoreSnowmelt + "\r\n" : "") +
                (_ignoreGroundWater.ToString() == "YES" ? "IGNORE_GROUNDWATER".PadRight(20) + " " + _ignoreGroundWater + "\r\n" : "") +
                (_ignoreRoute.ToString() == "YES" ? "IGNORE_ROUTING".PadRight(20) + " " + _ignoreRoute + "\r\n" : "") +
                (_ignoreQuality.ToString() == "YES" ? "IGNORE_QUALITY".PadRight(20) + " " + _ignoreQuality + "\r\n" : "") +
                (_ignoreRDII.ToString() == "YES" ? "IGNORE_RDII".PadRight(20) + " " + _ignoreRDII + "\r\n" : "") +
                "START_DATE".PadRight(20) + " " + _startDate + "\r\n" +
                "START_TIME".PadRight(20) + " " + _startTime + "\r\n" +
                "REPORT_START_DATE".PadRight(20) + " " + _reportStartDate + "\r\n" +
                "REPORT_START_TIME".PadRight(20) + " " + _reportStartTime + "\r\n" +
                "END_DATE".PadRight(20) + " " + _endDate + "\r\n" +
                "END_TIME".PadRight(20) + " " + _endTime + "\r\n" +
                "SWEEP_START".PadRight(20) + " " + _sweepStart + "\r\n" +
                "SWEEP_END".PadRight(20) + " " + _sweepEnd + "\r\n" +
                "DRY_DAYS".PadRight(20) + " " + _dryDays + "\r\n" +
                "REPORT_STEP".PadRight(20) + " " + _reportStep + "\r\n" +
                "WET_STEP".PadRight(20) + " " + _wetStep + "\r\n" +
                "DRY_STEP".PadRight(20) + " " + _dryStep + "\r\n" +
                "ROUTING_STEP".PadRight(20) + " " +
                (Math.Floor(double.Parse(_routeStep.ToString())) != double.Parse(_routeStep.ToString()) ? _routeStep : int.Parse((Math.Floor(double.Parse(_routeStep.ToString()) / 3600)).ToString()).ToString().PadLeft(2, '0') + ":" + int.Parse((Math.Floor(double.Parse(_routeStep.ToString()) % 3600 / 60)).ToString()).ToString().PadLeft(2, '0') + ":" + int.Parse((Math.Floor(double.Parse(_routeStep.ToString()) % 60)).ToString()).ToString().PadLeft(2, '0')) + "\r\n" +
                "RULE_STEP".PadRight(20) + " " + _ruleStep + "\r\n\r\n" +
                "INERTIAL_DAMPING".PadRight(20) + " " + _inertDamp + "\r\n" +
                "NORMAL_FLOW_LIMITED".PadRight(20) + " " + _normalFlowLimited + "\r\n" +
                "FORCE_MAIN_EQUATION".PadRight(20) + " " + _forceMainEqu + "\r\n" +
                (_surMethod.ToString() == "EXTRAN" ? "" : "SURCHARGE_METHOD".PadRight(20) + " " + _surMethod + "\r\n") +
                "VARIABLE_STEP".PadRight(20) + " " + _varStep + "\r\n" +
                "LENGTHENING_STEP".PadRight(20) + " " + _lenStep + "\r\n" +
                "MIN_SURFAREA".PadRight(20) + " " + _minSurArea + "\r\n" +
                "MAX_TRIALS".PadRight(20) + " " + _maxTrials + "\r\n" +
                "HEAD_TOLERANCE".PadRight(20) + " " + _headTol + "\r\n" +
                "SYS_FLOW_TOL".PadRight(20) + " " + _sysFlowTol + "\r\n" +
                "LAT_FLOW_TOL".PadRight(20) + " " + _latFlowTol + "\r\n" +
                "MINIMUM_STEP".PadRight(20) + " " + _minRouteStep + "\r\n" +
                "THREADS".PadRight(20) + " " + _thread + "\r\n";
            }
            // Runs each line of the block through the same key switch as ReadLine. Keys absent
            // from the block keep their current values rather than going back to their defaults.
            set
            {
                string[] lines = Func.SplitLines(value);

                foreach (string line in lines)
                {
                    // Lines before a failing line have already been applied, so the object is left
                    // partly updated when an exception escapes.
                    try
                    {
                        string[] strs = Func.SplitLine(line);

                        switch (strs[0])
                        {
                            // Fields are written directly, so neither SetProperty nor InfilChanged
                            // runs for values set this way.
                            case "FLOW_UNITS":
                                _flowUnit = strs[1];
                                break;
                            case "INFILTRATION":
                                _infil = strs[1];
                                break;
                            case "FLOW_ROUTING":
                                _flowRoute = strs[1];
                                break;
                            case "START_DATE":
                                _startDate = strs[1];
                                break;
                            case "START_TIME":
                                _startTime = strs[1];
                                break;
                            case "END_DATE":
                                _endDate = strs[1];
                                break;
                            case "END_TIME":
                                _endTime = strs[1];
                                break;
                            case "REPORT_START_DATE":
                                _reportStartDate = strs[1];
                                break;
                            case "REPORT_START_TIME":
                                _reportStartTime = strs[1];
                                break;
                            case "SWEEP_START":
                                _sweepStart = strs[1];
                                break;
                            case "SWEEP_END":
                                _sweepEnd = strs[1];
                                break;
                            case "DRY_DAYS":
                                _dryDays = double.Parse(strs[1]);
                                break;
                            case "WET_STEP":
                                _wetStep = strs[1];
                                break;
                            case "DRY_STEP":
                                _dryStep = strs[1];
                                break;
                            case "ROUTING_STEP":
                                // Same seconds conversion as ReadLine: "30" stays 30, and
                                // "00:01:30" becomes 60 + 30 = 90.
                                if (double.TryParse(strs[1], out double val))
                                {
                                    _routeStep = val;
                                }
                                else
                                {
                                    DateTime dateTime = DateTime.Parse(strs[1]);
                                    _routeStep = (double)(dateTime.Hour * 3600 + dateTime.Minute * 60 + dateTime.Second);
                                }
                                break;
                            case "RULE_STEP":
                                _ruleStep = strs[1];
                                break;
                            case "REPORT_STEP":
                                _reportStep = strs[1];
                                break;
                            case "ALLOW_PONDING":
                                _allowPond = strs[1];
                                break;
                            case "INERTIAL_DAMPING":
                                _inertDamp = strs[1];
                                break;
                            case "VARIABLE_STEP":
                                _varStep = strs[1];
                                break;
                            case "NORMAL_FLOW_LIMITED":
                                _normalFlowLimited = strs[1];
                                break;
                            case "LENGTHENING_STEP":
                                _lenStep = double.Parse(strs[1]);
                                break;
                            case "MIN_SURFAREA":
                                _minSurArea = double.Parse(strs[1]);
                                break;
                            case "SKIP_STEADY_STATE":
                                _skipSteadyState = strs[1];
                                break;
                            case "IGNORE_RAINFALL":
                                _ignoreRainfall = strs[1];
                                break;
                            case "FORCE_MAIN_EQUATION":
                                _forceMainEqu = strs[1];
                                break;
                            case "SURCHARGE_METHOD":
                                _surMethod = strs[1];
                                break;
                            case "LINK_OFFSETS":
                                _linkOffset = strs[1];
                                break;
                            case "MIN_SLOPE":
                                _minSlope = double.Parse(strs[1]);
                                break;
                            case "IGNORE_SNOWMELT":
                                _ignoreSnowmelt = strs[1];
                                break;
                            case "IGNORE_GROUNDWATER":
                                _ignoreGroundWater = strs[1];
                                break;
                            case "IGNORE_ROUTING":
                                _ignoreRoute = strs[1];
                                break;
                            case "IGNORE_QUALITY":
                                _ignoreQuality = strs[1];
                                break;
                            case "MAX_TRIALS":
                                _maxTrials = int.Parse(strs[1]);
                                break;
                            case "HEAD_TOLERANCE":
                                _headTol = double.Parse(strs[1]);
                                break;
                            case "SYS_FLOW_TOL":
                                _sysFlowTol = int.Parse(strs[1]);
                                break;
                            case "LAT_FLOW_TOL":
                                _latFlowTol = int.Parse(strs[1]);
                                break;
                            case "IGNORE_RDII":
                                _ignoreRDII = strs[1];
                                break;
                            case "MINIMUM_STEP":
                                _minRouteStep = double.Parse(strs[1]);
                                break;
                            case "THREADS":
                                _thread = int.Parse(strs[1]);
                                break;
                        }

                        // The core count is refreshed on every line, including lines with unknown
                        // keys.
                        _coreCount = Environment.ProcessorCount;
                    }
                    catch
                    {
                        // Any failure on the line, from a missing value token to a bad number or
                        // time, becomes a plain Exception whose message is the line's text. The
                        // original exception is not kept as an inner exception.
                        throw new Exception(line);
                    }
                }
            }
        }
    }
}
