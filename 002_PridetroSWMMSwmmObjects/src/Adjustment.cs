/*
 * Models the adjustments section: four twelve-month tables (temperature, evaporation, rainfall,
 * conductivity) plus a list of per-subcatchment pattern assignments. ReadLine routes each line by
 * its token count or its first keyword. ToString writes only the tables that differ from their
 * defaults, followed by every subcatchment row. Edited events from the tables and the list all
 * raise this object's HasEdited. The On... handlers keep subcatchment and pattern names in the
 * list in step with renames and removals elsewhere in the model.
 */
using System;
using System.Text;

namespace Pridetro.SWMM.SwmmObjects
{
    /*
     ADJUSTMENTS的成员变量
     */

    internal class Adjustment : SwmmObj, IAdjustment
    {

        #region 成员变量
        /// <summary>
        /// Defaults are set in the constructor: temperature and evaporation start at 0 for every
        /// month, rainfall and conductivity at 1. ToString treats exactly these values as
        /// unchanged.
        /// </summary>
        private Monthly _temp;
        private Monthly _evap;
        private Monthly _rain;
        private Monthly _cond;
        private SubcatchAdjustments _subcatchAdjustments;
        #endregion 成员变量

        #region 属性
        /// <summary>
        /// The tables have no setters, so callers change month values on the existing objects
        /// rather than replacing them.
        /// </summary>
        public Monthly Temp
        {
            get { return _temp; }
        }

        public Monthly Evap
        {
            get { return _evap; }
        }

        public Monthly Rain
        {
            get { return _rain; }
        }

        public Monthly Cond
        {
            get { return _cond; }
        }

        public IUnnamedObjs<SubcatchAdjustment> SubcatchAdjustments
        {
            get { return _subcatchAdjustments; }
        }
        #endregion 属性

        public Adjustment()
        {
            _temp = new Monthly() { Jan = 0, Feb = 0, Mar = 0, Apr = 0, May = 0, Jun = 0, Jul = 0, Aug = 0, Sep = 0, Oct = 0, Nov = 0, Dec = 0 };
            _evap = new Monthly() { Jan = 0, Feb = 0, Mar = 0, Apr = 0, May = 0, Jun = 0, Jul = 0, Aug = 0, Sep = 0, Oct = 0, Nov = 0, Dec = 0 };
            _rain = new Monthly() { Jan = 1, Feb = 1, Mar = 1, Apr = 1, May = 1, Jun = 1, Jul = 1, Aug = 1, Sep = 1, Oct = 1, Nov = 1, Dec = 1 };
            _cond = new Monthly() { Jan = 1, Feb = 1, Mar = 1, Apr = 1, May = 1, Jun = 1, Jul = 1, Aug = 1, Sep = 1, Oct = 1, Nov = 1, Dec = 1 };
            _subcatchAdjustments = new SubcatchAdjustments();

            // Subscribing once here means any later change to a month value or to the subcatchment
            // list shows up as an edit of the whole adjustment. Because the tables are never
            // replaced, these subscriptions stay attached.
            Temp.Edited += (sender, e) => { HasEdited = true; };
            Evap.Edited += (sender, e) => { HasEdited = true; };
            Rain.Edited += (sender, e) => { HasEdited = true; };
            Cond.Edited += (sender, e) => { HasEdited = true; };
            _subcatchAdjustments.Edited += (sender, e) => { HasEdited = true; };
        }

        public void OnSubcatchmentNameChanged(object sender, NameChangedEventArgs e)
        {
            // Every entry naming the old subcatchment is updated, not only the first one.
            foreach (var item in _subcatchAdjustments)
            {
                // Rename matching ignores case, as the single removal handler below does.
                if (item.Subcatch.ToLower() == e.OldName.ToLower())
                {
                    item.Subcatch = e.NewName;
                }
            }
        }

        public void OnSubcatchmentRemoved(object sender, EventArgs e)
        {
            // The sender is the removed subcatchment itself, and every entry naming it, in any
            // letter case, is dropped.
            _subcatchAdjustments.Remove(subcatchAdjust => subcatchAdjust.Subcatch.ToLower() == ((NamedObj)sender).Name.ToLower());
        }

        public void OnSubcatchmentBatchRemoved(object sender, EventArgs e)
        {
            // For a batch removal the sender is the list of removed names. List<string>.Contains
            // compares with exact case, unlike the single removal above.
            _subcatchAdjustments.Remove(subcatchAdjust => ((System.Collections.Generic.List<string>)sender).Contains(subcatchAdjust.Subcatch));
        }

        public void OnPatternNameChanged(object sender, NameChangedEventArgs e)
        {
            // Pattern renames also ignore case and update every matching entry.
            foreach (var item in _subcatchAdjustments)
            {
                if (item.Pattern.ToLower() == e.OldName.ToLower())
                {
                    item.Pattern = e.NewName;
                }
            }
        }

        public void OnPatternRemoved(object sender, EventArgs e)
        {
            // Here pattern names are compared with exact case.
            _subcatchAdjustments.Remove(subcatchAdjust => subcatchAdjust.Pattern == ((NamedObj)sender).Name);
        }

        /// <summary>
        /// 解析文件
        /// </summary>
        /// <param name="Line"></param>
        internal override void ReadLine(string Line)
        {
            string[] arr = Func.SplitLine(Line);
            // A three-token line is taken as a subcatchment adjustment (type, subcatchment,
            // pattern) and added to the list. The switch below still runs on its first token.
            if (arr.Length == 3)
            {
                _subcatchAdjustments.ReadLine(Line);
            }
            // A monthly row needs the keyword plus twelve values, 13 tokens in all, parsed into
            // January through December in order. An unrecognised keyword is ignored.
            switch (arr[0])
            {
                case "TEMPERATURE":
                    // double.Parse uses the current culture, which Project sets to the invariant
                    // culture while it reads a file.
                    _temp.Jan = double.Parse(arr[1]);
                    _temp.Feb = double.Parse(arr[2]);
                    _temp.Mar = double.Parse(arr[3]);
                    _temp.Apr = double.Parse(arr[4]);
                    _temp.May = double.Parse(arr[5]);
                    _temp.Jun = double.Parse(arr[6]);
                    _temp.Jul = double.Parse(arr[7]);
                    _temp.Aug = double.Parse(arr[8]);
                    _temp.Sep = double.Parse(arr[9]);
                    _temp.Oct = double.Parse(arr[10]);
                    _temp.Nov = double.Parse(arr[11]);
                    _temp.Dec = double.Parse(arr[12]);
                    break;

                case "EVAPORATION":
                    _evap.Jan = double.Parse(arr[1]);
                    _evap.Feb = double.Parse(arr[2]);
                    _evap.Mar = double.Parse(arr[3]);
                    _evap.Apr = double.Parse(arr[4]);
                    _evap.May = double.Parse(arr[5]);
                    _evap.Jun = double.Parse(arr[6]);
                    _evap.Jul = double.Parse(arr[7]);
                    _evap.Aug = double.Parse(arr[8]);
                    _evap.Sep = double.Parse(arr[9]);
                    _evap.Oct = double.Parse(arr[10]);
                    _evap.Nov = double.Parse(arr[11]);
                    _evap.Dec = double.Parse(arr[12]);
                    break;

                case "RAINFALL":
                    _rain.Jan = double.Parse(arr[1]);
                    _rain.Feb = double.Parse(arr[2]);
                    _rain.Mar = double.Parse(arr[3]);
                    _rain.Apr = double.Parse(arr[4]);
                    _rain.May = double.Parse(arr[5]);
                    _rain.Jun = double.Parse(arr[6]);
                    _rain.Jul = double.Parse(arr[7]);
                    _rain.Aug = double.Parse(arr[8]);
                    _rain.Sep = double.Parse(arr[9]);
                    _rain.Oct = double.Parse(arr[10]);
                    _rain.Nov = double.Parse(arr[11]);
                    _rain.Dec = double.Parse(arr[12]);
                    break;

                case "CONDUCTIVITY":
                    _cond.Jan = double.Parse(arr[1]);
                    _cond.Feb = double.Parse(arr[2]);
                    _cond.Mar = double.Parse(arr[3]);
                    _cond.Apr = double.Parse(arr[4]);
                    _cond.May = double.Parse(arr[5]);
                    _cond.Jun = double.Parse(arr[6]);
                    _cond.Jul = double.Parse(arr[7]);
                    _cond.Aug = double.Parse(arr[8]);
                    _cond.Sep = double.Parse(arr[9]);
                    _cond.Oct = double.Parse(arr[10]);
                    _cond.Nov = double.Parse(arr[11]);
                    _cond.Dec = double.Parse(arr[12]);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 将对象返回为字符串，以便写入INP文件
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Each table is written only when at least one month differs from its default. For
            // example, rainfall of 1 in every month except July at 1.2 produces one RAINFALL row,
            // while all-1 rainfall writes nothing. Rows use a 16-character keyword column and
            // 8-character value columns, with the December value unpadded.
            StringBuilder s = new StringBuilder();

            //若非默认值，才输出（参考EPANET其他类型的对象）
            if (_temp.Jan != 0 || _temp.Feb != 0 || _temp.Mar != 0 || _temp.Apr != 0 || _temp.May != 0 || _temp.Jun != 0 || _temp.Jul != 0 || _temp.Aug != 0 || _temp.Sep != 0 || _temp.Oct != 0 || _temp.Nov != 0 || _temp.Dec != 0)
            {
                s.AppendLine("TEMPERATURE".PadRight(16) + " " + _temp.Jan.ToString().PadRight(8) + " " + _temp.Feb.ToString().PadRight(8) + " " + _temp.Mar.ToString().PadRight(8) + " " + _temp.Apr.ToString().PadRight(8) + " " + _temp.May.ToString().PadRight(8) + " " + _temp.Jun.ToString().PadRight(8) + " " + _temp.Jul.ToString().PadRight(8) + " " + _temp.Aug.ToString().PadRight(8) + " " + _temp.Sep.ToString().PadRight(8) + " " + _temp.Oct.ToString().PadRight(8) + " " + _temp.Nov.ToString().PadRight(8) + " " + _temp.Dec.ToString());
            }
            // Evaporation is checked against 0, the same default as temperature.
            if (_evap.Jan != 0 || _evap.Feb != 0 || _evap.Mar != 0 || _evap.Apr != 0 || _evap.May != 0 || _evap.Jun != 0 || _evap.Jul != 0 || _evap.Aug != 0 || _evap.Sep != 0 || _evap.Oct != 0 || _evap.Nov != 0 || _evap.Dec != 0)
            {
                s.AppendLine("EVAPORATION".PadRight(16) + " " + _evap.Jan.ToString().PadRight(8) + " " + _evap.Feb.ToString().PadRight(8) + " " + _evap.Mar.ToString().PadRight(8) + " " + _evap.Apr.ToString().PadRight(8) + " " + _evap.May.ToString().PadRight(8) + " " + _evap.Jun.ToString().PadRight(8) + " " + _evap.Jul.ToString().PadRight(8) + " " + _evap.Aug.ToString().PadRight(8) + " " + _evap.Sep.ToString().PadRight(8) + " " + _evap.Oct.ToString().PadRight(8) + " " + _evap.Nov.ToString().PadRight(8) + " " + _evap.Dec.ToString());
            }
            // Rainfall and conductivity use 1 as their default, so a table of all zeros in either
            // is still written.
            if (_rain.Jan != 1 || _rain.Feb != 1 || _rain.Mar != 1 || _rain.Apr != 1 || _rain.May != 1 || _rain.Jun != 1 || _rain.Jul != 1 || _rain.Aug != 1 || _rain.Sep != 1 || _rain.Oct != 1 || _rain.Nov != 1 || _rain.Dec != 1)
            {
                s.AppendLine("RAINFALL".PadRight(16) + " " + _rain.Jan.ToString().PadRight(8) + " " + _rain.Feb.ToString().PadRight(8) + " " + _rain.Mar.ToString().PadRight(8) + " " + _rain.Apr.ToString().PadRight(8) + " " + _rain.May.ToString().PadRight(8) + " " + _rain.Jun.ToString().PadRight(8) + " " + _rain.Jul.ToString().PadRight(8) + " " + _rain.Aug.ToString().PadRight(8) + " " + _rain.Sep.ToString().PadRight(8) + " " + _rain.Oct.ToString().PadRight(8) + " " + _rain.Nov.ToString().PadRight(8) + " " + _rain.Dec.ToString());
            }
            if (_cond.Jan != 1 || _cond.Feb != 1 || _cond.Mar != 1 || _cond.Apr != 1 || _cond.May != 1 || _cond.Jun != 1 || _cond.Jul != 1 || _cond.Aug != 1 || _cond.Sep != 1 || _cond.Oct != 1 || _cond.Nov != 1 || _cond.Dec != 1)
            {
                s.AppendLine("CONDUCTIVITY".PadRight(16) + " " + _cond.Jan.ToString().PadRight(8) + " " + _cond.Feb.ToString().PadRight(8) + " " + _cond.Mar.ToString().PadRight(8) + " " + _cond.Apr.ToString().PadRight(8) + " " + _cond.May.ToString().PadRight(8) + " " + _cond.Jun.ToString().PadRight(8) + " " + _cond.Jul.ToString().PadRight(8) + " " + _cond.Aug.ToString().PadRight(8) + " " + _cond.Sep.ToString().PadRight(8) + " " + _cond.Oct.ToString().PadRight(8) + " " + _cond.Nov.ToString().PadRight(8) + " " + _cond.Dec.ToString());
            }
            //调整子汇水区百分比特例
            foreach (var subcatch in _subcatchAdjustments)
            {
                // Subcatchment rows always follow the monthly tables, one line each, in list
                // order.
                s.AppendLine(subcatch.ToString());
            }

            // AppendLine ends every row with a newline, so a non-empty result carries a trailing
            // line break. With all defaults and no subcatchment rows the result is an empty
            // string.
            return s.ToString();
        }
    }
}
