/*
 * Describes a conduit link. Besides the from and to nodes kept by Link, it holds length,
 * roughness, inlet and outlet offsets, initial flow and maximum flow. All of these are read from
 * and written to one input line. Conduits is the Links collection for conduits, built with a name
 * controller.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class Conduit : Link, IConduit
    {
        //"Length","Roughness","InOffset","OutOffset","InitFlow","MaxFlow"
        #region 成员变量
        private object _length      = 400.0;
        /// <summary>
        /// A new conduit has length 400 (declared just above) and roughness 0.01, with offsets and
        /// flows at zero.
        /// </summary>
        private object _roughness   = 0.01;
        private object _inOffset    = 0.0;
        private object _outOffset   = 0.0;
        private object _initFlow    = 0.0;
        private object _maxFlow     = 0.0;
        #endregion 成员变量

        #region 属性
        public double Length
        {
            get { return Convert.ToDouble(_length); }
            // Unlike most objects in this document, these setters pass the property name along
            // with the value to SetProperty.
            set { SetProperty(ref _length, "Length", value); }
        }

        public double Roughness
        {
            get { return Convert.ToDouble(_roughness); }
            set { SetProperty(ref _roughness, "Roughness", value); }
        }

        public double InOffset
        {
            get { return Convert.ToDouble(_inOffset); }
            set { SetProperty(ref _inOffset, "InOffset", value); }
        }

        public double OutOffset
        {
            get { return Convert.ToDouble(_outOffset); }
            set { SetProperty(ref _outOffset, "OutOffset", value); }
        }

        public double InitFlow
        {
            get { return Convert.ToDouble(_initFlow); }
            set { SetProperty(ref _initFlow, "InitFlow", value); }
        }

        public double MaxFlow
        {
            get { return Convert.ToDouble(_maxFlow); }
            set { SetProperty(ref _maxFlow, "MaxFlow", value); }
        }
        #endregion 属性
        /// <summary>
        /// 将对象返回为字符串，以便写入INP文件
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string re = string.Empty;
            //若描述非空，前面加分号
            if (_descrip.ToString().Trim() != "")
            {
                // A non-blank description is written on its own line before the data, formatted by
                // StdStrForDescription.
                re = StdStrForDescription(_descrip.ToString()) + "\r\n";
            }
            // Data columns follow ReadLine's order: name, from node and to node in 16-character
            // columns, then six numbers in 8-character columns, with the maximum flow unpadded.
            return re + _name.PadRight(16) + " " + _fromNode.ToString().PadRight(16) + " " + _toNode.ToString().PadRight(16) + " " +
                _length.ToString().PadRight(8) + " " + _roughness.ToString().PadRight(8) + " " + _inOffset.ToString().PadRight(8) + " " + _outOffset.ToString().PadRight(8) + " " + _initFlow.ToString().PadRight(8) + " " + _maxFlow.ToString();
        }

        internal override void ReadLine(string Line)
        {
            // Needs nine tokens. The description is not part of the line and keeps its previous
            // value.
            string[] arr = Func.SplitLine(Line);
            _name = arr[0];
            _fromNode = arr[1];
            _toNode = arr[2];
            _length = double.Parse(arr[3]);
            _roughness = double.Parse(arr[4]);
            _inOffset = double.Parse(arr[5]);
            _outOffset = double.Parse(arr[6]);
            _initFlow = double.Parse(arr[7]);
            _maxFlow = double.Parse(arr[8]);
        }

    }

    /// <summary>
    /// 重复多的类的创建还是最好用基类
    /// 管道集合不需要从节点删除管道或是改变管道所在节点名
    /// 因为这是节点的工作
    /// </summary>
    internal class Conduits : Links<Conduit>
    {
        /// <summary>
        /// The name controller is passed to the Links base unchanged.
        /// </summary>
        public Conduits(INameControl NameControl) : base(NameControl)
        {
        }
    }
}
