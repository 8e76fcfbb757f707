/*
 * Collects Transect objects and rebuilds them from consecutive lines, keeping the transect under
 * construction in _tmpTransect between ReadLine calls, so lines must arrive in file order.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 断面集合
    /// </summary>
    internal class Transects : NamedObjs<Transect>
    {
        /// <summary>
        /// Persists across calls; an NC line closes it so that the next transect starts fresh.
        /// </summary>
        private Transect _tmpTransect;

        public Transects() : base(true)
        {
        }

        /// <summary>
        /// 一般线路（没有“;”，也没有空格）
        ///  1. “;”开头说明该线路为断面的描述信息，继续读取下一行。
        ///  2. 没有“;”说明，该行由当前断面读取；“NC”行开始一个新断面，断面名称读取后且不在集合中时加入集合。
        /// </summary>
        /// <param name="Line"></param>
        /// <param name="Description"></param>
        public void ReadLine(string Line, ref string Description)
        {
            if (Line.Substring(0, 1) == ";")//注释\断面描述信息
            {
                if (Description == "")
                {
                    Description = Line.Substring(1);

                }
                else
                {
                    Description += "\r\n" + Line.Substring(1);
                }
                return;
            }
            
            // For NC, X1, GR: the NC line creates the transect and takes any pending description,
            // X1 sets the name and triggers the add, and GR only extends it. Line must be
            // non-empty, because its first character is checked earlier.
            if (Func.SplitLine(Line)[0] == "NC" && _tmpTransect != null)
            {//若检测到下一个断面“NC”开始行，则开始新断面
                _tmpTransect = null;
            }
            if (_tmpTransect == null)
            {//说明该断面从未被读取
                _tmpTransect = new Transect();
                _tmpTransect.ReadLine(Line);
                if (Description != "")//若断面有备注信息，则传入
                {
                    _tmpTransect.Descrip = Description;
                    Description = "";
                }
            }
            else
            {//若该断面的第一行均被实例化
                _tmpTransect.ReadLine(Line);
                if (_tmpTransect.Name != "" && this[_tmpTransect.Name] == null)
                {//若断面编号不在字典中，则加入字典
                    this.Add(_tmpTransect);
                }
            }

        }
    }
}
