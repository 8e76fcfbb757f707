/*
 * Stores a named, ordered list of points. Points are added one per parsed line and written back
 * one line per point, in the same order. The constructor wires the point list's Edited event to
 * this object's HasEdited flag. FromListPoint replaces the whole list with a caller's points.
 */
using System;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 里程桩
    /// </summary>
    public class Vertice : NamedObj, IVertice
    {
        /// <summary>
        /// 坐标碎片列表
        /// </summary>
        private UnnamedObjs<Point> _collection;

        /// <summary>
        /// 里程桩集合
        /// </summary>
        public UnnamedObjs<Point> Collection
        {
            get { return this._collection; }
            set
            {
                this._collection = value;
                this.HasEdited = true;
            }
        }

        /// <summary>
        /// 从点碎片列表转换
        /// </summary>
        public void FromListPoint(List<Point> List)
        {
            // An empty list is ignored rather than clearing the list, so the points already held
            // stay as they are.
            if (List.Count == 0)
                return;

            this._collection.RemoveAll();
            foreach (Point point in List)
            {
                this._collection.Add(point);
            }
            this.HasEdited = true;
        }
        /// <summary>
        /// 构造器
        /// </summary>
        public Vertice()
        {
            this._collection = new UnnamedObjs<Point>();
            this._collection.Edited += (object sender, EventArgs e) => { this.HasEdited = true; };
        }

        public override string ToString()
        {
            string str = "";

            for (int i = 0; i < this._collection.Count; i++)
            {

                // Every point repeats the name. Points are joined by \r\n with no break after the
                // last, so two points give two lines and an empty list gives an empty string.
                if (i == this._collection.Count - 1)
                {
                    str = str + this._name.PadRight(16) + " "
                        + this._collection[i].X.ToString().PadRight(20) + " "
                        + this._collection[i].Y.ToString();
                }
                else
                {
                    str = str + this._name.PadRight(16) + " "
                        + this._collection[i].X.ToString().PadRight(20) + " "
                        + this._collection[i].Y.ToString() + "\r\n";
                }
            }
            return str;
        }

        internal override void ReadLine(string Line)
        {
            string[] Args = Func.SplitLine(Line);

            this._name = Args[0];
            // Each line appends one point in file order. The name is set from every line, and both
            // X and Y must parse as doubles.
            this._collection.Add(new Point() { X = double.Parse(Args[1]), Y = double.Parse(Args[2]) });
        }
    }
}
