/*
 * Collects the objects a database object depends on, directly and through further dependencies, by
 * walking the dependency graph with queries made through the TScanDBAccessHelper given to the
 * constructor, which this class disposes. Results are kept as three parallel StringCollections of
 * owner, type and name, where one index describes one object. ParentList is the recursive core: it
 * marks an object as visited, recurses into each parent not yet in the result, then appends the
 * object itself, so referenced objects come before the objects that use them. GetParentList starts
 * each walk with an empty visited list, optionally seeded from history collections, and the two
 * public methods run it for one or several input objects, showing any exception in an error
 * message box.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
    internal class GetDatabaseObjectDependency : IDisposable
    {
        #region Constructor, destructor
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Disposes the helper passed to the constructor, so the caller must not use
                    // that helper after disposing this object.
                    if (FDBAccessHelper != null)
                    {
                        FDBAccessHelper.Dispose();
                        FDBAccessHelper = null;
                    }
                }
            }
            disposed = true;
        }

        public GetDatabaseObjectDependency(TScanDBAccessHelper aDBAccessHelper)
        {
            // The helper is stored as given; every query in GetParent goes through it.
            FDBAccessHelper = aDBAccessHelper;
        }
        #endregion
        private bool disposed = false;
        #region Attributes
        private TScanDBAccessHelper FDBAccessHelper;
        #endregion

        //'func to check if it is in the parent list.
        // Each time the same object shall not be added.
        private bool IsInParentList(string strOwner, string strType, string strName, ref StringCollection scObjectOwner, ref StringCollection scObjectType, ref StringCollection scObjectName)
        {
            // DUAL is reported as already present for any owner and type, so it is never walked or
            // added.
            if ("DUAL" == strName.ToUpper())
                return true;

            // A package or type is stored under its body type, so compare against that.
            string strStoredType = strType == "PACKAGE" ? "PACKAGE BODY" : (strType == "TYPE" ? "TYPE BODY" : strType);
            // All three values must be equal, case-sensitive; e.g. a PACKAGE named P owned by A
            // matches a stored entry A / PACKAGE BODY / P.
            for (int i = 0; i < scObjectName.Count; i++)
            {
                //Same Name ,same owner and same type
                if ((scObjectName[i] == strName) &
                    (scObjectOwner[i] == strOwner) &
                    (scObjectType[i] == strStoredType)
                    )
                {
                    return true;
                }
            }
            return false;
        }

        //add to the look list, incase of the same object is looked up by
        //a inner loop routine.
        private bool AddToLookedList(string strOwner, string strType, string strName, bool bolIncludeSYS, bool bolIncludePublic, bool bolIncludeTable, ref StringCollection scLookedOwner, ref StringCollection scLookedType, ref StringCollection scLookedName)
        {
            // Filters run before the visited test, so a rejected object is neither recorded nor
            // walked: SYS objects unless bolIncludeSYS, PUBLIC synonyms unless bolIncludePublic,
            // and, when bolIncludeTable is false, any object owned by PUBLIC whatever its type.
            // These owner and type tests ignore case.
            if (!bolIncludeSYS & "SYS" == strOwner.ToUpper())
                return false;
            if (!bolIncludePublic & "SYNONYM" == strType.ToUpper() & "PUBLIC" == strOwner.ToUpper())
                return false;
            if (!bolIncludeTable &"PUBLIC" == strOwner.ToUpper())
                return false;

            // The duplicate test compares the exact type with no body mapping and is
            // case-sensitive; on a miss the object is appended to all three lists at the same
            // index, and true tells the caller to walk it.
            for (int i = 0; i < scLookedName.Count; i++)
            {
                //Same Name ,type and owner.
                if ((scLookedName[i] == strName) &
                    (scLookedOwner[i] == strOwner) &
                    (scLookedType[i] == strType)
                )
                {
                    return false;
                }
            }
            scLookedName.Add(strName);
            scLookedType.Add(strType);
            scLookedOwner.Add(strOwner);
            return true;
        }

        private void AddToParentList(string strOwner, string strType, string strName, ref StringCollection scObjectOwner, ref StringCollection scObjectType, ref StringCollection scObjectName)
        {
            // Packages and types are stored under their body type, matching the mapping in
            // IsInParentList, so a later check with either form finds the entry.
            if (!IsInParentList(strOwner, strType, strName, ref scObjectOwner, ref scObjectType, ref scObjectName))
            {
                scObjectName.Add(strName);
                scObjectOwner.Add(strOwner);
                if (strType == "PACKAGE" || strType == "TYPE")
                {
                    if (strType == "PACKAGE")
                    {
                        scObjectType.Add("PACKAGE BODY");
                    }
                    else
                    {
                        scObjectType.Add("TYPE BODY");
                    }
                }
                else
                    scObjectType.Add(strType);
            }
        }

        private void GetParent(string strOwner, string strType, string strName, ref StringCollection scParentOwner, ref StringCollection scParentType, ref StringCollection scParentName)
        {
            // An index has its table as its only parent, read from the TABLE_* columns; every
            // other type takes the REFERENCED_* columns of its dependency rows, with the type
            // passed upper-cased. Rows are appended to whatever the lists already hold.
            if (strType == "INDEX")
            {
                DataTable dt = FDBAccessHelper.GetTableOfIndex(strName, strOwner);
                foreach (DataRow dr in dt.Rows)
                {
                    scParentOwner.Add(dr["TABLE_OWNER"].ToString());
                    scParentType.Add(dr["TABLE_TYPE"].ToString());
                    scParentName.Add(dr["TABLE_NAME"].ToString());
                }
            }
            else
            {
                DataTable dt = FDBAccessHelper.GetDependencies(strName, strType.ToUpper(), strOwner);
                foreach (DataRow dr in dt.Rows)
                {
                    scParentOwner.Add(dr["REFERENCED_OWNER"].ToString());
                    scParentType.Add(dr["REFERENCED_TYPE"].ToString());
                    scParentName.Add(dr["REFERENCED_NAME"].ToString());
                }
            }
        }
        private void ParentList(string strOwner, string strType, string strName, bool bolDependent, bool bolIncludeSYS, bool bolIncludePublicSynonym, bool bolIncludeTable, bool bolDDLIndexes, ref StringCollection scLookedOwner, ref StringCollection scLookedType, ref StringCollection scLookedName, ref StringCollection scObjectOwner, ref StringCollection scObjectType, ref StringCollection scObjectName)
        {
            // Nothing happens for an object that is filtered out or already visited; the visited
            // list is what ends the recursion on cycles.
            if (AddToLookedList(strOwner, strType, strName, bolIncludeSYS, bolIncludePublicSynonym, bolIncludeTable, ref scLookedOwner, ref scLookedType, ref scLookedName))
            {
                StringCollection scParentOwner = new StringCollection();
                StringCollection scParentType = new StringCollection();
                StringCollection scParentName = new StringCollection();
                // With bolDependent false no parents are fetched, and only the object itself can
                // be added.
                if (bolDependent)
                    GetParent(strOwner, strType, strName, ref scParentOwner, ref scParentType, ref scParentName);
                for (int i = 0; i < scParentOwner.Count; i++)
                {
                    // Parents already in the result are skipped; e.g. if view V references table T
                    // and package P, P references T, T is returned first and references nothing,
                    // the walk adds T, then PACKAGE BODY P (its parent T is already present), then
                    // V.
                    if (!IsInParentList(scParentOwner[i], scParentType[i], scParentName[i], ref scObjectOwner, ref scObjectType, ref scObjectName))
                        ParentList(scParentOwner[i], scParentType[i], scParentName[i], bolDependent, bolIncludeSYS, bolIncludePublicSynonym, bolIncludeTable, bolDDLIndexes, ref scLookedOwner, ref scLookedType, ref scLookedName, ref scObjectOwner, ref scObjectType, ref scObjectName);
                }

                // An index's parents are still walked, but the index itself enters the result only
                // when bolDDLIndexes is true.
                if (strType == "INDEX")
                {
                    if (bolDDLIndexes) AddToParentList(strOwner, strType, strName, ref scObjectOwner, ref scObjectType, ref scObjectName);
                }
                else
                    AddToParentList(strOwner, strType, strName, ref scObjectOwner, ref scObjectType, ref scObjectName);
            }
        }
        /// <summary>
        /// Appends rather than replaces, so scDest must be cleared first when an exact copy is
        /// wanted.
        /// </summary>
        private void CloneStringCollection(StringCollection scSource, StringCollection scDest)
        {
            for (int i = 0; i < scSource.Count; i++)
                scDest.Add(scSource[i].ToString());
        }
        private void GenerateParentList(string strOwner, string strType, string strName, bool bolDependent, bool bolIncludeSYS, bool bolIncludePublicSynonym, bool bolCheckStop, bool bolIncludeTable, bool bolDDLIndexes, ref StringCollection scOwner, ref StringCollection scType, ref StringCollection scName, ref StringCollection scLookedOwner, ref StringCollection scLookedType, ref StringCollection scLookedName, ref StringCollection scObjectOwner, ref StringCollection scObjectType, ref StringCollection scObjectName, ref StringCollection scHistoryOwner, ref StringCollection scHistoryType, ref StringCollection scHistoryName)
        {
            // History entries are copied into the visited lists only when all three history
            // collections are non-empty; those objects then count as visited and are neither
            // walked nor added again.
            if (
                (scHistoryName.Count > 0)
                &
                (scHistoryType.Count > 0)
                &
                (scHistoryOwner.Count > 0)
                )
            {
                CloneStringCollection(scHistoryName, scLookedName);
                CloneStringCollection(scHistoryType, scLookedType);
                CloneStringCollection(scHistoryOwner, scLookedOwner);
            }
            ParentList(strOwner, strType, strName, bolDependent, bolIncludeSYS, bolIncludePublicSynonym, bolIncludeTable, bolDDLIndexes, ref scLookedOwner, ref scLookedType, ref scLookedName, ref scObjectOwner, ref scObjectType, ref scObjectName);
        }

        /// <summary>
        /// The visited lists are new for each call, while the result collections belong to the
        /// caller and accumulate across calls.
        /// </summary>
        public void GetParentList(string strOwner, string strType, string strName, bool bolDependent, bool bolIncludeSYS, bool bolIncludePublicSynonym, bool bolCheckStop, bool bolIncludeTable, bool bolDDLIndexes, ref StringCollection scObjectOwner, ref StringCollection scObjectType, ref StringCollection scObjectName, ref StringCollection scHistoryOwner, ref StringCollection scHistoryType, ref StringCollection scHistoryName)
        {
            StringCollection scName = new StringCollection();
            StringCollection scType = new StringCollection();
            StringCollection scOwner = new StringCollection();

            StringCollection scLookedName = new StringCollection();
            StringCollection scLookedType = new StringCollection();
            StringCollection scLookedOwner = new StringCollection();

            GenerateParentList(strOwner, strType, strName, bolDependent, bolIncludeSYS, bolIncludePublicSynonym, bolCheckStop, bolIncludeTable, bolDDLIndexes, 
                    ref scOwner, 
                    ref scType, 
                    ref scName, 
                    ref scLookedOwner, 
                    ref scLookedType, 
                    ref scLookedName, 
                    ref scObjectOwner, 
                    ref scObjectType, 
                    ref scObjectName, 
                    ref scHistoryOwner, 
                    ref scHistoryType, 
                    ref scHistoryName);
        }

        public void GetDatabaseObjectDependencyString_SingleInputDatabaseObject(
            string aOwner, string aObjectType, string aObjectName, ref StringCollection aDependedOwner, ref StringCollection aDependedObjectType, ref StringCollection aDependedObjectName)
        {
            try
            {
                StringCollection lvDependedScObjectName = new StringCollection();
                StringCollection lvDependedScObjectType = new StringCollection();
                StringCollection lvDependedScObjectOwner = new StringCollection();

                StringCollection lvDependedScName = new StringCollection();
                StringCollection lvDependedScType = new StringCollection();
                StringCollection lvDependedScOwner = new StringCollection();

                // Dependencies are followed, SYS objects included, public synonyms and
                // PUBLIC-owned objects excluded, and indexes added. The lvDependedSc* collections
                // receive the result, while the empty lvDependedScObject* collections serve as
                // history and are then filled with a copy of the result.
                GetParentList(aOwner, aObjectType, aObjectName, true, true, false, false, false, true, ref lvDependedScOwner, ref lvDependedScType, ref lvDependedScName,
                                               ref lvDependedScObjectOwner, ref lvDependedScObjectType, ref lvDependedScObjectName);
                CloneStringCollection(lvDependedScName, lvDependedScObjectName);
                CloneStringCollection(lvDependedScOwner, lvDependedScObjectOwner);
                CloneStringCollection(lvDependedScType, lvDependedScObjectType);

                // The outputs are replaced only after the walk succeeds; after an exception they
                // keep what the caller passed in, and the error is shown instead of thrown.
                aDependedOwner = lvDependedScObjectOwner;
                aDependedObjectType = lvDependedScObjectType;
                aDependedObjectName = lvDependedScObjectName;
            }
            catch (Exception anException)
            {
                Quest.Tuning.MessageBox.ShowMessage.Error(anException.Message, MessageBoxButtons.OK);
            }
        }



        public void GetDatabaseObjectDependencyString_MultiInputDatabaseObjects(
            StringCollection aOwner, StringCollection aObjectType, StringCollection aObjectName, ref StringCollection aDependedOwner, ref StringCollection aDependedObjectType, ref StringCollection aDependedObjectName)
        {
            try
            {
                StringCollection lvDependedScObjectName = new StringCollection();
                StringCollection lvDependedScObjectType = new StringCollection();
                StringCollection lvDependedScObjectOwner = new StringCollection();

                StringCollection lvDependedScName = new StringCollection();
                StringCollection lvDependedScType = new StringCollection();
                StringCollection lvDependedScOwner = new StringCollection();


                StringCollection lvInScObjectName = new StringCollection();
                StringCollection lvInScObjectType = new StringCollection();
                StringCollection lvInScObjectOwner = new StringCollection();


                // Copies the inputs index by index, so aObjectType and aObjectName need at least
                // as many entries as aOwner.
                for (int i = 0; i < aOwner.Count; i++)
                {
                    lvInScObjectOwner.Add(aOwner[i]);
                    lvInScObjectType.Add(aObjectType[i]);
                    lvInScObjectName.Add(aObjectName[i]);
                }

                for (int i = 0; i < lvInScObjectOwner.Count; i++)
                {
                    // The lvDependedSc* results accumulate across iterations, and after each walk
                    // the lvDependedScObject* lists are refilled with the results so far, which
                    // the next call loads as its visited history. An object found for an earlier
                    // input is therefore neither walked nor listed again, e.g. a table shared by
                    // two inputs appears once.
                    GetParentList(lvInScObjectOwner[i], lvInScObjectType[i], lvInScObjectName[i], true, true, false, false, false, true, ref lvDependedScOwner, ref lvDependedScType, ref lvDependedScName,
                                                   ref lvDependedScObjectOwner, ref lvDependedScObjectType, ref lvDependedScObjectName);
                    lvDependedScObjectName.Clear();
                    lvDependedScObjectOwner.Clear();
                    lvDependedScObjectType.Clear();
                    CloneStringCollection(lvDependedScName, lvDependedScObjectName);
                    CloneStringCollection(lvDependedScOwner, lvDependedScObjectOwner);
                    CloneStringCollection(lvDependedScType, lvDependedScObjectType);
                }

                // With an empty aOwner the outputs become new empty collections.
                aDependedOwner = lvDependedScObjectOwner;
                aDependedObjectType = lvDependedScObjectType;
                aDependedObjectName = lvDependedScObjectName;
            }
            catch (Exception anException)
            {
                Quest.Tuning.MessageBox.ShowMessage.Error(anException.Message, MessageBoxButtons.OK);
            }
        }
    }
}
