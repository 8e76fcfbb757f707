/*
 * Parses and writes named curves made of (X, Y) point pairs. Curves.ReadLine is fed the section
 * one line at a time, and the caller's Name and Description variables carry the current curve and
 * the pending comment text between calls. A four-column line with a new name starts a new Curve;
 * any other point line goes to the current curve. Curve.ReadLine appends one point per line, and
 * Curve.ToString writes the description and then one row per point.
 */
using System;
using System.Text;

namespace Pridetro.SWMM.SwmmObjects
{
    public class ACurve : SwmmObj
    {
        public double Col1 { get; set; }
        public double Col2 { get; set; }


        internal override void ReadLine(string Line)
        {

        }
    }

    /// <summary>
    /// ///类型 及输入的个数 分为一行、多行，所以有编辑的页面类
    /// </summary>
    public class Curve : NamedObjWithCollection<ACurve>, ICurve
    {
        private object _type = string.Empty;
        private object _descrip = string.Empty;

        public string Type
        {
            get => Convert.ToString(_type);
            set => SetProperty(ref _type, value);
        }
        /// <summary>
        /// 描述
        /// </summary>
        public string Descrip
        {
            get => Convert.ToString(_descrip);
            set => SetProperty(ref _descrip, value);
        }

        internal override void ReadLine(string Line)
        {
            string[] Columns = Func.SplitLine(Line);
            // A four-column line (name, type, X, Y) sets the name and type and adds a point; a
            // three-column line (name, X, Y) only adds a point. So RC1 Storage 0 800 followed by
            // RC1 4.6 1300 gives type Storage with the points (0, 800) and (4.6, 1300). Lines with
            // any other column count are ignored.
            if (Columns.Length == 4)
            {
                _name = Columns[0];
                _type = Columns[1];
                _collection.Add(new ACurve { Col1 = double.Parse(Columns[2]), Col2 = double.Parse(Columns[3]) });
            }
            else if (Columns.Length == 3)//编辑的趋势
            {
                _collection.Add(new ACurve { Col1 = double.Parse(Columns[1]), Col2 = double.Parse(Columns[2]) });
            }
        }

        #region 方法
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            if (_descrip.ToString().Trim() != "")
                result.AppendLine(StdStrForDescription(_descrip.ToString()));
            for (int i = 0; i < _collection.Count; i++)
            {
                // Only the first row carries the type; later rows leave that column blank. The
                // last row is appended without a line break, but a single-point curve takes the
                // first branch and so ends with one.
                if (i == 0)
                    result.AppendLine(
                      _name.ToString().PadRight(16) + " " +
                      _type.ToString().PadRight(16) + " " +
                      _collection[i].Col1.ToString().PadRight(16) + " " +
                      _collection[i].Col2.ToString().PadRight(16));
                else if (i == _collection.Count - 1)
                    result.Append(
                        _name.ToString().PadRight(16) + " " +
                        "".PadRight(16) + " " +
                        _collection[i].Col1.ToString().PadRight(16) + " " +
                        _collection[i].Col2.ToString().PadRight(16));
                else result.AppendLine(
                       _name.ToString().PadRight(16) + " " +
                       "".PadRight(16) + " " +
                       _collection[i].Col1.ToString().PadRight(16) + " " +
                       _collection[i].Col2.ToString().PadRight(16));
            }
            return result.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 集合，包括添加读入数据中的“; curve name X-value Y-value" 
    /// </summary>
    internal class Curves : NamedObjs<Curve>
    {
        /// <summary>
        /// 解析读入的文本，通过这个方法创建Curve对象集合
        /// 读入"; curve name X-value Y-value" 
        ///CPVFOR NULL 0.0 5.0
        ///CPVFOR NULL 5.0 5.0
        ///CPVFOR NULL 10.0 10.0
        ///RC1     Storage     0           800
        ///RC1                 4.6         1300
        ///RC1                 4.7         1250
        /// </summary>
        /// <param name="Line"></param>
        public void ReadLine(string Line, ref string Name, ref string Description)
        {
            // Line must be non-empty. Comment lines lose their leading semicolon and build up in
            // Description, joined by CR LF, until the next new curve takes them and clears
            // Description.
            if (Line.Substring(0, 1) == ";")//注释行
            {
                if (Description == "")
                    Description = Line.Substring(1);
                else
                    Description += "\r\n" + Line.Substring(1);
                return;
            }
            //统计，列数
            string[] Columns = Func.SplitLine(Line);
            //增加1条记录
            // A four-column line that repeats the current curve's name adds a point to that curve.
            if (Columns.Length == 4 && Columns[0] != Name)
            {
                Curve curve = new Curve();
                curve.ReadLine(Line);
                Name = curve.Name;
                if (Description != "")
                {
                    curve.Descrip = Description;
                    Description = "";
                }
                Add(curve);
            }
            //修改1条记录
            else if (Columns.Length == 3 || Columns.Length == 4)
            {
                // A three- or four-column point line that arrives before any curve has started
                // throws, with the offending line as the message.
                if (Name == "")
                    throw new Exception(Line);
                this[Name].ReadLine(Line);
            }
        }

        public Curves() : base(true)
        {
        }
    }
}
