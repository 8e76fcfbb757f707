/*
 * Holds control rules as text. Controls.ReadLine sorts each line of the section into one of three
 * kinds: a shared variable or expression definition, a RULE line that starts a new rule, or a body
 * line added to the current rule. The caller keeps the current rule name and passes it by
 * reference, so lines must arrive in file order, with a RULE line before any body line.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public class Control : NamedObj, IControl
    {
        #region 成员变量
        private object _rule = "";
        #endregion 成员变量

        #region 属性
        /// <summary>
        /// 规则（构造时候为空）
        /// </summary>
        public string Rule
        {
            get { return Convert.ToString(_rule); }
            set { SetProperty(ref _rule, value); }
        }
        #endregion 属性

        internal override void ReadLine(string Line)
        {
            string[] arr = Func.SplitLine(Line);
            // A RULE header only sets the name, taken from the second token. Any other line is
            // appended to the body exactly as given, without trimming.
            if (arr[0].ToUpper() == "RULE")
            {
                _name = arr[1];
            }
            else
            {
                // The first body line is stored alone and later ones are joined with "\r\n". For
                // example, "IF ..." then "THEN ..." becomes "IF ...\r\nTHEN ..." with no trailing
                // break.
                if (_rule.ToString() == "")
                {
                    _rule += Line;
                }
                else
                    _rule += "\r\n" + Line;
            }
        }

        /// <summary>
        /// 将对象返回为字符串，以便写入INP文件
        /// </summary>
        /// <returns></returns>
        /// 
        public override string ToString()
        {
            // The header is rebuilt from the current name, so a renamed control writes its new
            // name, followed by the body lines.
            return "RULE " + _name + "\r\n" + _rule;
        }
    }

    internal class Controls : NamedObjs<Control>, IControls
    {
        #region 成员变量
        /// <summary>
        /// Variable and expression lines are kept together as one text block, separate from the
        /// rules.
        /// </summary>
        private string _varExp = "";
        #endregion 成员变量

        #region 属性
        public string VarExp
        {
            get { return _varExp; }
            set
            {
                // Assigning an equal value leaves HasEdited unchanged. ReadLine writes the field
                // directly and does not raise the flag.
                if (_varExp != value)
                {
                    _varExp = value;
                    HasEdited = true;
                }
            }
        }
        #endregion 属性

        public Controls() : base(true)
        {
        }

        public void ReadLine(string Line, ref string RuleName)
        {
            string[] arr = Func.SplitLine(Line);
            // Keyword checks ignore case. Definition lines are trimmed and joined with "\r\n".
            if (arr[0].ToUpper() == "VARIABLE" || arr[0].ToUpper() == "EXPRESSION")
            {
                if (_varExp.Trim() == "")
                {
                    _varExp = Line.Trim();
                }
                else
                    _varExp = _varExp + "\r\n" + Line.Trim();
            }
            else if (arr[0].ToUpper() == "RULE")
            {
                Control control = new Control();
                control.ReadLine(Line);
                // RuleName is updated so that the following body lines reach this control.
                RuleName = control.Name;
                this.Add(control);
            }
            else
            {
                // Looks up the current rule by name, so a preceding RULE line must have added it.
                this[RuleName].ReadLine(Line);
            }
        }
    }
}
