/*
 * Stores map coordinates keyed by node name, each Coordinate holding a name and a Point with X and
 * Y. Coordinates reacts to node renames and removals so that each coordinate follows its node. It
 * also builds one Coordinate per input line.
 */
using System;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{
    public class Coordinate : NamedObj, ICoordinate
    {
        #region 成员变量
        private object _point;
        #endregion 成员变量

        #region 属性
        public Point Point
        {
            get { return ((Point)_point); }
            set { SetProperty(ref _point, "Point", value); }
        }
        #endregion 属性
        /// <summary>
        /// 构造函数
        /// </summary>
        public Coordinate()
        {
            // A fresh point is created, and its Edited event is forwarded to this coordinate's
            // HasEdited, so changing X or Y marks the coordinate as edited.
            _point = new Point();
            
            ((Point)_point).Edited += (sender, e) => HasEdited = true;
        }

        /// <summary>
        /// 将对象返回为字符串，以便写入INP文件
        /// </summary>
        /// <returns></returns>
        /// 
        public override string ToString()
        {
            // Name and X are padded to 16 characters, and Y ends the line.
            return _name.PadRight(16) + " " +
                ((Point)_point).X.ToString().PadRight(16) + " " +
                ((Point)_point).Y.ToString();
        }

        internal override void ReadLine(string Line)
        {
            // Needs three tokens. X and Y are set on the existing point, so its Edited forwarding
            // stays in place.
            string[] arr = Func.SplitLine(Line);
            _name = arr[0];
            ((Point)_point).X = double.Parse(arr[1]);
            ((Point)_point).Y = double.Parse(arr[2]);
        }
    }

    internal class Coordinates : NamedObjs<Coordinate>
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public Coordinates() : base(false)
        {
        }

        /// <summary>
        /// 事件响应函数   
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnNodeNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (var item in this)
            {
                // Name matching ignores case, and every coordinate with the old name is renamed,
                // not only the first.
                if (item.Name.ToLower() == e.OldName.ToLower())
                {
                    item.Name = e.NewName;
                }
            }
        }

        /// <summary>
        /// 事件响应函数   
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnNodeBatchRemoved(object sender, EventArgs e)
        {
            // For a batch removal the sender is the list of removed node names, which is passed to
            // the base Remove.
            Remove((List<string>)sender);
        }

        /// <summary>
        /// 事件响应函数   
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnNodeRemoved(object sender, EventArgs e)
        {
            // The sender is the removed node, and its coordinate is removed by name.
            Remove(((NamedObj)sender).Name);
        }

        /// <summary>
        /// 创建类
        /// </summary>
        /// <param name="Line"></param>
        public void ReadLine(string Line)
        {
            Coordinate obj = new Coordinate();
            obj.ReadLine(Line);
            this.Add(obj);      
        }
    }
}
