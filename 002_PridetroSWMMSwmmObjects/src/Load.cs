/*
 * Holds initial pollutant buildup per name. A Load keeps a name and a list of ALoad pairs, each a
 * pollutant name and a buildup value. The list is filled one input line at a time and written back
 * as one line per pair.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public class ALoad : SwmmObj
    {
        /// <summary>
        /// 加载的污染物名称
        /// </summary>
        public string Pollutant
        {
            get { return System.Convert.ToString(_pollutant); }
            set { SetProperty(ref _pollutant, value); }
        }

        /// <summary>
        /// 污染物积聚初值
        /// </summary>
        public double Buildup
        {
            get{ return System.Convert.ToDouble(_buildup); }
            set { SetProperty(ref _buildup, value); }
        }

        #region "文本处理方法"
        internal override void ReadLine(string Line)
        {

        }

        #endregion
        #region "数据字段"

        private object _pollutant = string.Empty;
        private object _buildup = 0.0;

        #endregion

    }

    public class Load : NamedObjWithCollection<ALoad>, ILoad
    {
        #region "文本处理"

        /// <summary>
        /// Writes one line per entry: the name padded to 16, the pollutant padded to 16, then the
        /// buildup. Lines are joined by CRLF with none after the last, and an empty collection
        /// gives an empty string.
        /// </summary>
        public override string ToString()
        {
            var str = "";
            for (int i = 0; i < _collection.Count; i++)
            {
                var strLoad = _name.PadRight(16) + " " + _collection[i].Pollutant.PadRight(16) + " " + _collection[i].Buildup.ToString();
                if (i == _collection.Count - 1)
                {
                    str += strLoad;
                }
                else
                {
                    str = str + strLoad + "\r\n";
                }
            }
            return str;
        }

        /// <summary>
        /// Expects at least three tokens: name, pollutant and buildup. Fewer tokens throw, and a
        /// non-numeric buildup throws from double.Parse. Each call appends a new entry, so several
        /// lines with the same name build up one Load.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            string[] arrLine = Func.SplitLine(Line);
            _name = arrLine[0];
            var pLoad = new ALoad();
            pLoad.Pollutant = arrLine[1];
            pLoad.Buildup = double.Parse(arrLine[2]);
            _collection.Add(pLoad);
        }
        #endregion
    }
}
