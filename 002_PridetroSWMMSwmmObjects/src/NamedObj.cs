/*
 * Base for named model objects. It holds the name and raises NameChanged before a rename takes
 * effect. SetProperty stores a new value and raises PropertyChanged only when the value differs
 * from the current one. Both paths set HasEdited. Collections subscribe to NameChanged to rekey
 * their lookups, and sorting compares names.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 键值对对象-键对象Name，继承SwmmObj类
    /// </summary>
    public abstract class NamedObj : SwmmObj, IComparable<NamedObj>
    {
        #region "事件"

        /// <summary>
        /// 名称更改事件
        /// </summary>
        public event NameChangedEventHandler NameChanged;

        /// <summary>
        /// 属性更改事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region "性质"
        /// <summary>
        /// 键ID-Name字符串的属性形式
        /// </summary>
        public virtual string Name
        {
            get { return _name; }
            set
            {
                // The first assignment to an empty name is silent: no event and no edit mark.
                // After that, a different value, compared with case, raises NameChanged while
                // _name still holds the old value. The object is then marked edited and the new
                // name stored.
                if (_name == "")
                    _name = value;
                else if (_name != value)
                {
                    NameChanged?.Invoke(this, new NameChangedEventArgs() { OldName = _name, NewName = value });
                    HasEdited = true;
                    _name = value; 
                }
            }
        }
        #endregion

        #region "辅助方法"

        /// <summary>
        /// 性质属性涉及更改的方法，如果属性发生改变，能够触发事件PropertyChanged()，基本SetProperty是
        /// 一个可以用于任意属性的方法，但这里第一次可以用于情况处理
        /// </summary>
        /// <param name="PropertyValue">属性值</param>
        /// <param name="PropertyName">属性名称</param>
        /// <param name="NewValue">新的属性值</param>
        protected void SetProperty(ref object PropertyValue, string PropertyName, object NewValue)
        {
            var a = false;
            // The comparison follows the runtime type of the current value. Integers and doubles
            // compare parsed numbers, strings and booleans compare text, and Point compares
            // references. Any other type never counts as changed, so the new value is not stored.
            // A stored double 1 against a new 1.0 counts as no change.
            switch (PropertyValue.GetType().ToString())
            {
                case "System.Int32":
                    if (int.Parse(PropertyValue.ToString()) != int.Parse(NewValue.ToString()))
                    {
                        a = true;
                    }
                    break;
                case "System.Double":
                    if (double.Parse(PropertyValue.ToString()) != double.Parse(NewValue.ToString()))
                    {
                        a = true;
                    }
                    break;
                case "System.String":
                    if (PropertyValue.ToString() != NewValue.ToString())
                    {
                        a = true;
                    }
                    break;
                case "Pridetro.SWMM.SwmmObjects.Point":
                    if (PropertyValue!=NewValue)
                    {
                        a = true;
                    }
                    break;
                case "System.Boolean":
                    if (PropertyValue.ToString() != NewValue.ToString())
                    {
                        a = true;
                    }
                    break;
            }
            if (a)
            {
                HasEdited = true;
                // The old value is captured before overwriting so the event can report both
                // values. The event is raised after the field holds the new value.
                System.Object OldValue = PropertyValue;
                PropertyValue = NewValue;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs() { PropertyName = PropertyName, OldValue = OldValue, NewValue = NewValue});
            }
        }
        #endregion

        #region "实现IComparable接口的方法"

        /// <summary>
        /// 比较方法，完成自带的sort排序方法的定义
        /// </summary>
        /// <param name="other">另一个NamedObj</param>
        /// <returns></returns>
        int IComparable<NamedObj>.CompareTo(NamedObj other)
        {
            // A culture-aware, case-sensitive comparison of names, used when a list of these
            // objects is sorted without a comparer.
            return string.Compare(_name, other.Name);
        }

        #endregion

        #region "数据字段"

        protected string _name = string.Empty;

        #endregion
    }

    public class PropertyChangedEventArgs
    {
        public string PropertyName { get; set; }
        public object OldValue { get; set; }
        public object NewValue { get; set; }
    }
}
