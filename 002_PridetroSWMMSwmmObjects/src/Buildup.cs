/*
 * Represents pollutant buildup functions grouped by land use: a Buildup carries a land-use name
 * and holds one ABuildup row per pollutant. Buildups.ReadLine merges lines by their first token,
 * so several input lines for one land use fill the same Buildup. ToString writes one line per row
 * again. Buildups also listens for land-use and pollutant renames and removals to keep the rows
 * consistent.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class ABuildup : SwmmObj
    {
        #region 成员变量
        private object _pollutant = string.Empty;
        /// <summary>
        /// A new row has function "NONE", zero coefficients and unit "AREA".
        /// </summary>
        private object _fun = "NONE";
        private object _coef1 = 0.000;
        private object _coef2 = 0.000;
        private object _coef3 = 0.000;
        private object _unit = "AREA";
        #endregion 成员变量

        #region 属性
        public string Pollutant
        {
            get { return Convert.ToString(_pollutant); }
            set { SetProperty(ref _pollutant, value); }
        }

        public string Fun
        {
            get { return Convert.ToString(_fun); }
            set { SetProperty(ref _fun, value); }
        }

        public double Coef1
        {
            get { return Convert.ToDouble(_coef1); }
            set { SetProperty(ref _coef1, value); }
        }

        public double Coef2
        {
            get { return Convert.ToDouble(_coef2); }
            set { SetProperty(ref _coef2, value); }
        }

        public double Coef3
        {
            get { return Convert.ToDouble(_coef3); }
            set { SetProperty(ref _coef3, value); }
        }

        public string Unit
        {
            get { return Convert.ToString(_unit); }
            set { SetProperty(ref _unit, value); }
        }
        #endregion 属性

        /// <summary>
        /// Rows are filled by Buildup.ReadLine through their properties, so this override does
        /// nothing.
        /// </summary>
        internal override void ReadLine(string Line)
        {
        }
    }

    public class Buildup : NamedObjWithCollection<ABuildup>, IBuildup
    {
        /// <summary>
        /// 将对象返回为字符串，以便写入INP文件
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Builds one line per row, each repeating the land-use name. Name, pollutant and
            // function sit in 16-character columns, the coefficients in 8-character columns, and
            // the unit comes last. Lines are joined with "\r\n" and the last one has no line
            // break. An empty collection yields "".
            string s = "";
            for (int i = 0; i<_collection.Count; i++)
            {
                string value = _name.PadRight(16) + " " + _collection[i].Pollutant.PadRight(16) + " " + _collection[i].Fun.PadRight(16) + " " +
                                            _collection[i].Coef1.ToString().PadRight(8) + " " + _collection[i].Coef2.ToString().PadRight(8) + " " + _collection[i].Coef3.ToString().PadRight(8) + " " + _collection[i].Unit;
                if(i == _collection.Count - 1)
                    s += value;               
                else
                    s = s + value + "\r\n";
                                                             
            }
            return s;
        }

        internal override void ReadLine(string Line)
        {
            // Expects seven tokens, and every call adds one row. For example, the lines "LU1 TSS
            // ..." and "LU1 BOD ..." give one Buildup "LU1" with two rows.
            string[] arr = Func.SplitLine(Line);
            _name = arr[0];
            ABuildup aBuildup = new ABuildup();
            aBuildup.Pollutant = arr[1];
            aBuildup.Fun = arr[2];
            aBuildup.Coef1 = double.Parse(arr[3]);
            aBuildup.Coef2 = double.Parse(arr[4]);
            aBuildup.Coef3 = double.Parse(arr[5]);
            aBuildup.Unit = arr[6];
            _collection.Add(aBuildup);
        }
    }

    internal class Buildups : NamedObjs<Buildup>
    {
        public Buildups() : base(true)
        {
        }

        public void OnLanduseRemoved(object sender, EventArgs e)
        {
            // Removing a land use removes its whole buildup entry by name.
            Remove(((NamedObj)sender).Name);
        }

        public void OnLanduseNameChanged(object sender, NameChangedEventArgs e)
        {
            // The indexer returns null for a missing name, and this check relies on that, so land
            // uses without buildup data are skipped.
            Buildup buildup = this[e.OldName];
            if (buildup != null)
            {
                this[e.OldName].Name = e.NewName;
            }
        }

        public void OnPollutantNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (var item in this)
            {
                foreach (var value in item.Collection)
                {
                    // Pollutant renames ignore case and update matching rows in every land use.
                    if (value.Pollutant.ToLower() == e.OldName.ToLower())
                    {
                        value.Pollutant = e.NewName;
                    }
                }
            }
        }

        public void OnPollutantRemoved(object sender, EventArgs e)
        {            
            foreach (var item in this)
            {                
                // Rows are matched by the removed pollutant's name with exact case. Afterwards any
                // land use left with no rows is dropped, so no empty Buildup remains in the
                // collection.
                item.Collection.Remove((ABuildup aPollutant) => aPollutant.Pollutant == ((NamedObj)sender).Name);                
            }
            Remove((Buildup pollutant) => pollutant.Collection.Count == 0);


        }

        public void ReadLine(string Line)
        {
            // The first token is the land-use name. The first line for a name creates the Buildup,
            // and later lines append rows to it.
            if (this[Func.SplitLine(Line)[0]] == null)
            {
                Buildup obj = new Buildup();
                obj.ReadLine(Line);
                this.Add(obj);
            }
            else
            {
                this[Func.SplitLine(Line)[0]].ReadLine(Line);
            }

        }
    }
}
