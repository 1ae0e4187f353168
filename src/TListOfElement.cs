/*
 * Wraps a generic List<T> with bulk operations that take another TListOfElement: append, remove
 * one occurrence per element, remove every occurrence, and any/all membership tests. Each mutator
 * changes this instance and returns it, so calls can be chained. Matching uses the type's default
 * equality. The ListOfElement setter replaces the wrapped list with the given instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quest.Tuning.Oracle.Common
{
    public class TListOfElement<T>
    {
        List<T> FListOfElement;
        public TListOfElement()
        {
            FListOfElement = new List<T>();
        }

        public TListOfElement(T[] aElement)
        {
            // List<T> copies the array's elements, so later changes to the array do not affect
            // this list.
            FListOfElement = new List<T>(aElement);
        }

        public List<T> ListOfElement
        {
            get { return FListOfElement; }
            set { FListOfElement = value; }
        }

        public TListOfElement<T> Add(TListOfElement<T> aListOfElement)
        {
            FListOfElement.AddRange(aListOfElement.ListOfElement);
            return this;
        }

        public TListOfElement<T> Remove(TListOfElement<T> aListOfElement)
        {
            // List.Remove deletes only the first equal element per entry, so [a,a,b] minus [a]
            // leaves [a,b].
            T[] xListOfElement = aListOfElement.ListOfElement.ToArray();
            for (int i = 0; i < aListOfElement.ListOfElement.Count; i++)
            {
                FListOfElement.Remove(xListOfElement[i]);
            }
            return this;
        }

        public TListOfElement<T> RemoveAll(TListOfElement<T> aListOfElement)
        {
            for (int i = 0; i < aListOfElement.ListOfElement.Count; i++)
            {
                for (int j = 0; j < FListOfElement.Count; j++)
                {
                    if (EqualityComparer<T>.Default.Equals(aListOfElement.ListOfElement[i], FListOfElement[j]))
                    {
                        // Earlier equal items were already removed, so the first match is at j.
                        // Stepping j back rechecks the item that shifted into that slot: [a,a,b]
                        // with [a] yields [b].
                        FListOfElement.Remove(FListOfElement[j]);
                        j--;
                    }
                }
            }
            return this;
        }

        public bool IsExistAny(TListOfElement<T> aListOfElement)
        {
            foreach (T source in aListOfElement.ListOfElement)
            {
                // An empty argument returns false.
                if (FListOfElement.IndexOf(source) >= 0) return true;
            }
            return false;
        }

        public bool IsExistAll(TListOfElement<T> aListOfElement)
        {
            foreach (T source in aListOfElement.ListOfElement)
            {
                if (FListOfElement.IndexOf(source) < 0)
                    return false;
            }
            // An empty argument returns true.
            return true;
        }
    }
}
