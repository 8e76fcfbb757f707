/*
 * Holds one named entry with a list of pollutant and expression pairs. Each input line with the
 * same first token adds one ATreatment, and ToString writes one line per pair.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 安装在节点“Node”内的单个处理单元“Treatment”
    /// </summary>
    public class Treatment : NamedObjWithCollection<ATreatment>, ITreatment
    {
        #region 方法
        internal override void ReadLine(string Line)
        {
            // A line with only a name and a pollutant gives an empty Fun, since Join then takes
            // zero tokens.
            string[] strArr = Func.SplitLine(Line);
            //此处有一个易错点，节点名称一致，必须有数据之前就进行赋值，而不是数据赋值完毕后再赋值
            _name = strArr[0];
            // The function is the rest of the line from the third token, spaces included.
            _collection.Add(new ATreatment { Pollutant = strArr[1], Fun = string.Join(" ", strArr, 2, strArr.Length - 2) });
        }

        /// <summary>
        /// Joins the lines with CRLF and adds no trailing newline; an empty list returns "".
        /// </summary>
        public override string ToString()
        {
            string strExcessive = "";
            int n = _collection.Count;
            for (int i = 0; i < n; i++)
            {
                strExcessive = strExcessive + this._name.PadRight(16) + " " + this._collection[i].Pollutant.PadRight(16) + " " + this._collection[i].Fun;
                if (i != n - 1)
                {
                    strExcessive += "\r\n";
                }
            }
            return strExcessive;
        }
        #endregion
    }
}
