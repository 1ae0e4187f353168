/*
 * Groups items by a key under a caller-supplied equality comparer and reports which items share a
 * key. Collision maps each key to a set sorted by the item comparer. Keys maps each item back to
 * its current key, so Store and Remove can find its group.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quest.Tuning.Oracle.Common
{
    public class CollisionChecker<T> where T : class
    {
        private Dictionary<Object, SortedSet<T>> Collision;

        private Dictionary<T, Object> Keys = new Dictionary<T, Object>();

        private IComparer<T> ObjectComparer;

        public CollisionChecker(IEqualityComparer<Object> ec, IComparer<T> c)
        {
            Collision = new Dictionary<Object, SortedSet<T>>(ec);
            ObjectComparer = c;
        }


        public void Store(T bs, Object key)
        {
            // Removing first keeps each item in at most one group, even when its key changed since
            // the last Store.
            Remove(bs);
            Keys[bs] = key;

            SortedSet<T> l;
            if (!Collision.TryGetValue(key, out l))
            { Collision[key] = l = new SortedSet<T>(ObjectComparer); }

            l.Add(bs);
        }

        public void Remove(T bs)
        {
            Object key;
            SortedSet<T> l;
            // An emptied group stays in the dictionary; that does not change the answers given.
            if (Keys.TryGetValue(bs, out key))
            {
                if (Collision.TryGetValue(key, out l))
                { l.Remove(bs); }
                Keys.Remove(bs);
            }
        }

        public bool IsCollider(T bs)
        {
            SortedSet<T> l = GetConflicts(bs);

            // Only items after the first in comparer order collide: with BindSetComparer, if sets
            // 3 and 7 share a key, set 7 is a collider and set 3 is not.
            return l != null && l.Count > 1 && bs != new List<T>(l).First();
        }

        public bool GetConflictsName(string strName)
        {
            // Scans every stored key with default object equality, so for name keys the match is
            // exact and case-sensitive.
            return Keys.ContainsValue(strName);
        }

        /// <summary>
        /// Returns the checker's own set rather than a copy, or null when the item was never
        /// stored.
        /// </summary>
        public SortedSet<T> GetConflicts(T bs)
        {
            Object key;
            SortedSet<T> l;
            if (Keys.TryGetValue(bs, out key))
            {
                if (Collision.TryGetValue(key, out l))
                { return l; }
            }

            return null;
        }
    }
}
