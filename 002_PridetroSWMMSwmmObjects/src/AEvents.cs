/*
 * Holds event periods, each a start date and time and an end date and time kept as text. Each
 * period is read from one input line and written back as one line. AEvents.ReadLine builds an
 * AEvent for each line, lets it parse its own tokens and appends it to the unnamed collection in
 * read order.
 */
using System;
using System.Globalization;

namespace Pridetro.SWMM.SwmmObjects
{
    public class AEvent : SwmmObj, IEvent
    {
        #region 成员变量
        /// <summary>
        /// New events start on today's date in MM/dd/yyyy form, using the invariant culture so the
        /// month and day order does not follow the machine's locale. They run from 00:00 to 00:00.
        /// </summary>
        private object _startDate = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        private object _startTime = "00:00";
        private object _endDate = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        private object _endTime = "00:00";
        #endregion 成员变量

        #region 属性
        public string StartDate
        {
            get { return Convert.ToString(_startDate); }
            set { SetProperty(ref _startDate, value); }
        }

        public string StartTime
        {
            get { return Convert.ToString(_startTime); }
            set { SetProperty(ref _startTime, value); }
        }

        public string EndDate
        {
            get { return Convert.ToString(_endDate); }
            set { SetProperty(ref _endDate, value); }
        }

        public string EndTime
        {
            get { return Convert.ToString(_endTime); }
            set { SetProperty(ref _endTime, value); }
        }
        #endregion 属性
        /// <summary>
        /// 将对象返回为字符串，以便写入INP文件
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The four values are each preceded by two spaces, so the line starts with a two-space
            // indent and has no column padding.
            return "  " + _startDate + "  " + _startTime + "  " + _endDate + "  " + _endTime;
        }

        internal override void ReadLine(string Line)
        {
            // Needs at least four tokens. The values are stored exactly as read, with no date or
            // time check, and are assigned straight to the fields rather than through the property
            // setters.
            string[] arr = Func.SplitLine(Line);
            _startDate = arr[0];
            _startTime = arr[1];
            _endDate = arr[2];
            _endTime = arr[3];
        }
    }

    internal class AEvents : UnnamedObjs<AEvent>
    {
        public void ReadLine(string Line)
        {
            AEvent obj = new AEvent();
            obj.ReadLine(Line);
            this.Add(obj);
        }
    }
}
