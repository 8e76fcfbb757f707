/*
 * Collects the keyword strings the model text uses for pattern, evaporation, outlet, divider,
 * storage, outfall, rain gage and infiltration types. Divider compares its Type against the
 * divider keywords in a case-sensitive switch, so an input value written in a different case
 * matches none of them.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 模型默认值
    /// </summary>
    public class DEFAULTS
    {
        /// 模式种类
        public const string PATTERN_TYPE_MONTHLY = "MONTHLY";
        public const string PATTERN_TYPE_DAILY = "DAILY";
        public const string PATTERN_TYPE_HOURLY = "HOURLY";
        public const string PATTERN_TYPE_WEEKEND = "WEEKEND";

        ///选项
        public const string EVAPOR_SOURCE_CONSTANT = "CONSTANT";
        /// <summary>
        /// Some values repeat across groups (MONTHLY, TIMESERIES, TABULAR), so a bare string does
        /// not show which group it came from; the constant of the intended group has to be used for
        /// the comparison.
        /// </summary>
        public const string EVAPOR_SOURCE_TIMESERIES = "TIMESERIES";
        public const string EVAPOR_SOURCE_FILE = "FILE";
        public const string EVAPOR_SOURCE_MONTHLY = "MONTHLY";
        public const string EVAPOR_SOURCE_TEMPERATURE = "TEMPERATURE";

        /// <summary>
        /// Two double-quote characters; Dwf.ToString writes this in place of an empty pattern name
        /// so that the column is still present.
        /// </summary>
        public const string DUAL_QUOTA = "\"\"";

        ///节点
        ///outlet
        public const string OUTLET_TYPE_FD = "FUNCTIONAL/DEPTH";
        public const string OUTLET_TYPE_TD = "TABULAR/DEPTH";
        public const string OUTLET_TYPE_FH = "FUNCTIONAL/HEAD";
        public const string OUTLET_TYPE_TH = "TABULAR/HEAD";
        ///divider
        public const string DIVIDER_TYPE_CUTOFF = "CUTOFF";
        /// <summary>
        /// Each divider keyword selects a different column layout in Divider.ReadLine and
        /// Divider.ToString.
        /// </summary>
        public const string DIVIDER_TYPE_TABULAR = "TABULAR";
        public const string DIVIDER_TYPE_WEIR = "WEIR";
        public const string DIVIDER_TYPE_OVERFLOW = "OVERFLOW";
        ///storage 
        public const string STORAGE_TABULAR = "TABULAR";
        public const string STORAGE_FUNCTIONAL = "FUNCTIONAL";
        public const string STORAGE_CYLINDRICAL = "CYLINDRICAL";
        public const string STORAGE_CONICAL = "CONICAL";
        public const string STORAGE_PARABOLIC = "PARABOLIC";
        public const string STORAGE_PYRAMIDAL = "PYRAMIDAL";
        ///outfall
        public const string OUTFALL_TYPE_FREE = "FREE";
        public const string OUTFALL_TYPE_NORMAL = "NORMAL";
        public const string OUTFALL_TYPE_FIXED = "FIXED";
        public const string OUTFALL_TYPE_TIDAL = "TIDAL";
        public const string OUTFALL_TYPE_TIMESERIES = "TIMESERIES";

        ///raingage
        public const string RAINGAGE_TYPE_INTENSITY = "INTENSITY";
        public const string RAINGAGE_TYPE_VOLUME = "VOLUME";
        public const string RAINGAGE_TYPE_CUMULATIVE = "CUMULATIVE";

        ///INFILTRATION METHOD FOR RUNOFF
        public const string INFIL_HORTON = "HORTON";
        public const string INFIL_MOD_HORTON = "MODIFIED_HORTON";
        public const string INFIL_GREEN_AMPT = "GREEN_AMPT";
        public const string INFIL_MOD_GREEN_AMPT = "MODIFIED_GREEN_AMPT";
        public const string INFIL_CURVE_NUM = "CURVE_NUMBER";
    }
}
