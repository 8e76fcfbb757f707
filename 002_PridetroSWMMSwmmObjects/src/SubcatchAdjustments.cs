/*
 * Holds per-subcatchment adjustment entries, each a type, a subcatchment name and a pattern name.
 * Each entry is read from a three-token line and written back as one aligned line. Adjustment
 * decides which lines reach SubcatchAdjustments.ReadLine and updates the entries when
 * subcatchments or patterns change.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class SubcatchAdjustment : SwmmObj
    {
        #region 成员变量
        private object _type = string.Empty;
        private object _subcatch = string.Empty;
        private object _pattern = string.Empty;
        #endregion 成员变量

        #region 属性
        public string Type
        {
            get { return Convert.ToString(_type); }
            set { SetProperty(ref _type, value); }
        }

        public string Subcatch
        {
            get { return Convert.ToString(_subcatch); }
            set { SetProperty(ref _subcatch, value); }
        }

        public string Pattern
        {
            get { return Convert.ToString(_pattern); }
            set { SetProperty(ref _pattern, value); }
        }
        #endregion 属性

        internal override void ReadLine(string Line)
        {
            // Takes the first three tokens by position. The fields are assigned directly, not
            // through the property setters.
            string[] arr = Func.SplitLine(Line);
            _type = arr[0];
            _subcatch = arr[1];
            _pattern = arr[2];
        }

        /// <summary>
        /// 将对象返回为字符串，以便写入INP文件
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Type and subcatchment fill 16-character columns, and the pattern ends the line
            // unpadded.
            return _type.ToString().PadRight(16) + " " + _subcatch.ToString().PadRight(16) + " " + _pattern.ToString();
        }
    }

    internal class SubcatchAdjustments : UnnamedObjs<SubcatchAdjustment>
    {
        public void ReadLine(string Line)
        {
            SubcatchAdjustment obj = new SubcatchAdjustment();
            obj.ReadLine(Line);
            this.Add(obj);
        }
    }
}
