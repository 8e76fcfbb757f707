/*
 * Collects TimeSerie objects by name and routes each input line to the right one, carrying comment
 * text between calls through the Description reference.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 时间序列集合
    /// </summary>
    internal class TimeSeries : NamedObjs<TimeSerie>
    {
        public TimeSeries() : base(true)
        {
        }

        /// <summary>
        /// 一般线路（没有“;”，也没有空格）
        ///  1. “;”开头说明该线路为时间序列的描述信息，继续读取下一行。
        ///  2. 没有“;”说明，第1部分作为Key为查找项，能找到，说明该时间序列已创建，如果找不到，说明该时间序列还没有创建，这时实例化对象。
        /// </summary>
        /// <param name="Line"></param>
        /// <param name="Description"></param>
        public void ReadLine(string Line, ref string Description)
        {
            // Line must be non-empty, because Substring(0, 1) is taken first. A first comment made
            // only of spaces is ignored; later comments are appended after CRLF with the ';'
            // removed.
            if (Line.Substring(0, 1) == ";")
            {
                if (Description == "")
                {
                    if (Line.Substring(1).Trim() != "")
                    {
                        Description = Line.Substring(1);
                    }
                }
                else
                {
                    Description += "\r\n" + Line.Substring(1);
                }
            }
            else
            {
                // The first token is the series name. Only a newly created series receives and
                // clears the pending description, so comments placed before later lines of an
                // existing series stay pending for the next new one.
                TimeSerie tmpTimeSerie = this[Func.SplitLine(Line)[0]];
                if (tmpTimeSerie == null)
                {
                    TimeSerie timeSerie = new TimeSerie();
                    timeSerie.ReadLine(Line);
                    if (Description != "")
                    {
                        timeSerie.Descrip = Description;
                        Description = "";
                    }
                    this.Add(timeSerie);
                }
                else
                {
                    tmpTimeSerie.ReadLine(Line);
                }
            }
        }
    }
}
