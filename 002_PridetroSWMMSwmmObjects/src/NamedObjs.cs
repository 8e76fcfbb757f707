using System;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// NamedObj类特化的SwmmObjs模板类，继承INamedObj接口
    /// </summary>
    /// <typeparam name="T">NamedObj类型</typeparam>
    internal abstract class NamedObjs<T> : SwmmObjs<T>, INamedObjs<T> where T : NamedObj
    {
        #region "性质"
        /// <summary>
        /// 字典形式
        /// </summary>
        private Dictionary<string, T> _dic;

        /// <summary>
        /// 命名管理器，NameControl的类
        /// </summary>
        protected INameControl _pNameControl;

        /// <summary>
        /// 是否允许命名管理器
        /// </summary>
        private bool _controlName = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public NamedObjs(bool ControlName = true)
        {
            _controlName = ControlName;
            // When name control is off, _pNameControl stays null unless a subclass sets it.
            if(_controlName) _pNameControl =new NameControl();
            _dic = new Dictionary<string, T>();
            this.Added += onEdited;
        }

        /// <summary>
        /// 按名称（不区分大小写）查找元素，找不到时返回默认值
        /// </summary>
        /// <param name="Name">元素名称</param>
        /// <returns>找到的元素</returns>
        public T this[string Name]
        {
            get
            {
                T pObj = default(T);
                _dic.TryGetValue(Name.ToLower(), out pObj);
                return pObj;
            }
        }

        /// <summary>
        /// 命名管理器
        /// </summary>
        public INameControl NameControl
        {
            get { return _pNameControl; }
        }
        #endregion

        #region "继承自INameObjs接口的方法"

        /// <summary>
        /// 添加一个NamedObj类的功能，坚持登记名更改的事件，并名称触发编辑事件
        /// </summary>
        /// <param name="NamedObj">NamedObj类型</param>
        public override void Add(T NamedObj)
        {
            // A taken name throws from the name manager or, for names that differ only in case,
            // from the dictionary, before the object joins the list.
            if(_controlName) _pNameControl.Add(NamedObj.Name);
            this._dic.Add(NamedObj.Name.ToLower(), NamedObj);
            this._list.Add(NamedObj);
            this.Added?.Invoke(NamedObj, new EventArgs());
            // The name-change handler is attached after Added fires, so the name stays fixed
            // during Added.
            NamedObj.NameChanged += onItemNameChanged;
            HasEdited = true;
        }

        /// <summary>
        /// 继承自INameObjs接口，查找所有与规则匹配的元素
        /// </summary>
        /// <param name="Match">匹配规则，这里为某个条件的数学表达式</param>
        /// <returns>规则匹配的INameObjs范围内名称元素组成的List</returns>
        public List<T> FindAll(Predicate<T> Match)
        {
            return _list.FindAll(Match);
        }


        /// <summary>
        /// 通过NamedObj名称查找此对象所在NamedObjs中的索引
        /// </summary>
        /// <param name="Name">NamedObj名称</param>
        /// <returns>此对象在List中的索引</returns>
        public int GetIndex(string Name)
        {
            return this._list.FindIndex(namedObj => namedObj.Name.ToLower() == Name.ToLower());
        }

        /// <summary>
        /// 删除指定名称的元素
        /// </summary>
        /// <param name="Name">指定删除的名称</param>
        /// <returns>是否成功删除</returns>
        public bool Remove(string Name)
        {
            if (_controlName && !_pNameControl.Remove(Name))
                return false;
            // this[Name] is null when the name is missing, so the list remove fails and returns
            // false.
            if (!this._list.Remove(this[Name]))
                return false;
            // Removed fires while the object can still be found by name, with the object as
            // sender. Dependent collections read sender.Name, so the dictionary entry must stay
            // until after this.
            Removed?.Invoke(this[Name], new EventArgs());
            this._dic.Remove(Name.ToLower());
            HasEdited = true;
            return true;
        }

        /// <summary>
        /// 删除指定名称列表的元素
        /// </summary>
        /// <param name="NameList">指定删除的名称列表</param>
        /// <returns>是否成功删除</returns>
        public bool Remove(List<string> NameList)
        {
            // Names are taken as stored, so RemoveAll and the handlers match them in any case.
            NameList = NameList.ConvertAll(Name => this[Name] == null ? Name : this[Name].Name);
            if (_controlName)
                _pNameControl.Remove(NameList);
            _list.RemoveAll(namedObj => NameList.Contains(namedObj.Name));
            foreach (var Name in NameList)
                _dic.Remove(Name.ToLower());
            try
            {
                // The name list is the sender. Exceptions from handlers are shown in a message box
                // instead of passed on, so the removal stands.
                BatchRemoved?.Invoke(NameList, null);
            }
            catch(Exception e)
            {
                Func.MsgBox(e.Message);
            }
            HasEdited = true;
            return true;
        }

        /// <summary>
        /// 删除规则匹配的元素
        /// </summary>
        /// <param name="Match">匹配规则，这里为某个条件的数学表达式</param>
        /// <returns>是否成功删除</returns>
        public override bool Remove(Predicate<T> Match)
        {
            var b = false;
            // Walks backwards so that removing an item does not shift the indices still to be
            // checked.
            for (var i = this.Count - 1; i >= 0; --i)
            {
                if (Match(this[i]))
                {
                    b = true;
                    this.Remove(this[i].Name);
                }
            }
            return b;
        }

        /// <summary>
        /// 删除全部的元素
        /// </summary>
        /// <returns>是否成功删除</returns>
        public override bool RemoveAll()
        {
            var b = true;
            // Copies the names first, because Remove changes the list being walked.
            var nameList = new List<string>();
            foreach (T t in this)
                nameList.Add(t.Name);
            foreach (var name in nameList)
            {
                if (!this.Remove(name))
                    b = false;
            }
            return b;
        }

        /// <summary>
        /// 删除元素，但不触发任何的事件处理
        /// </summary>
        /// <param name="Name">删除的名称</param>
        /// <returns>是否成功</returns>
        public bool RemoveWIthoutEventHandler(string Name)
        {
            if (!this._list.Remove(this[Name]))
                return false;
            this._dic.Remove(Name.ToLower());
            if (_controlName) _pNameControl.Remove(Name);
            HasEdited = true;
            return true;
        }
        /// <summary>
        /// 对范围内的元素进行排序
        /// </summary>
        public void Sort()
        {
            _list.Sort();
        }

        /// <summary>
        /// 排序的另一种方式，可以自定义排序标准
        /// </summary>
        /// <param name="Comparison">比较的标准</param>
        public void Sort(Comparison<T> Comparison)
        {
            _list.Sort(Comparison);
        }
        #endregion
        #region "事件"

        /// <summary>
        /// 属性名称更改的事件
        /// </summary>
        public event NameChangedEventHandler NameChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 对象添加事件
        /// </summary>
        public event EventHandler Added;

        /// <summary>
        /// 对象删除事件
        /// </summary>
        public event EventHandler Removed;

        /// <summary>
        /// 批量删除
        /// </summary>
        public event EventHandler BatchRemoved;
        #endregion

        #region "处理事件的方法"

        /// <summary>
        /// 对象属性更改的事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(sender, e);
        }
        #endregion
        #region "私有方法"

        /// <summary>
        /// 对象添加时登记其编辑事件的处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void onEdited(object sender, System.EventArgs e)
        {         
            ((NamedObj)sender).Edited += new EventHandler(base.OnSwmmObjEdited);
        }

        /// <summary>
        /// 对象名称更改的事件处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void onItemNameChanged(object sender, NameChangedEventArgs e)
        {
            // The dictionary is rekeyed only if the old key was present, and only then is the
            // rename passed on, to the name manager first.
            if (_dic.Remove(e.OldName.ToLower()))
            {
                _dic.Add(e.NewName.ToLower(), (T)sender);
                if (_controlName) _pNameControl.OnChanged(sender, e);
                NameChanged?.Invoke(sender, e);
            }
        }

        #endregion
    }
}
