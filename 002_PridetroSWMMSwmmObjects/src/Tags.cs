/*
 * Reads and writes tag lines made of a kind, an object name and tag text, for four kinds: Gage,
 * Subcatch, Node and Link. Tags.ReadLine takes the kind from the first token, builds the matching
 * ATag subclass, lets it parse the line, and adds it to that kind's collection. Each ATags
 * collection follows its objects by name: it renames an entry when the tagged object is renamed
 * and removes the entry when the object is removed.
 */
using System;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects;

public class SubcatchTag : ATag
{
    #region Methods

    public override string ToString()
    {
        // An empty tag writes nothing at all, so Subcatch entries without text drop out of the
        // output, while the other three kinds always write a line.
        if (_tag.ToString() == "")
        {
            return "";
        }

        return "Subcatch".PadRight(16) + " " + _name.PadRight(16) + " " + _tag;
    }

    internal override void ReadLine(string Line)
    {
        var aa = Func.SplitLine(Line);

        // The kind check is case-sensitive, and a line of another kind leaves name and tag at
        // their defaults. A matching line needs a third token for the tag, or indexing throws.
        if (aa[0] == "Subcatch")
        {
            _name = aa[1];
            _tag = aa[2];
        }
    }

    #endregion
}

public class NodeTag : ATag
{
    #region Methods

    public override string ToString()
    {
        // The kind and the name each pad to 16 columns; for example, "Node" is followed by 12
        // spaces, a space, then the padded name and the tag.
        return "Node".PadRight(16) + " " + _name.PadRight(16) + " " + _tag;
    }

    internal override void ReadLine(string Line)
    {
        var aa = Func.SplitLine(Line);

        if (aa[0] == "Node")
        {
            _name = aa[1];
            _tag = aa[2];
        }
    }

    #endregion
}

public class LinkTag : ATag
{
    #region Methods

    public override string ToString()
    {
        return "Link".PadRight(16) + " " + _name.PadRight(16) + " " + _tag;
    }

    internal override void ReadLine(string Line)
    {
        var aa = Func.SplitLine(Line);

        if (aa[0] == "Link")
        {
            _name = aa[1];
            _tag = aa[2];
        }
    }

    #endregion
}

public class GageTag : ATag
{
    #region Methods

    public override string ToString()
    {
        return "Gage".PadRight(16) + " " + _name.PadRight(16) + " " + _tag;
    }

    internal override void ReadLine(string Line)
    {
        var aa = Func.SplitLine(Line);

        if (aa[0] == "Gage")
        {
            _name = aa[1];
            _tag = aa[2];
        }
    }

    #endregion
}

public abstract class ATag : NamedObj, ITag
{
    #region Fields

    protected object _tag = string.Empty;

    #endregion

    #region Public Properties

    public string Tag
    {
        get { return Convert.ToString(_tag); }
        set { SetProperty(ref _tag, "Tag", value); }
    }

    #endregion
}

internal class Tags
{
    #region Fields

    private GageTags _gageTags;
    private SubcatchTags _subcatchTags;
    private NodeTags _nodeTags;
    private LinkTags _linkTags;

    #endregion

    #region Public Constructors

    /// <summary>
    /// Casting to the concrete collection types means only those classes are accepted, and any
    /// other INamedObjs implementation throws InvalidCastException here.
    /// </summary>
    public Tags(INamedObjs<GageTag> GageTags, INamedObjs<SubcatchTag> SubcatchTags, INamedObjs<NodeTag> NodeTags,
        INamedObjs<LinkTag> LinkTags)
    {
        _gageTags = (GageTags)GageTags;
        _subcatchTags = (SubcatchTags)SubcatchTags;
        _nodeTags = (NodeTags)NodeTags;
        _linkTags = (LinkTags)LinkTags;
    }

    #endregion

    #region Public Auto-Properties

    public INamedObjs<GageTag> GageTags
    {
        get
        {
            return _gageTags;
        }
    }

    public INamedObjs<SubcatchTag> SubcatchTags
    {
        get
        {
            return _subcatchTags;
        }
    }

    public INamedObjs<NodeTag> NodeTags
    {
        get
        {
            return _nodeTags;
        }
    }

    public INamedObjs<LinkTag> LinkTags
    {
        get
        {
            return _linkTags;
        }
    }

    #endregion

    #region Public Methods

    public void ReadLine(string Line)
    {
        var aa = Func.SplitLine(Line);

        // The first token must match exactly, including case. Unknown kinds are ignored and
        // nothing is added.
        switch (aa[0])
        {
            case "Gage":
            {
                var g = new GageTag();
                g.ReadLine(Line);
                _gageTags.Add(g);
                break;
            }
            case "Subcatch":
            {
                var s = new SubcatchTag();
                s.ReadLine(Line);
                _subcatchTags.Add(s);
                break;
            }
            case "Node":
            {
                var n = new NodeTag();
                n.ReadLine(Line);
                _nodeTags.Add(n);
                break;
            }
            case "Link":
            {
                var l = new LinkTag();
                l.ReadLine(Line);
                _linkTags.Add(l);
                break;
            }
        }
    }

    #endregion
}

internal class SubcatchTags : ATags<SubcatchTag>
{
}

internal class NodeTags : ATags<NodeTag>
{
}

internal class LinkTags : ATags<LinkTag>
{
}

internal class GageTags : ATags<GageTag>
{
}

internal abstract class ATags<T> : NamedObjs<T> where T : ATag
{
    #region Public Constructors

    public ATags() : base(false) { }

    #endregion

    #region Public Methods

    public void OnNamedObjNameChanged(object sender, NameChangedEventArgs e)
    {
        foreach (var lNamedObj in this)
        {
            // Names compare ignoring case, so a tag on "N1" follows a rename reported from "n1".
            if (lNamedObj.Name.ToLower() == e.OldName.ToLower())
            {
                lNamedObj.Name = e.NewName;
            }
        }
    }

    public void OnNamedObjRemoved(object sender, EventArgs e)
    {
        Remove(((NamedObj)sender).Name);
    }

    /// <summary>
    /// Batch removal expects the list of removed names as sender.
    /// </summary>
    public void OnNamedObjBatchRemoved(object sender, EventArgs e)
    {
        Remove((List<string>)sender);
    }

    #endregion
}
