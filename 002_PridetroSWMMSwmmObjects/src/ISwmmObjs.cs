/*
 * A generic enumerable collection of SwmmObj items. It supports index access, adding,
 * predicate-based and bulk removal, conversion to List, and collection-wide edit tracking.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{
    public interface ISwmmObjs<T> :IEnumerable<T>, IEnumerable where T : SwmmObj
    { 
       event EventHandler Edited;
       int Count { get; }

       T this[int i] { get; }

       void Add(T SwmmObj);

       bool RemoveAll();

       bool Remove(System.Predicate<T> Match); 

       bool HasEdited { get; set; }

       List<T> ToList();

    }
}
