/*
 * Tracks which object names are in use, ignoring case, and hands out new names that are free.
 * Every name is stored lower-cased in both a list and a dictionary. The list keeps order and backs
 * the indexer, and the dictionary serves lookups. Add, Remove and OnChanged keep the two in step.
 * Create picks the smallest free positive number, optionally after a prefix.
 */
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 对象名称管理器，继承INameControl接口
    /// </summary>
    public class NameControl : INameControl
    {
        #region "字段"

        private List<string> _list;
        private Dictionary<string, int> _dic;

        #endregion "字段"

        #region "属性"

        /// <summary>
        /// 数组索引器
        /// </summary>
        public string this[int i]
        {
            get
            {
                // Returns the stored lower-case form, not the spelling that was first added.
                return _list[i];
            }
        }

        public int Count
        {
            get
            {
                return _list.Count;
            }
        }

        #endregion "属性"

        #region "方法"

        /// <summary>
        /// 构造函数
        /// </summary>
        public NameControl()
        {
            _list = new List<string>();
            _dic = new Dictionary<string, int>();
        }

        /// <summary>
        /// 添加一个元素
        /// </summary>
        /// <param name="Name">添加的元素名称Name，字符串类型</param>
        public void Add(string Name)
        {
            // Names are stored in lower case, so uniqueness ignores case. Adding a duplicate
            // throws from the dictionary, before the list takes it.
            _dic.Add(Name.ToLower(), 0);
            _list.Add(Name.ToLower());
        }

        public bool Contain(string Name)
        {
            return _dic.ContainsKey(Name.ToLower());
        }
        /// <summary>
        /// 输出没有重名的字符串名称
        /// </summary>
        /// <returns>没有重名的名称，字符串类型</returns>
        public string Create()
        {
            var Str = string.Empty;
            List<int> nameList = getListWithPrefix("");
            // The loop runs to Count + 1, so a free number is always found: with n taken numbers,
            // at least one of 1..n+1 is free. For names "1", "2" and "4" it returns "3". With no
            // numeric names it returns "1".
            for (int i = 1; i <= nameList.Count + 1; i++)
            {
                if (!nameList.Contains(i))
                {
                    Str = i.ToString();
                    break;
                }
            }
            return Str;
        }

        /// <summary>
        /// 输出一个没有重名的字符串名称
        /// </summary>
        /// <param name="Prefix">名称前缀</param>
        /// <returns>没有重名的名称，字符串类型</returns>
        public string Create(string Prefix)
        {
            var Str = string.Empty;
            // The search uses the lower-case prefix because stored names are lower case, but the
            // result keeps the caller's spelling. Prefix "J" with "j1" and "j2" taken gives "J3".
            List<int> nameList = getListWithPrefix(Prefix.ToLower());
            for (int i = 1; i <= nameList.Count + 1; i++)
            {
                if (!nameList.Contains(i))
                {
                    Str = Prefix + i.ToString();
                    break;
                }
            }
            return Str;
        }

        /// <summary>
        /// 监控字符重命名情况的处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnChanged(object sender, NameChangedEventArgs e)
        {
            // The rename is applied only when the new name is free and the old one is known;
            // otherwise the registry is left as it is. The new name is added before the old one is
            // removed.
            if (!this.Contain(e.NewName.ToLower()) && this.Contain(e.OldName.ToLower()))
            {
                Add(e.NewName.ToLower());
                Remove(e.OldName.ToLower());
            }
        }

        /// <summary>
        /// 删除一个名称
        /// </summary>
        /// <param name="Name">要删除的名称，字符串类型</param>
        /// <returns>删除是否成功，布尔类型</returns>
        public bool Remove(string Name)
        {
            // The result comes from the list. A name that is not present returns false and changes
            // nothing.
            _dic.Remove(Name.ToLower());
            return _list.Remove(Name.ToLower());
        }

        /// <summary>
        /// 删除一组名称
        /// </summary>
        /// <param name="NameList">要删除的名称数组，字符串数组</param>
        /// <returns>删除是否成功，布尔类型</returns>
        public bool Remove(List<string> NameList)
        {
            foreach (var Name in NameList)
            {
                _dic.Remove(Name.ToLower());
                _list.Remove(Name.ToLower());
            }
            // Returns true in every case. Names that are not present are passed over.
            return true;
        }

        /// <summary>
        /// 从名称数组中查找与给定前缀相同的名称，并返回数字序列
        /// </summary>
        /// <param name="prefix">前缀，字符串类型</param>
        /// <returns></returns>
        private List<int> getListWithPrefix(string prefix)
        {
            var list = new List<int>();
            for (int i = 0; i < _list.Count; i++)
            {
                int n;
                // Keeps names whose leading part equals the prefix and whose remaining text parses
                // as an integer. With an empty prefix, these are the purely numeric names.
                if (Func.Left(_list[i], prefix.Length) == prefix && int.TryParse(Func.Right(_list[i], _list[i].Length - prefix.Length), out n))
                {
                    list.Add(n);
                }
            }
            return list;
        }

        #endregion "方法"
    }

    public class NameChangedEventArgs
    {
        public string OldName { get; set; }
        public string NewName { get; set; }
    }
}
