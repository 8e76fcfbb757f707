/*
 * Extends ISwmmObjs with Added and Removed events, removal by index or by instance, and a
 * predicate search that returns a List.
 */
using System;
using System.Collections.Generic;

namespace Pridetro.SWMM.SwmmObjects
{
    public interface IUnnamedObjs<T> : ISwmmObjs<T> where T : SwmmObj
    {
        event EventHandler Added; 
        event EventHandler Removed; 

        void Remove(int Index);

        void Remove(T UnnamedObj);

        List<T> FindAll(System.Predicate<T> Match);

    }
}
