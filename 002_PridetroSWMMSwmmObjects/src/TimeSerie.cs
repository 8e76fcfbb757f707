/*
 * Holds one named time series, which is either a reference to an external file or a list of
 * ATimeSerie entries. TimeSeries passes each line starting with this series' name to ReadLine,
 * which either records the file path or appends one entry. ToString writes the series back, one
 * line per entry. Edits inside the entry collection reach HasEdited through onCollectionEdited.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class TimeSerie : NamedObj, ITimeSerie
    {
        #region 字段
        private object _descrip = string.Empty;

        /// <summary>
        /// When true, only the FILE line is written and any entries in the collection are ignored
        /// on output.
        /// </summary>
        private object _isFile = false;

        private object _file = string.Empty;

        /// <summary>
        /// 集合字段
        /// </summary>
        private UnnamedObjs<ATimeSerie> _collection;
        #endregion

        #region 属性
        public string Descrip
        {
            get { return Convert.ToString(_descrip); }
            set { SetProperty(ref _descrip, "Descrip", value); }
        }

        public bool IsFile
        {
            get { return Convert.ToBoolean(_isFile); }
            set { SetProperty(ref _isFile, "IsFile", value); }
        }

        /// <summary>
        /// 绝对或相对路径
        /// </summary>
        public string File
        {
            get { return Convert.ToString(_file); }
            set { SetProperty(ref _file, "File", value); }
        }

        public UnnamedObjs<ATimeSerie> Collection
        {
            get { return _collection; }
            // Replacing the collection flags an edit, and the Edited handler moves to the new
            // collection, so edits inside it are reported here.
            set { _collection.Edited -= onCollectionEdited; _collection = value; _collection.Edited += onCollectionEdited; this.HasEdited = true; }
        }
        #endregion

        /// <summary>
        /// The Collection setter later moves this same handler to any replacement collection.
        /// </summary>
        public TimeSerie()
        {
            _collection = new UnnamedObjs<ATimeSerie>();
            _collection.Edited += onCollectionEdited;
        }
        private void onCollectionEdited(object sender, EventArgs e)
        {
            this.HasEdited = true;
        }
        #region 方法
        /// <summary>
        /// Writes the trimmed description first, if any, then either the single FILE line or one
        /// line per entry. A non-file series with no entries returns "" and so drops its
        /// description too. In each entry line the name, date and time are padded to 16 and the
        /// value to 8. For example, TS1 with an empty date, time 0:00 and value 0.5 gives TS1, then
        /// 16 spaces for the date, then 0:00 and 0.5 in their columns.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            if (_descrip.ToString().Trim() != "")
            {
                str.AppendLine(StdStrForDescription(_descrip.ToString().Trim()));
            }
            if (Convert.ToBoolean(_isFile))
            {
                //ts FILE x:\wsmaple\tsfiles\tseries1.dat
                str.AppendLine(_name.PadRight(16) + " "
                    + "FILE".PadRight(16) + " "
                    + "\"" + _file.ToString() + "\"");
            }
            else
            {
                if (_collection.Count == 0)
                {
                    return "";//省略独立的集合
                }
                foreach (var item in _collection)
                {
                    str.AppendLine(_name.PadRight(16) + " "
                        + item.Date.PadRight(16) + " "
                        + item.Time.PadRight(16) + " "
                        + item.Value.ToString().PadRight(8));
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Each call sets _name from the first token again. When the second token is FILE, the
        /// series is marked as a file and the path is taken from the third token of the quote-aware
        /// split. Otherwise, three tokens add a time-only entry and four add a dated entry; for
        /// example, "TS1 0:00 0.5" gives Date "", Time "0:00", Value 0.5. Lines with any other
        /// token count add nothing.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            string[] lineArr = Func.SplitLine(Line);
            _name = lineArr[0];
            if (lineArr[1] == "FILE")
            {
                string[] str = Func.SplitLineWithIgnoringQuota(Line);
                _isFile = true;
                _file = str[2];
            }
            else
            {
                if (2 == lineArr.Length - 1)
                {
                    _collection.Add(new ATimeSerie { Date = "", Time = lineArr[1], Value = double.Parse(lineArr[2]) });
                }
                else if (3 == lineArr.Length - 1)
                {
                    _collection.Add(new ATimeSerie { Date = lineArr[1], Time = lineArr[2], Value = double.Parse(lineArr[3]) });
                }
            }
        }
        #endregion
    }
}
