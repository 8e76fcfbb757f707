/*
 * Holds a junction node's depths and ponded area and converts them to and from one line of the
 * junction section. The name, invert elevation and description come from inherited node fields.
 * Junctions is the collection of these nodes, built on a name control.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 节点：检查井对象
    /// 属性：
    ///     Parent:父对象。
    ///     Name:主要用于标识。
    ///     Descrip:注释。
    ///     InvertElev:检查井节点底部高程。
    ///     MaxDepth:节点最大深度。
    ///     InitDepth:节点初始深度。
    ///     SurDepth: 表面超载深度,//积水深度
    ///     Aponded: 检查井节点表面处于积水时的面积。
    /// </summary>
    public class Junction : Node, IJunction
    {
        private object _maxDepth = (double)0;
        private object _initDepth = (double)0;
        private object _surDepth = (double)0;
        private object _aponded = (double)0;

        public double MaxDepth
        {
            get
            { return Convert.ToDouble(_maxDepth); }
            set
            { SetProperty(ref _maxDepth, "MaxDepth", value); }
        }
        public double InitDepth
        {
            get
            { return Convert.ToDouble(_initDepth); }
            set
            { SetProperty(ref _initDepth, "InitDepth", value); }
        }

        public double SurDepth
        {
            get
            { return Convert.ToDouble(_surDepth); }
            set
            { SetProperty(ref _surDepth, "SurDepth", value); }
        }
        public double Aponded
        {
            get
            { return Convert.ToDouble(_aponded); }
            set
            { SetProperty(ref _aponded, "Aponded", value); }
        }
        
        public override string ToString()
        {
            // A non-blank description is written as its own line from StdStrForDescription, ahead
            // of the data line. The data line pads the name to 16 and every value but the last to
            // 8, as in J1, 10, 2, 0, 0, 0.
            if (_descrip.ToString().Trim() == "")
            {
                return _name.PadRight(16) + " " + _invertElev.ToString().PadRight(8) + " " + _maxDepth.ToString().PadRight(8) + " " + _initDepth.ToString().PadRight(8) + " " + _surDepth.ToString().PadRight(8) + " " + _aponded.ToString();
            }
            else
            {
                return StdStrForDescription(_descrip.ToString())+"\r\n"+_name.PadRight(16) + " " + _invertElev.ToString().PadRight(8) + " " + _maxDepth.ToString().PadRight(8) + " " + _initDepth.ToString().PadRight(8) + " " + _surDepth.ToString().PadRight(8) + " " + _aponded.ToString();
            }
        }

        /// <summary>
        /// 将Line读取成对象属性。
        /// </summary>
        /// <param name="Line"></param>
        internal override void ReadLine(string Line)
        {
            string[] line = Func.SplitLine(Line);
            // A line without exactly six tokens is ignored and leaves every field unchanged. With
            // six, the order is name, invert elevation, max depth, initial depth, surcharge depth
            // and ponded area, and a non-numeric value throws.
            if (line.Length != 6) { return; }
            _name = line[0];
            _invertElev = double.Parse(line[1]);
            _maxDepth = double.Parse(line[2]);
            _initDepth = double.Parse(line[3]);
            _surDepth = double.Parse(line[4]);
            _aponded = double.Parse(line[5]);
        }
    }
    internal class Junctions : Nodes<Junction>
    {
        public Junctions(INameControl NameControl) : base(NameControl)
        {

        }
    }
}
