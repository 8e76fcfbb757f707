/*
 * Holds the report options. Three text options (input, controls, averages) are left out of the
 * output while they equal "NO". For subcatchments, nodes and links there is a flag meaning all,
 * plus a list of names used when the flag is off. ReadLine applies one keyword line at a time,
 * ToString and the Lines getter produce the same text, and the Lines setter replaces everything
 * from such text. Rename and removal handlers keep the three name lists in step with the named
 * objects, and list edits mark the report as edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Pridetro.SWMM.SwmmObjects
{
    /// <summary>
    /// 报告类：控制报告文件的内容
    /// </summary>
    public class Report : SwmmObj,IReport
    {
        /// <summary>
        /// The three text options hold the raw token read after their keyword. Only the exact text
        /// "NO" suppresses their line in the output.
        /// </summary>
        private object _isInput = "NO";
        /// <summary>
        /// 输入数据设置
        /// </summary>
        public string IsInput
        {
            get
            {
                return Convert.ToString(_isInput);
            }
            set
            {
                SetProperty(ref _isInput, value);
            }
        }

        private object _isControls = "NO";
        /// <summary>
        /// 控制规则设置
        /// </summary>
        public string IsControls
        {
            get { return Convert.ToString(_isControls); }
            set
            {
                SetProperty(ref _isControls, value);
            }
        }

        private object _isAverage = "NO";
        /// <summary>
        /// 单个元素还是平均报告
        /// </summary>
        public string IsAverage
        {
            get { return Convert.ToString(_isAverage); }
            set
            {
                SetProperty(ref _isAverage, value);
            }
        }

        /// <summary>
        /// The flags are stored as boxed booleans, and ToString reads them back with bool.Parse on
        /// their text, which is "True" or "False".
        /// </summary>
        private object _isSubcatchAll = true;
        /// <summary>
        /// 是否报告所有的汇水区
        /// </summary>
        public Boolean IsSubcatchAll
        {
            get { return Convert.ToBoolean(_isSubcatchAll); }
            set
            {
                SetProperty(ref _isSubcatchAll, value);
            }
        }

        private object _isNodeAll = true;
        /// <summary>
        /// 是否报告所有节点
        /// </summary>
        public Boolean IsNodeAll
        {
            get { return Convert.ToBoolean(_isNodeAll); }
            set
            {
                SetProperty(ref _isNodeAll, value);
            }
        }

        private object _isLinkAll = true;
        /// <summary>
        /// 是否报告所有链接
        /// </summary>
        public Boolean IsLinkAll
        {
            get { return Convert.ToBoolean(_isLinkAll); }
            set
            {
                SetProperty(ref _isLinkAll, value);
            }
        }

        /// <summary>
        /// The lists are created once in the constructor and exposed only through getters, so
        /// callers edit these same instances in place.
        /// </summary>
        private AList<string> _subcatchList;
        /// <summary>
        /// 子汇水区列表
        /// </summary>
        public AList<string> SubcatchList
        {
            get { return _subcatchList; }
        }

        private AList<string> _nodeList;
        /// <summary>
        /// 节点列表
        /// </summary>
        public AList<string> NodeList
        {
            get { return _nodeList; }
        }

        private AList<string> _linkList;
        /// <summary>
        /// 链接列表
        /// </summary>
        public AList<string> LinkList
        {
            get { return _linkList; }
        }

        /// <summary>
        /// Each list's Edited event sets HasEdited, so whenever a list raises Edited the report is
        /// marked as edited too.
        /// </summary>
        public Report()
        {
            _subcatchList = new AList<string>();
            _nodeList = new AList<string>();
            _linkList = new AList<string>();

            _subcatchList.Edited += (sender, e) => { HasEdited = true; };
            _nodeList.Edited += (sender, e) => { HasEdited = true; };
            _linkList.Edited += (sender, e) => { HasEdited = true; };
        }

        /// <summary>
        /// Replaces every case-insensitive match of the old name in all three lists, whatever kind
        /// of object was renamed. For example, renaming node "J1" to "J2" also rewrites a
        /// subcatchment entry "j1" to "J2". The replacement is the new name exactly as given.
        /// </summary>
        public void OnNamedObjNameChanged(object sender, NameChangedEventArgs e)
        {
            //把子汇水区，节点和链接里包含名为e.OldName的元素替换为名为e.NewName的元素
            for (int i = 0; i < _subcatchList.Count; i++)
            {
                if (_subcatchList[i].ToLower() == e.OldName.ToLower())
                {
                    _subcatchList[i] = e.NewName;
                }
            }
            for (int i = 0; i < _nodeList.Count; i++)
            {
                if (_nodeList[i].ToLower() == e.OldName.ToLower())
                {
                    _nodeList[i] = e.NewName;
                }
            }
            for (int i = 0; i < _linkList.Count; i++)
            {
                if (_linkList[i].ToLower() == e.OldName.ToLower())
                {
                    _linkList[i] = e.NewName;
                }
            }
        }

        /// <summary>
        /// The removed object arrives as the sender. Entries equal to its name, compared
        /// case-sensitively, are passed to each list's predicate Remove.
        /// </summary>
        public void OnNamedObjRemoved(object sender, EventArgs e)
        {
            //从子汇水区，节点和链接里删除与被删除对象同名的元素
            var Name = ((NamedObj)sender).Name;
            _subcatchList.Remove(delegate (string subcatchName) { return subcatchName == Name ; });
            _nodeList.Remove(delegate (string nodeName) { return nodeName == Name; });
            _linkList.Remove(delegate (string linkName) { return linkName == Name; });
        }

        /// <summary>
        /// For a batch the sender is the List&lt;string&gt; of removed names. List.Contains
        /// compares strings ordinally, so matching is case-sensitive here as well.
        /// </summary>
        public void OnNamedObjBatchRemoved(object sender,EventArgs e)
        {
            var nameList = (List<string>)sender;
            _subcatchList.Remove(delegate (string subcatchName) { return nameList.Contains(subcatchName); });
            _nodeList.Remove(delegate (string nodeName) { return nameList.Contains(nodeName); });
            _linkList.Remove(delegate (string linkName) { return nameList.Contains(linkName); });
        }

        /// <summary>
        /// swmm5格式解析，文件中的源文件
        /// </summary>
        /// <param name="Line"></param>
        internal override void ReadLine(string Line)
        {
            // The keyword must match exactly in upper case, and unknown keywords are ignored.
            // Every recognised keyword reads a second token, so a bare keyword line throws on
            // Temp[1]. Fields are assigned directly, not through SetProperty.
            var Temp = Func.SplitLine(Line);
            switch (Temp[0])
            {
                case "INPUT":
                    _isInput = Temp[1];
                    break;
                case "CONTROLS":
                    _isControls = Temp[1];
                    break;
                case "AVERAGES":
                    _isAverage = Temp[1];
                    break;
                case "SUBCATCHMENTS":
                    // Only the exact text "ALL" selects all. NONE, which ToString writes for an
                    // empty list, adds no name; any other token is kept as a name in the list.
                    if (Temp[1] == "ALL")
                    {
                        _isSubcatchAll = true;
                    }
                    else
                    {
                        _isSubcatchAll = false;
                        // Names are appended, so several lines for one kind accumulate: lines "A
                        // B" and "C" give the list A, B, C. A later ALL line sets the flag back
                        // but leaves the list as it is.
                        foreach (var t in Temp.Skip(1).Where(n => n != "NONE"))
                        {
                            _subcatchList.Add(t);
                        }
                    }
                    break;
                case "NODES":
                    if (Temp[1] == "ALL")
                    {
                        _isNodeAll = true;
                    }
                    else
                    {
                        _isNodeAll = false;
                        foreach (var t in Temp.Skip(1).Where(n => n != "NONE"))
                        {
                            _nodeList.Add(t);
                        }
                    }
                    break;
                case "LINKS":
                    if (Temp[1] == "ALL")
                    {
                        _isLinkAll = true;
                    }
                    else
                    {
                        _isLinkAll = false;
                        foreach (var t in Temp.Skip(1).Where(n => n != "NONE"))
                        {
                            _linkList.Add(t);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes each text option only when it differs from "NO", then one block per object kind.
        /// The block is ALL when the flag is set, NONE when the flag is off and the list is empty,
        /// and otherwise the names four per line. Each line starts with the keyword padded to 16
        /// characters.
        /// </summary>
        public override string ToString()
        {
            StringBuilder ReturnValue = new StringBuilder();
            if (_isInput.ToString() != "NO")
            {
                ReturnValue.AppendLine("INPUT".PadRight(16) + " " + _isInput.ToString());
            }
            if (_isControls.ToString() != "NO")
            {
                ReturnValue.AppendLine("CONTROLS".PadRight(16) + " " + _isControls.ToString());
            }
            if (_isAverage.ToString() != "NO")
            {
                ReturnValue.AppendLine("AVERAGES".PadRight(16) + " " + _isAverage.ToString());
            }
            // The flag is tested before the list, so names still held in a list are not written
            // while its flag is set.
            if(bool.Parse(_isSubcatchAll.ToString ()))
            {
                ReturnValue.AppendLine("SUBCATCHMENTS".PadRight(16) + " " + "ALL");
            }
            else
            {
                if(_subcatchList.Count == 0)
                {
                    // NONE keeps the section line present when nothing is selected.
                    ReturnValue.AppendLine("SUBCATCHMENTS".PadRight(16) + " " + "NONE");
                }
                else
                {
                    // Worked example with five names: i = 0 writes the keyword prefix, i = 3 ends
                    // the line after four names, i = 4 writes a new prefix, and being the last
                    // index also ends its line. The result is one line of four names and one line
                    // of one name. Every name, the last included, is padded and followed by a
                    // space.
                    for(int i = 0;i<_subcatchList.Count;i++)
                    {
                        // A keyword prefix starts each group of names at indexes 0, 4, 8 and so
                        // on.
                        if (i % 4 == 0)
                        {
                            ReturnValue.Append("SUBCATCHMENTS".PadRight(16) + " ");
                        }
                        ReturnValue.Append(_subcatchList[i].PadRight(16) + " ");
                        // A line ends after every fourth name, or after the last name when the
                        // count is not a multiple of four. The else keeps a multiple of four from
                        // adding a second, empty line break.
                        if((i+1)%4 == 0)
                        {
                            ReturnValue.AppendLine();
                        }
                        else if(i == _subcatchList.Count - 1)
                        {
                            ReturnValue.AppendLine();
                        }
                    }
                }
            }

            // Nodes and links use the same layout as subcatchments, only with their own keyword
            // and list.
            if (bool.Parse(_isNodeAll.ToString()))
            {
                ReturnValue.AppendLine("NODES".PadRight(16) + " " + "ALL");
            }
            else
            {
                if (_nodeList.Count == 0)
                {
                    ReturnValue.AppendLine("NODES".PadRight(16) + " " + "NONE");
                }
                else
                {
                    for (int i = 0; i < _nodeList.Count; i++)
                    {
                        if (i % 4 == 0)
                        {
                            ReturnValue.Append("NODES".PadRight(16) + " ");
                        }
                        ReturnValue.Append(_nodeList[i].PadRight(16) + " ");
                        if ((i + 1) % 4 == 0)
                        {
                            ReturnValue.AppendLine();
                        }
                        else if (i == _nodeList.Count - 1)
                        {
                            ReturnValue.AppendLine();
                        }
                    }
                }
            }

            if (bool.Parse(_isLinkAll.ToString()))
            {
                ReturnValue.AppendLine("LINKS".PadRight(16) + " " + "ALL");
            }
            else
            {
                if (_linkList.Count == 0)
                {
                    ReturnValue.AppendLine("LINKS".PadRight(16) + " " + "NONE");
                }
                else
                {
                    for (int i = 0; i < _linkList.Count; i++)
                    {
                        if (i % 4 == 0)
                        {
                            ReturnValue.Append("LINKS".PadRight(16) + " ");
                        }
                        ReturnValue.Append(_linkList[i].PadRight(16) + " ");
                        if ((i + 1) % 4 == 0)
                        {
                            ReturnValue.AppendLine();
                        }
                        else if (i == _linkList.Count - 1)
                        {
                            ReturnValue.AppendLine();
                        }
                    }
                }
            }
            // Every written line, including the last, ends with a line break.
            return ReturnValue.ToString();
        }

        /// <summary>
        /// 返回或设置lines文本，主要用于记录报告节点的集合，这个集合可能会非常长，所以需要用文本形式存储
        /// 原始针对的是input文件
        /// </summary>
        public string Lines
        {
            // Returns the same text as ToString, built by the same steps. A change to one layout
            // needs the same change in the other to keep them equal.
            get
            {
                var ReturnValue = new StringBuilder();
                if (_isInput.ToString() != "NO")
                {
                    ReturnValue.AppendLine("INPUT".PadRight(16) + " " + _isInput.ToString());
                }
                if (_isControls.ToString() != "NO")
                {
                    ReturnValue.AppendLine("CONTROLS".PadRight(16) + " " + _isControls.ToString());
                }
                if (_isAverage.ToString() != "NO")
                {
                    ReturnValue.AppendLine("AVERAGES".PadRight(16) + " " + _isAverage.ToString());
                }
                if (bool.Parse(_isSubcatchAll.ToString()))
                {
                    ReturnValue.AppendLine("SUBCATCHMENTS".PadRight(16) + " " + "ALL");
                }
                else
                {
                    if (_subcatchList.Count == 0)
                    {
                        ReturnValue.AppendLine("SUBCATCHMENTS".PadRight(16) + " " + "NONE");
                    }
                    else
                    {
                        for (int i = 0; i < _subcatchList.Count; i++)
                        {
                            if (i % 4 == 0)
                            {
                                ReturnValue.Append("SUBCATCHMENTS".PadRight(16) + " ");
                            }
                            ReturnValue.Append(_subcatchList[i].PadRight(16) + " ");
                            if ((i + 1) % 4 == 0)
                            {
                                ReturnValue.AppendLine();
                            }
                            else if (i == _subcatchList.Count - 1)
                            {
                                ReturnValue.AppendLine();
                            }
                        }
                    }
                }

                if (bool.Parse(_isNodeAll.ToString()))
                {
                    ReturnValue.AppendLine("NODES".PadRight(16) + " " + "ALL");
                }
                else
                {
                    if (_nodeList.Count == 0)
                    {
                        ReturnValue.AppendLine("NODES".PadRight(16) + " " + "NONE");
                    }
                    else
                    {
                        for (int i = 0; i < _nodeList.Count; i++)
                        {
                            if (i % 4 == 0)
                            {
                                ReturnValue.Append("NODES".PadRight(16) + " ");
                            }
                            ReturnValue.Append(_nodeList[i].PadRight(16) + " ");
                            if ((i + 1) % 4 == 0)
                            {
                                ReturnValue.AppendLine();
                            }
                            else if (i == _nodeList.Count - 1)
                            {
                                ReturnValue.AppendLine();
                            }
                        }
                    }
                }

                if (bool.Parse(_isLinkAll.ToString()))
                {
                    ReturnValue.AppendLine("LINKS".PadRight(16) + " " + "ALL");
                }
                else
                {
                    if (_linkList.Count == 0)
                    {
                        ReturnValue.AppendLine("LINKS".PadRight(16) + " " + "NONE");
                    }
                    else
                    {
                        for (int i = 0; i < _linkList.Count; i++)
                        {
                            if (i % 4 == 0)
                            {
                                ReturnValue.Append("LINKS".PadRight(16) + " ");
                            }
                            ReturnValue.Append(_linkList[i].PadRight(16) + " ");
                            if ((i + 1) % 4 == 0)
                            {
                                ReturnValue.AppendLine();
                            }
                            else if (i == _linkList.Count - 1)
                            {
                                ReturnValue.AppendLine();
                            }
                        }
                    }
                }
                return ReturnValue.ToString();
            }
            // Each non-empty line that does not start with ';' is parsed like ReadLine, after the
            // options and lists are reset to their defaults, so the text replaces the report.
            set
            {
                // The reset runs before any parsing, so an empty value leaves the defaults: the
                // three options at NO and every kind reported as ALL. These fields, like those set
                // below, are assigned directly rather than through SetProperty.
                _isInput = "NO";
                _isControls = "NO";
                _isAverage = "NO";
                _isSubcatchAll = true;
                _isNodeAll = true;
                _isLinkAll = true;
                _subcatchList.Clear();
                _nodeList.Clear();
                _linkList.Clear();
                if (value != string.Empty)
                {
                    var TempArr = Func.SplitLines(value);
                    for (int i = 0; i < TempArr.Length; i++)
                    {
                        try
                        {
                            // Lines are applied in order, so later lines for a kind add to the
                            // names of earlier ones.
                            if (TempArr[i] != "" && Func.Left(TempArr[i], 1) != ";")
                            {
                                var Temp = Func.SplitLine(TempArr[i]);//0,报告的类别，1,报告的详细内容
                                switch (Temp[0])
                                {
                                    case "INPUT":
                                        _isInput = Temp[1];
                                        break;
                                    case "CONTROLS":
                                        _isControls = Temp[1];
                                        break;
                                    case "AVERAGES":
                                        _isAverage = Temp[1];
                                        break;
                                    case "SUBCATCHMENTS":
                                        // Same rules as ReadLine, but because the lists were
                                        // cleared first, they end up holding exactly the names in
                                        // the text.
                                        if (Temp[1] == "ALL")
                                        {
                                            _isSubcatchAll = true;
                                        }
                                        else
                                        {
                                            _isSubcatchAll = false;
                                            foreach (var t in Temp.Skip(1).Where(n => n != "NONE"))
                                            {
                                                _subcatchList.Add(t);
                                            }
                                        }
                                        break;
                                    case "NODES":
                                        if (Temp[1] == "ALL")
                                        {
                                            _isNodeAll = true;
                                        }
                                        else
                                        {
                                            _isNodeAll = false;
                                            foreach (var t in Temp.Skip(1).Where(n => n != "NONE"))
                                            {
                                                _nodeList.Add(t);
                                            }
                                        }
                                        break;
                                    case "LINKS":
                                        if (Temp[1] == "ALL")
                                        {
                                            _isLinkAll = true;
                                        }
                                        else
                                        {
                                            _isLinkAll = false;
                                            foreach (var t in Temp.Skip(1).Where(n => n != "NONE"))
                                            {
                                                _linkList.Add(t);
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                        catch
                        {
                            // Any failure on a line, such as a keyword without a value, is
                            // rethrown as a plain Exception whose message is that line's text, and
                            // the original exception is not kept. Lines before it have already
                            // been applied after the reset, so the report is left partly loaded.
                            throw new Exception(TempArr[i]);
                        }
                    }
                }
            }
        }
    }
}
