/*
 * Holds the cross-section record of one link, named after that link. The record is a shape name,
 * Geom1 and Geom2 as text, Geom3 and Geom4 as numbers, a barrel count and a culvert string. Geom1
 * and Geom2 can hold object names, which Xsections rewrites when a transect, street or curve is
 * renamed or deleted. The LinkType constructor sets shape and geometry defaults for each link
 * kind. ReadLine parses a line into the fields, and ToString writes them back, cut to three fields
 * for the STREET and IRREGULAR shapes.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 断面-管道、堰、孔口
    /// </summary>
    public class Xsection : NamedObj, IXsection
    {

        public String Xsect
        {
            get { return Convert.ToString(this._xsect); }
            set { this.SetProperty(ref this._xsect, "Xsect", value); }
        }

        public String Geom1
        {
            get { return Convert.ToString(this._geom1); }
            set { this.SetProperty(ref this._geom1, "Geom1", value); }
        }

        public String Geom2
        {
            get { return Convert.ToString(this._geom2); }
            set { this.SetProperty(ref this._geom2, "Geom2", value); }
        }

        public double Geom3
        {
            get { return Convert.ToDouble(this._geom3); }
            set { this.SetProperty(ref this._geom3, "Geom3", value); }
        }
        public double Geom4
        {
            get { return Convert.ToDouble(this._geom4); }
            set { this.SetProperty(ref this._geom4, "Geom4", value); }
        }
        public int Barrel
        {
            get { return Convert.ToInt32(this._barrel); }
            set { this.SetProperty(ref this._barrel, "Barrel", value); }
        }
        public String Culvert
        {
            get { return Convert.ToString(this._culvert); }
            set { this.SetProperty(ref this._culvert, "Culvert", value); }
        }

        private object _xsect = "";
        private object _geom1 = "";
        private object _geom2 = "";
        private object _geom3 = 0.0;
        private object _geom4 = 0.0;
        private object _barrel = 1;
        private object _culvert = string.Empty;

        /// <summary>
        /// 构造器-管道、堰、孔口的断面类型构造方法
        /// </summary>
        public Xsection()
        {

        }
        /// <summary>
        /// 构造器-管道、堰、孔口的断面类型构造方法
        /// </summary>
        public Xsection(LinkType Type)
        {
            // A LinkType value not listed here leaves the shape, Geom1 and Geom2 at their empty
            // field defaults. Geom3, Geom4 and the culvert are reset below in every case.
            switch (Type)
            {
                case LinkType.Conduit:
                    this._xsect = "CIRCULAR";
                    this._geom1 = 1.0;
                    this._geom2 = 0.0;
                    this._barrel = 1;
                    break;
                // Orifice and Weir do not set _barrel, so it keeps its field default of 1, the
                // same value Conduit sets.
                case LinkType.Orifice:
                    this._xsect = "CIRCULAR";
                    this._geom1 = 1.0;
                    this._geom2 = 1.0;
                    break;
                case LinkType.Weir:
                    this._xsect = "RECT_OPEN";
                    this._geom1 = 1.0;
                    this._geom2 = 1.0;
                    break;
            }
            this._geom3 = 0.0;
            this._geom4 = 0.0;
            this._culvert = "";
        }

        public enum LinkType
        {
            Conduit, Orifice, Weir
        }



        /// <summary>
        /// 断面类型输出
        /// </summary>
        public override string ToString()
        {
            string str = "";
            // These two shapes are written as name, shape and Geom1 only, and ReadLine accepts
            // such a three-field line.
            if (this._xsect.ToString() == "STREET" || this._xsect.ToString() == "IRREGULAR")
            {
                str = str + this._name.PadRight(16) + " "
                    + this._xsect.ToString().PadRight(16) + " "
                    + this._geom1;
            }
            else
            {
                // Every column here, Geom4 included, is followed by a space, so the line ends in a
                // space unless a culvert is written.
                str = str + this._name.PadRight(16) + " "
                    + this._xsect.ToString().PadRight(16) + " "
                    + this._geom1.ToString().PadRight(16) + " "
                    + this._geom2.ToString().PadRight(16) + " "
                    + this._geom3.ToString().PadRight(8) + " "
                    + this._geom4.ToString().PadRight(8) + " ";

                // A barrel count of 0 is left out of the line; the default of 1 is written.
                if (int.Parse(this._barrel.ToString()) != 0)
                {
                    str = str + this._barrel.ToString().PadRight(8) + " ";

                }
                if (this._culvert.ToString() != "")
                {
                    str += this._culvert.ToString();
                }
            }
            return str;

        }

        internal override void ReadLine(string Line)
        {
            string[] Args = Func.SplitLine(Line);

            this._name = Args[0];
            this._xsect = Args[1];
            this._geom1 = Args[2];
            // A three-field line stops after Geom1. A longer line must have at least six fields,
            // because Geom2 to Geom4 are read together.
            if (Args.Length > 3)
            {
                this._geom2 = Args[3];
                this._geom3 = double.Parse(Args[4]);
                this._geom4 = double.Parse(Args[5]);
                // Seven fields add the barrel count, and eight add the barrel and the culvert. For
                // example, "C1 CIRCULAR 1.5 0 0 0 2" gives Barrel 2 and no culvert; any other
                // field count leaves Barrel unchanged.
                if (Args.Length == 7)
                {
                    this._barrel = int.Parse(Args[6]);
                }
                if (Args.Length == 8)
                {
                    this._barrel = int.Parse(Args[6]);
                    this._culvert = Args[7];
                }
            }
        }
        
    }
}
