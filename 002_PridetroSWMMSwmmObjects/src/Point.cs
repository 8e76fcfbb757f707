/*
 * Holds an X, Y coordinate pair as boxed doubles, with exact equality through == and != and a
 * tolerance test through ApproxEquals.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class Point : SwmmObj, IPoint
    {
        private object _x = (Double)0;
        public double X { get { return Convert.ToDouble(_x); } set { SetProperty(ref _x, value); } }
        private object _y = (Double)0;
        public double Y { get { return Convert.ToDouble(_y); } set { SetProperty(ref _y, value); } }

        public Point() { }
        public Point(double X, double Y)
        {
            // This constructor sets the fields directly instead of going through SetProperty.
            this._x = X;
            this._y = Y;
        }
        /// <summary>
        /// Compares both coordinates exactly, so points that differ by any rounding are unequal;
        /// ApproxEquals is the tolerant test.
        /// </summary>
        public static bool operator ==(Point LHS, Point RHS)
        {
            if (LHS.X == RHS.X && LHS.Y == RHS.Y)
            {
                return true;
            }
            return false;
        }
        public static bool operator !=(Point LHS, Point RHS)
        {
            return !(LHS == RHS);
        }

        public bool ApproxEquals(Point Point)
        {
            if (ReferenceEquals(Point, null))
            {
                return false;
            }
            // Passes when the straight-line distance is at most 0.001. For example, (0, 0) and
            // (0.0003, 0.0004) are 0.0005 apart and match, while (0, 0) and (0, 0.002) do not.
            if (Math.Sqrt(Math.Pow(X - Point.X, 2) + Math.Pow(Y - Point.Y, 2)) <= 0.001)
            {
                return true;
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        internal override void ReadLine(string Line)
        {
        }
    }
}
