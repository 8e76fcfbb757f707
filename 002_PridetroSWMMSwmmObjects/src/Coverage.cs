/*
 * Holds the land-use split of each subcatchment: an ACoverage pairs a land-use name with an area
 * percentage, a Coverage groups those pairs under one subcatchment name, and Coverages keeps one
 * Coverage per subcatchment. Coverages.ReadLine sends each input line, by its first column, to an
 * existing Coverage or to a new one, and Coverage.ToString writes the pairs back one per line. The
 * event handlers keep the collection in step with renamed or removed subcatchments and land uses,
 * and drop a Coverage once its last pair is gone.
 */
using System;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 面的子元素
    ///"; subcatchment 土地利用类型          面积百分比
    ///CATCH1    residential          30"
    /// </summary>
    public class ACoverage : SwmmObj
    {
        /// <summary>
        /// Values are stored as objects and converted in the getters. ReadLine here does nothing,
        /// because Coverage.ReadLine fills instances through the Landuse and Percent setters.
        /// </summary>
        private object _landuse = string.Empty;
        private object _percent = (double)0;

        public string Landuse
        {
            get => Convert.ToString(_landuse);
            set => SetProperty(ref _landuse, value);

        }
        public double Percent
        {
            get => Convert.ToDouble(_percent);
            set => SetProperty(ref _percent, value);

        }

        internal override void ReadLine(string Line)
        {

        }
    }

    public class Coverage : NamedObjWithCollection<ACoverage>, ICoverage
    {
        #region 方法
        public override string ToString()
        {
            string Result = "";
            for (int i=0; i < _collection.Count; i++)
            {
                // Each pair becomes one row: the subcatchment name and the land use, each padded
                // to 16 characters, then the percent. Rows are joined by CR LF with none after the
                // last, and an empty collection yields an empty string.
                string temp =_name.PadRight(16)+ " " +_collection[i].Landuse.PadRight(16) + " " + _collection[i].Percent;
                if (i == _collection.Count - 1)
                    Result += temp;
                else
                    Result += temp + "\r\n";
            }
            return Result;
        }
        #endregion

        internal override void ReadLine(string Line)
        {
            string[] Columns = Func.SplitLine(Line);
            _name = Columns[0];
            _collection.Add(new ACoverage() {Landuse= Columns[1],Percent= Convert.ToDouble(Columns[2]) });
        }
    }

    internal class Coverages : NamedObjs<Coverage>
    {
        public Coverages() : base(false)
        {

        }
        /// <summary>
        /// 子集水区名称改变事件
        /// </summary>
        /// <param name="sender"> Subcatchment类型</param>
        /// <param name="e"></param>
        public void OnSubcatchmentNameChanged(object sender, NameChangedEventArgs e)
        {
            //Coverage 和Subcatchment是一一对应的
            if (this[e.OldName] != null)
                this[e.OldName].Name = e.NewName;
        }
        /// <summary>
        /// Subcatchment 对象删除单个事件
        /// </summary>
        /// <param name="sender"> Subcatchment类型</param>
        /// <param name="e"></param>
        public void OnSubcatchmentRemoved(object sender, EventArgs e)
        {
            //Coverage 和Subcatchment是一一对应的
            this.Remove(((NamedObj)sender).Name);
        }
        public void OnSubcatchmentBatchRemoved(object sender, EventArgs e)
        {
            //Coverage 和Subcatchment是一一对应的
            Remove((List<string>)sender);
        }
        /// <summary>
        /// "; subcatchment 土地利用类型          面积百分比"
        /// </summary>
        /// <param name="sender"> Landuses类型</param>
        /// <param name="e"></param>
        public void OnLanduseNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (Coverage item in this)
                foreach (ACoverage item1 in item.Collection)
                {
                    // Land-use names are matched ignoring case, so every pair in every Coverage
                    // that names the old land use takes the new name.
                    if (item1.Landuse.ToLower() == e.OldName.ToLower())
                        item1.Landuse = e.NewName;                    
                }
        }
        /// <summary>
        /// "; subcatchment 土地利用类型          面积百分比"
        /// </summary>
        /// <param name="sender"> Landuses类型</param>
        /// <param name="e"></param>
        public void OnLanduseRemoved(object sender, EventArgs e)
        {
            foreach (Coverage item in this)
                item.Collection.Remove(delegate(ACoverage aCoverage)
                    {
                        return aCoverage.Landuse == ((NamedObj)sender).Name;
                    });
            // This runs after the pair removal above, so a subcatchment whose only land use was
            // the removed one loses its Coverage entirely.
            Remove(delegate(Coverage coverage)
                {
                    return coverage.Collection.Count == 0;
                });
        }
        /// <summary>
        /// "; subcatchment 土地利用类型          面积百分比"
        /// </summary>
        /// <param name="Line"></param>
        public void ReadLine(string Line)
        {
            //读入一行 就按子集水区的名称区分Coverage对象
            //子集水区名称
            string SubcatchmentName= Func.SplitLine(Line)[0];
            // Lines that share a subcatchment name accumulate in one Coverage; the indexer
            // returning null marks the first line for that name.
            if (this[SubcatchmentName] == null)
            {
                Coverage coverage = new Coverage();
                coverage.ReadLine(Line);
                this.Add(coverage);
            }
            else
                this[SubcatchmentName].ReadLine(Line);
        }
    }
}
