/*
 * Describes a snow pack in four parts: three surface parameter sets (plowable, impervious,
 * pervious), each an ASnowPack, and a group of removal parameters with an optional subcatchment
 * name. In the text, a pack is four lines that share its name, each with a part keyword in the
 * second column. ReadLine applies one such line per call, and ToString writes all four lines.
 * Edits raised by the inner sets are forwarded so the pack itself is marked as edited.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// Holds one surface's seven melt parameters. Its own ReadLine does nothing; SnowPack reads and
    /// writes these values through the properties.
    /// </summary>
    public class ASnowPack:SwmmObj
    {
        /// <summary>
        /// All three surfaces start with these same defaults, for example a base temperature of
        /// 32.0 and a free water fraction of 0.1, until a line for that surface is read.
        /// </summary>
        private object _minMeltCoef = 0.001;
        /// <summary>
        /// 最小融化系数
        /// </summary>
        public double MinMeltCoef
        {
            get { return Convert.ToDouble(_minMeltCoef); }
            set
            {
                SetProperty(ref _minMeltCoef, value);
            }
        }

        private object _maxMeltCoef = 0.001;
        /// <summary>
        /// 最大融化系数
        /// </summary>
        public double MaxMeltCoef
        {
            get { return Convert.ToDouble(_maxMeltCoef); }
            set
            {
                SetProperty(ref _maxMeltCoef, value);
            }
        }

        private object _baseTemp = 32.0;
        /// <summary>
        /// 融化基准温度
        /// </summary>
        public double BaseTemp
        {
            get { return Convert.ToDouble(_baseTemp); }
            set
            {
                SetProperty(ref _baseTemp, value);
            }
        }

        private object _fracFreeWaterCap = 0.1;
        /// <summary>
        /// 积雪的液态含水分率
        /// </summary>
        public double FracFreeWaterCap
        {
            get { return Convert.ToDouble(_fracFreeWaterCap); }
            set
            {
                SetProperty(ref _fracFreeWaterCap, value);
            }
        }

        private object _initSnowDepth = 0.0;
        /// <summary>
        /// 初始积雪厚度
        /// </summary>
        public double InitSnowDepth
        {
            get { return Convert.ToDouble(_initSnowDepth); }
            set
            {
                SetProperty(ref _initSnowDepth, value);
            }
        }

        private object _initFreeWater = 0.0;
        /// <summary>
        /// 初始积雪液态水含量
        /// </summary>
        public double InitFreeWater
        {
            get { return Convert.ToDouble(_initFreeWater); }
            set
            {
                SetProperty(ref _initFreeWater, value);
            }
        }

        private object _depthCover = 0.0;
        /// <summary>
        /// 积雪厚度
        /// </summary>
        public double DepthCover
        {
            get { return Convert.ToDouble(_depthCover); }
            set
            {
                SetProperty(ref _depthCover, value);
            }
        }

        /// <summary>
        /// Intentionally empty: SnowPack.ReadLine parses the surface lines and sets these
        /// properties itself.
        /// </summary>
        internal override void ReadLine(string Line)
        {
        }
    }

    public class SnowPack : NamedObj,ISnowPack
    {
        /// <summary>
        /// The three parts are created once in the constructor and exposed only through getters, so
        /// callers change their values in place.
        /// </summary>
        private ASnowPack _plowable;
        /// <summary>
        /// 可犁雪盖（指可以进行犁雪操作的部分）
        /// </summary>
        public ASnowPack Plowable
        {
            get { return _plowable; }
        }

        private ASnowPack _impervious;
        /// <summary>
        /// 不透水雪盖
        /// </summary>
        public ASnowPack Impervious
        {
            get { return _impervious; }
        }

        private ASnowPack _pervious;
        /// <summary>
        /// 透水雪盖
        /// </summary>
        public ASnowPack Pervious
        {
            get { return _pervious; }
        }

        /// <summary>
        /// The removal fields have no initialiser. The constructor sets them: the depth to 1.0,
        /// every fraction to 0.0 and the subcatchment to empty.
        /// </summary>
        private Object _depthRemoveBegin;
        /// <summary>
        /// 雪块捆绑为可转移的积雪深度的最小值
        /// </summary>
        public double DepthRemoveBegin
        {
            get { return Convert.ToDouble(_depthRemoveBegin); }
            set
            {
                SetProperty(ref _depthRemoveBegin, value);
            }
        }

        private Object _fracTransOut;
        /// <summary>
        /// 降雪区域装置内时，移出的犁雪比例
        /// </summary>
        public double FracTransOut
        {
            get { return Convert.ToDouble(_fracTransOut); }
            set
            {
                SetProperty(ref _fracTransOut, value);
            }
        }

        private object _fracTransToImperv;
        /// <summary>
        /// 转移到不透水量的雪所占的比例
        /// </summary>
        public double FracTransToImperv
        {
            get { return Convert.ToDouble(_fracTransToImperv); }
            set
            {
                SetProperty(ref _fracTransToImperv, value);
            }
        }

        private object _fracTransToPerv;
        /// <summary>
        /// 转移到紧实雪中的雪所占的比例
        /// </summary>
        public double FracTransToPerv
        {
            get { return Convert.ToDouble(_fracTransToPerv); }
            set
            {
                SetProperty(ref _fracTransToPerv, value);
            }
        }

        private object _fracConvert;
        /// <summary>
        /// 无坡度区域至渗透区域的可转移的积雪比例
        /// </summary>
        public double FracConvert
        {
            get { return Convert.ToDouble(_fracConvert); }
            set
            {
                SetProperty(ref _fracConvert, value);
            }
        }

        private object _fracMove;
        /// <summary>
        /// 可犁雪从陡峭水平至无坡度平原水平的比例
        /// </summary>
        public double FracMove
        {
            get { return Convert.ToDouble(_fracMove); }
            set
            {
                SetProperty(ref _fracMove, value);
            }
        }

        /// <summary>
        /// Empty means no subcatchment, and ToString then leaves out the last column.
        /// </summary>
        private object _subcatch;
        /// <summary>
        /// 有降雪的汇水区名称
        /// </summary>
        public string Subcatch
        {
            get { return Convert.ToString(_subcatch); }
            set
            {
                SetProperty(ref _subcatch, value);
            }
        }

        /// <summary>
        /// Each part's Edited event sets HasEdited on the pack, so whenever Plowable, Impervious or
        /// Pervious raises Edited the pack is marked as edited.
        /// </summary>
        public SnowPack()
        {
            _plowable = new ASnowPack();
            _impervious = new ASnowPack();
            _pervious = new ASnowPack();
            _plowable.Edited += (sender, e) => { HasEdited = true; };
            _impervious.Edited += (sender, e) => { HasEdited = true; };
            _pervious.Edited += (sender, e) => { HasEdited = true; };

            // 雪块捆绑为可转移的积雪深度的最小值
            _depthRemoveBegin = 1.0;
            // 降雪区域装置内时，移出的犁雪比例
            _fracTransOut = 0.0;
            // 转移到不透水量的雪所占的比例
            _fracTransToImperv = 0.0;
            // 转移到紧实雪中的雪所占的比例
            _fracTransToPerv = 0.0;
            // 无坡度区域至渗透区域的可转移的积雪比例
            _fracConvert = 0.0;
            // 可犁雪从陡峭水平至无坡度平原水平的比例
            _fracMove = 0.0;
            // 有降雪的汇水区名称
            _subcatch = string.Empty;
        }

        /// <summary>
        /// 复写ToString方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Produces four lines: PLOWABLE, IMPERVIOUS, PERVIOUS and REMOVAL. Each begins with
            // the pack name and the keyword, both padded to 16. Values are padded to 8 except the
            // last one on a line. The three surface lines end with a line break, but the REMOVAL
            // line does not.
            var ReturnValue = "";
            ReturnValue = ReturnValue + _name.PadRight(16) + " " +
                "PLOWABLE".PadRight(16) + " " +
                _plowable.MinMeltCoef.ToString().PadRight(8) + " " +
                _plowable.MaxMeltCoef.ToString().PadRight(8) + " " +
                _plowable.BaseTemp.ToString().PadRight(8) + " " +
                _plowable.FracFreeWaterCap.ToString().PadRight(8) + " " +
                _plowable.InitSnowDepth.ToString().PadRight(8) + " " +
                _plowable.InitFreeWater.ToString().PadRight(8) + " " +
                _plowable.DepthCover.ToString() + "\r\n";
            ReturnValue = ReturnValue + _name.PadRight(16) + " " +
                "IMPERVIOUS".PadRight(16) + " " +
                _impervious.MinMeltCoef.ToString().PadRight(8) + " " +
                _impervious.MaxMeltCoef.ToString().PadRight(8) + " " +
                _impervious.BaseTemp.ToString().PadRight(8) + " " +
                _impervious.FracFreeWaterCap.ToString().PadRight(8) + " " +
                _impervious.InitSnowDepth.ToString().PadRight(8) + " " +
                _impervious.InitFreeWater.ToString().PadRight(8) + " " +
                _impervious.DepthCover.ToString() + "\r\n";
            ReturnValue = ReturnValue + _name.PadRight(16) + " " +
                "PERVIOUS".PadRight(16) + " " +
                _pervious.MinMeltCoef.ToString().PadRight(8) + " " +
                _pervious.MaxMeltCoef.ToString().PadRight(8) + " " +
                _pervious.BaseTemp.ToString().PadRight(8) + " " +
                _pervious.FracFreeWaterCap.ToString().PadRight(8) + " " +
                _pervious.InitSnowDepth.ToString().PadRight(8) + " " +
                _pervious.InitFreeWater.ToString().PadRight(8) + " " +
                _pervious.DepthCover.ToString() + "\r\n";
            ReturnValue = ReturnValue + _name.PadRight(16) + " " +
                "REMOVAL".PadRight(16) + " " +
                _depthRemoveBegin.ToString().PadRight(8) + " " +
                _fracTransOut.ToString().PadRight(8) + " " +
                _fracTransToImperv.ToString().PadRight(8) + " " +
                _fracTransToPerv.ToString().PadRight(8) + " " +
                _fracConvert.ToString().PadRight(8) + " ";
            // Without a subcatchment, the moved fraction ends the line unpadded. With one, the
            // fraction is padded to 8 and the name follows: a fraction of 0 and subcatchment S1
            // give "0", seven spaces, one space, then "S1".
            if (_subcatch.ToString() == string.Empty)
            {
                ReturnValue += _fracMove.ToString();
            }
            else
            {
                ReturnValue = ReturnValue + _fracMove.ToString().PadRight(8) + " " + _subcatch.ToString();
            }
            return ReturnValue;
        }

        /// <summary>
        /// Handles one line. The name is taken from the first column every time, and the upper-case
        /// keyword in the second column picks which part the numbers fill; an unknown keyword
        /// changes only the name. Surface lines need nine tokens. REMOVAL needs eight and reads a
        /// ninth as the subcatchment when it is present.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            var TempArr = Func.SplitLine(Line);
            _name = TempArr[0];
            switch (TempArr[1])
            {
                case "PLOWABLE":
                    // Surface values go through the ASnowPack setters, so SetProperty runs and any
                    // Edited it raises reaches this pack. The REMOVAL values below are written
                    // straight to the fields instead.
                    _plowable.MinMeltCoef = double.Parse(TempArr[2]);
                    _plowable.MaxMeltCoef = double.Parse(TempArr[3]);
                    _plowable.BaseTemp = double.Parse(TempArr[4]);
                    _plowable.FracFreeWaterCap = double.Parse(TempArr[5]);
                    _plowable.InitSnowDepth = double.Parse(TempArr[6]);
                    _plowable.InitFreeWater = double.Parse(TempArr[7]);
                    _plowable.DepthCover = double.Parse(TempArr[8]);
                    break;
                case "IMPERVIOUS":
                    _impervious.MinMeltCoef = double.Parse(TempArr[2]);
                    _impervious.MaxMeltCoef = double.Parse(TempArr[3]);
                    _impervious.BaseTemp = double.Parse(TempArr[4]);
                    _impervious.FracFreeWaterCap = double.Parse(TempArr[5]);
                    _impervious.InitSnowDepth = double.Parse(TempArr[6]);
                    _impervious.InitFreeWater = double.Parse(TempArr[7]);
                    _impervious.DepthCover = double.Parse(TempArr[8]);
                    break;
                case "PERVIOUS":
                    _pervious.MinMeltCoef = double.Parse(TempArr[2]);
                    _pervious.MaxMeltCoef = double.Parse(TempArr[3]);
                    _pervious.BaseTemp = double.Parse(TempArr[4]);
                    _pervious.FracFreeWaterCap = double.Parse(TempArr[5]);
                    _pervious.InitSnowDepth = double.Parse(TempArr[6]);
                    _pervious.InitFreeWater = double.Parse(TempArr[7]);
                    _pervious.DepthCover = double.Parse(TempArr[8]);
                    break;
                case "REMOVAL":
                    // A non-numeric value throws from double.Parse, leaving the values before it
                    // already set.
                    _depthRemoveBegin = double.Parse(TempArr[2]);
                    _fracTransOut = double.Parse(TempArr[3]);
                    _fracTransToImperv = double.Parse(TempArr[4]);
                    _fracTransToPerv = double.Parse(TempArr[5]);
                    _fracConvert = double.Parse(TempArr[6]);
                    _fracMove = double.Parse(TempArr[7]);
                    // Without a ninth token the previous subcatchment value is kept, not cleared;
                    // on a new pack it stays empty.
                    if (TempArr.Length > 8)
                    {
                        _subcatch = TempArr[8];
                    }
                    break;
            }
        }
    }
}
