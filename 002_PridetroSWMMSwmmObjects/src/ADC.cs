/*
 * Holds two DepthRatio sets, one for impervious and one for pervious surfaces, and marks itself
 * edited when either set raises Edited. Temper fills both sets from its ADC lines and writes them
 * back.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public class ADC : SwmmObj
    {
        #region 字段
        private DepthRatio _impervious;
        private DepthRatio _pervious;
        #endregion

        #region 属性
        public DepthRatio Impervious
        {
            get { return _impervious; }
        }

        public DepthRatio Pervious
        {
            get { return _pervious; }
        }
        #endregion

        public ADC()
        {
            _impervious = new DepthRatio();
            _pervious = new DepthRatio();
            // Both sets are only exposed through getters, so they are never replaced and these
            // handlers stay attached.
            _impervious.Edited += (sender, e) => { this.HasEdited = true; };
            _pervious.Edited += (sender, e) => { this.HasEdited = true; };
        }
        #region 方法
        internal override void ReadLine(string Line)
        {
        }

        #endregion
    }
}
