/*
 * Holds the weirs and passes the given INameControl to the Links base. It keeps each weir's
 * CoefCurve reference in step with curve renames and deletions.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    //清单 - 堰
    internal class Weirs : Links<Weir>

    {
        public Weirs(INameControl NameControl) : base(NameControl) { }

        //收集器 - 曲线名称已更改
        public void OnCurveNameChanged(object sender, NameChangedEventArgs e)
        {
            foreach (Weir a in this)
            {
                if (a.CoefCurve.ToLower() == e.OldName.ToLower())
                {
                    a.CoefCurve = e.NewName;
                }
            }
        }
        //收集器 - 曲线已删除
        public void OnCurveRemoved(object sender, System.EventArgs e)
        {
            foreach (Weir a in this)
            {
                // A deleted curve clears the reference to an empty string, which Weir.ToString
                // then treats as having no curve.
                if (a.CoefCurve == ((NamedObj)sender).Name)
                {
                    a.CoefCurve = "";
                }
            }
        }
    }
}
