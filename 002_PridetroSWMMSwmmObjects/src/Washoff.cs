/*
 * Groups the washoff rows for one name, one AWashoff per input line. ReadLine parses seven fields
 * into a new row and appends it. ToString writes each row as its own line, headed by the name.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 污染物洗刷对象
    /// </summary>
    public class Washoff : NamedObjWithCollection<AWashoff>, IWashoff
    {
        public override string ToString()
        {
            string str = "";

            for (int i = 0; i < this._collection.Count; i++)
            {
                // Text columns are padded to 16 and numbers to 8, and the last field is left
                // unpadded. PadRight never truncates, so a longer value only widens its row.
                string lStr = this._name.PadRight(16) + " "
                         + this._collection[i].Pollutant.PadRight(16) + " "
                         + this._collection[i].Fun.PadRight(16) + " "
                         + this._collection[i].Coef1.ToString().PadRight(8) + " "
                         + this._collection[i].Coef2.ToString().PadRight(8) + " "
                         + this._collection[i].SweepEff.ToString().PadRight(8) + " "
                         + this._collection[i].BmpEff.ToString();
                // Rows are joined by \r\n with no break after the last one; a list with no rows
                // gives an empty string.
                if (i == this._collection.Count - 1)
                    str += lStr;
                else
                    str = str + lStr + "\r\n";
            }
            return str;
        }

        internal override void ReadLine(string Line)
        {
            string[] Args = Func.SplitLine(Line);

            this._name = Args[0];
            this._collection.Add(new AWashoff()
            {
                Pollutant = Args[1],
                Fun = Args[2],
                Coef1 = double.Parse(Args[3]),
                Coef2 = double.Parse(Args[4]),
                SweepEff = double.Parse(Args[5]),
                BmpEff = double.Parse(Args[6])
            });

        }
    }
}
