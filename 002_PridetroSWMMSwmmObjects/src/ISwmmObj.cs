/*
 * The base contract for objects: edit tracking through HasEdited and Edited, cloning, and reading,
 * typing and setting properties by their string names.
 */
using System;

namespace Pridetro.SWMM.SwmmObjects
{
    public interface ISwmmObj
    {
      event EventHandler Edited;
      object Clone();
      bool HasEdited { get; set; }
      object GetPropertyValue(string PropertyName);
      Type GetPropertyType(string PropertyName);
      bool SetPropertyValue(string PropertyName, object Value);
      bool ContainPropertyName(string PropertyName);
    }
}
