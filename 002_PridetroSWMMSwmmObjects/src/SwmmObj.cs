/*
 * Base for every model object and for typed collections of them. SwmmObj stores values as boxed
 * objects and sends changes through SetProperty, so only real changes raise Edited and set
 * HasEdited. It also offers reflection helpers to read, write and query public properties by name,
 * plus a Clone that round-trips through XML. SwmmObjs<T> wraps a List<T>, forwards item edits as
 * its own Edited event, and builds items from input lines by type name, giving each item the ";"
 * lines that came before it as its description. OnSaved clears the edited flags without raising
 * events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Pridetro.SWMM.SwmmObjects;

[Serializable]
public abstract class SwmmObj : ISwmmObj
{
    #region Fields

    private bool _hasEdited;

    #endregion

    #region Protected Methods

    protected void SetProperty(ref object PropertyValue, object NewValue)
    {
        var lChange = false;

        // The kind of comparison follows the type already stored. Int32 and Double compare parsed
        // numbers, String compares text, and any other stored type always counts as a change. For
        // example, a stored 0.5 and a new 0.50 parse to the same double, so nothing is stored and
        // no event fires.
        switch (PropertyValue.GetType().ToString())
        {
            case "System.Int32":
                if (int.Parse(PropertyValue.ToString()) != int.Parse(NewValue.ToString()))
                {
                    lChange = true;
                }

                break;
            case "System.Double":
                if (double.Parse(PropertyValue.ToString()) != double.Parse(NewValue.ToString()))
                {
                    lChange = true;
                }

                break;
            case "System.String":
                if (PropertyValue.ToString() != NewValue.ToString())
                {
                    lChange = true;
                }

                break;
            default:
                lChange = true;
                break;
        }

        if (lChange)
        {
            // Edited is raised before _hasEdited becomes true, so a handler that reads HasEdited
            // during the event still sees the earlier value.
            PropertyValue = NewValue;
            Edited?.Invoke(this, new EventArgs());
            _hasEdited = true;
        }
    }

    #endregion

    #region Public Events

    public event EventHandler Edited;

    #endregion

    #region Public Properties

    public bool HasEdited
    {
        get { return _hasEdited; }
        set
        {
            // Setting true raises Edited even when the flag was already true; setting false clears
            // it without an event.
            if (value && Edited != null)
            {
                Edited(this, new EventArgs());
            }

            _hasEdited = value;
        }
    }

    #endregion

    #region Internal Abstract Methods

    abstract internal void ReadLine(string Line);

    #endregion

    #region Internal Methods

    internal void OnSaved(object sender, EventArgs e)
    {
        _hasEdited = false;
    }

    protected string StdStrForDescription(string Description)
    {
        var lS = string.Empty;
        // Each line from Func.SplitLines gets a ";" prefix, and the lines are joined with CRLF,
        // with none after the last. Lines "a" and "b" give ";a\r\n;b", and no lines give an empty
        // string.
        var aa = Func.SplitLines(Description);
        for (var i = 0; i < aa.Length; i++)
        {
            if (i == aa.Length - 1)
            {
                lS = lS + ";" + aa[i];
            }
            else
            {
                lS = lS + ";" + aa[i] + "\r\n";
            }
        }

        return lS;
    }

    #endregion

    #region Public Methods

    public object Clone()
    {
        // Make an XML serializer and a memory stream
        var oXmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
        using (MemoryStream oMemoryStream = new MemoryStream())
        {
            //Write the object graph to the stream
            oXmlSerializer.Serialize(oMemoryStream, this);
            //Set the memory stream position back to zero
            oMemoryStream.Position = 0;
            //deserialize the object from the stream and return the 
            //result
            return oXmlSerializer.Deserialize(oMemoryStream);
        }
    }

    public object GetPropertyValue(string PropertyName)
    {
        Type t = this.GetType();
        System.Reflection.PropertyInfo[] pi = t.GetProperties();
        foreach (var l in pi)
        {
            // Names must match a public property exactly, including case. A Boolean property
            // answers null, the same as an unknown name.
            if (l.Name == PropertyName)
            {
                if (l.PropertyType.ToString() == "System.Boolean")
                {
                    return null;
                }

                return l.GetValue(this, null);
            }
        }

        return null;
    }

    public bool SetPropertyValue(string PropertyName, object Value)
    {
        Type t = this.GetType();
        System.Reflection.PropertyInfo[] pi = t.GetProperties();
        foreach (var l in pi)
        {
            if (l.Name == PropertyName)
            {
                if (l.PropertyType.ToString() == "System.Boolean")
                {
                    return false;
                }

                // Double and Int32 values are parsed from Value.ToString(), so both "2.5" and 2.5
                // work. A null Value throws here, and an unparsable one shows an error box and
                // returns false.
                if (l.PropertyType.ToString() == "System.Double")
                {
                    if (double.TryParse(Value.ToString(), out double lResult))
                    {
                        l.SetValue(this, lResult, null);
                        return true;
                    }

                    MessageBox.Show("The value type is not double.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                if (l.PropertyType.ToString() == "System.Int32")
                {
                    if (!int.TryParse(Value.ToString(), out int ll))
                    {
                        MessageBox.Show("The value type is not integer.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }

                    l.SetValue(this, ll, null);
                    return true;
                }

                // Any other property type receives Value unchanged through its setter, and
                // reflection throws if the type does not fit.
                l.SetValue(this, Value, null);
                return true;
            }
        }

        return false;
    }

    public bool ContainPropertyName(string PropertyName)
    {
        Type t = this.GetType();
        System.Reflection.PropertyInfo[] pi = t.GetProperties();
        foreach (var l in pi)
        {
            if (l.Name == PropertyName)
            {
                return true;
            }
        }

        return false;
    }

    public Type GetPropertyType(string PropertyName)
    {
        Type t = this.GetType();
        System.Reflection.PropertyInfo[] pi = t.GetProperties();
        foreach (var l in pi)
        {
            if (l.Name == PropertyName)
            {
                return l.PropertyType;
            }
        }

        return null;
    }

    #endregion
}

public abstract class SwmmObjs<T> : ISwmmObjs<T> where T : SwmmObj
{
    #region Protected Fields

    protected List<T> _list;
    protected bool _hasEdited;

    #endregion

    #region Public Abstract Methods

    public abstract void Add(T SwmmObj);
    public abstract bool RemoveAll();
    public abstract bool Remove(Predicate<T> Match);

    #endregion

    #region Public Constructors

    public SwmmObjs()
    {
        _list = new List<T>();
    }

    #endregion

    #region Public Auto-Properties

    /// <summary>
    /// The indexer and GetItem pass straight to the list, so an index outside 0..Count-1 throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public T this[int i] => _list[i];
    public T GetItem(int i)
    {
        return _list[i];
    }
    public int Count => _list.Count;

    #endregion

    #region Public Events

    public event EventHandler Edited;

    #endregion

    #region Public Properties

    public bool HasEdited
    {
        get
        {
            return _hasEdited;
        }

        set
        {
            if (value && Edited != null)
            {
                Edited(this, new EventArgs());
            }

            _hasEdited = value;
        }
    }

    #endregion

    #region Internal Methods

    internal void ReadLineWithDescription(string Line, string ClassType, ref string Description)
    {
        // A line starting with ";" is description text. The ";" is dropped and successive lines
        // are joined with CRLF in Description, which the caller must keep across calls; ";first"
        // then ";second" leave "first\r\nsecond". An empty Line throws in Substring.
        if (Line.Substring(0, 1) == ";")
        {
            if (Description == "")
            {
                Description = Line.Substring(1);
            }
            else
            {
                Description = Description + "\r\n" + Line.Substring(1);
            }

            return;
        }

        // ClassType names a type in this namespace. The throwOnError flag makes an unknown name
        // throw instead of returning null.
        Type t = Type.GetType("Pridetro.SWMM.SwmmObjects." + ClassType, true);
        object lObj = System.Activator.CreateInstance(t);
        System.Reflection.BindingFlags f = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public;
        // The flags include NonPublic because ReadLine is declared internal on the model classes.
        var m = t.GetMethod("ReadLine", f);
        object i = lObj;
        object[] aa = { Line };
        m.Invoke(i, aa);

        // A pending description attaches to the object parsed right after it, then resets so it is
        // not reused. The type needs a public Descrip property at this step.
        if (Description != "")
        {
            t.GetProperty("Descrip").SetValue(lObj, Description, null);
            Description = "";
        }

        Add((T)lObj);
    }

    internal void OnSaved(object sender, EventArgs e)
    {
        _hasEdited = false;
    }

    protected void OnSwmmObjEdited(object sender, EventArgs e)
    {
        if (Edited != null)
        {
            // The edited item, not the collection, is passed on as sender.
            Edited(sender, new EventArgs());
        }

        _hasEdited = true;
    }

    #endregion

    #region Public Methods

    public System.Collections.Generic.IEnumerator<T> GetEnumerator()
    {
        return _list.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return this.GetEnumerator();
    }

    public List<T> ToList()
    {
        // Returns the internal list itself, not a copy, so changes made through it do not go
        // through Add.
        return _list;
    }

    #endregion
}
