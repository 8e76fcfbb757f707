/*
 * Stores named outlines as ordered point collections built one vertex per text line and written
 * back as one line per vertex. Polygons groups lines by their first token, so successive lines
 * with the same name append vertices to one polygon. Its handlers rename or drop polygons when
 * subcatchment events arrive. Changes made through the Collection setter, through FromListPoint or
 * through the collection's Edited event set HasEdited.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Pridetro.SWMM.SwmmObjects
{
    public class Polygon:NamedObj, IPolygon
    {
        #region Data member
        private UnnamedObjs<Point> _collection; //按顺序迭代
        #endregion
        
        #region Properties
        public UnnamedObjs<Point> Collection 
        {
            get
            {
                return _collection;
            }
            set
            {
                _collection = value;
                HasEdited = true;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Lists with fewer than three points are ignored, leaving the current points and HasEdited
        /// untouched. Otherwise the existing points are cleared and replaced in list order.
        /// </summary>
        public void FromListPoint(List<Point> List)
        {
            if (List.Count < 3)
            {
                return;
            }
            _collection.RemoveAll();
            foreach (Point item in List)
            {
                _collection.Add(item);
            }
            HasEdited = true;
        }

        public Polygon()
        {
            _collection = new UnnamedObjs<Point>() ;
            // Subscribing here makes edits made directly on the collection mark the polygon as
            // edited.
            _collection.Edited += onCollectionEdited;
        }

        void onCollectionEdited(Object sender, EventArgs e)
        {
            HasEdited = true;
        }

        /// <summary>
        /// Closes the ring when the first and last entries compare unequal with the != operator.
        /// For example, points A, B, C become A, B, C, A' where A' copies A's coordinates. Fewer
        /// than two points leaves the collection unchanged.
        /// </summary>
        public void RepairGeometry()
        {
            if (_collection.Count >= 2)
            {
                if (_collection[0] != _collection[_collection.Count - 1])
                {
                    Point point = new Point();
                    point.X = _collection[0].X;
                    point.Y = _collection[0].Y;
                    _collection.Add(point);
                }
            }
            
            
        }

        /// <summary>
        /// Emits one line per vertex, each starting with the name padded to 16 and X padded to 20.
        /// Lines are joined with CRLF, with none after the last, and an empty collection yields "".
        /// </summary>
        public override string ToString()
        {
            string outP = "";
            for (int i = 0; i < _collection.Count; i++)
            {
                if (i == _collection.Count-1)
                {
                    outP +=  _name.PadRight(16) + " " + _collection[i].X.ToString().PadRight(20) + " " + _collection[i].Y;
                }
                else
                {
                    outP += _name.PadRight(16) + " " + _collection[i].X.ToString().PadRight(20) + " " + _collection[i].Y + "\r\n";
                }
            }
            return outP;
        }

        /// <summary>
        /// Each call appends one vertex and overwrites the name with the first token. It needs at
        /// least three tokens.
        /// </summary>
        internal override void ReadLine(string Line)
        {
            string[] s2 = Func.SplitLine(Line);
            _name = s2[0];
            Point point1 = new Point();
            point1.X = Double.Parse(s2[1]);
            point1.Y = Double.Parse(s2[2]);
            _collection.Add(point1);
        }
	    #endregion
    }

    internal class Polygons:NamedObjs<Polygon>
    {
        public Polygons()
            :base(false)
        {
        }

        /// <summary>
        /// Polygons are tied to subcatchments by name, so a case-insensitive match on the old name
        /// carries the new name over.
        /// </summary>
        public void OnSubcatchmentNameChanged(Object sender, NameChangedEventArgs e)
        {
            foreach (Polygon item in this)
            {
                if (item.Name.ToLower() == e.OldName.ToLower())
                {
                    item.Name = e.NewName;
                }
            }
           
        }

        public void OnSubcatchmentRemoved(Object sender, EventArgs e)
        {
            Remove(((NamedObj)sender).Name);
        }

        /// <summary>
        /// Here the sender is the list of removed names itself rather than a NamedObj.
        /// </summary>
        public void OnSubcatchmentBatchRemoved(Object sender, EventArgs e)
        {
            Remove((List<string>)sender);
        }

        /// <summary>
        /// A null lookup means no polygon has that name yet. The first line for a name creates the
        /// polygon, and later lines add vertices to it. For example, lines "S1 0 0", "S1 1 0" and
        /// "S1 1 1" give one polygon S1 with three points in that order.
        /// </summary>
        public void ReadLine(string Line)
        {
            string[] str = Func.SplitLine(Line);
            if (this[str[0]] == null)
            {
                Polygon polygon = new Polygon();
                polygon.ReadLine(Line);
                Add(polygon);
            }
            else
            {
                this[str[0]].ReadLine(Line);
            }
        }
    }
}
