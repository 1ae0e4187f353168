/*
 * A generic Windows Forms control that links a mid-level control to a registered base user control
 * and routes concurrency tracking, UI-to-UI commands and connection checks through it. Until
 * RegisterBaseUserControl stores the base control, hit tests report no conflict, ConcurrentAdd
 * returns false and UI-to-UI calls return null. The connection helpers pass straight through to
 * TConnUtil. IsActionAllowedCheckConnection combines both: it reserves a concurrent slot, checks
 * the connection profiles and releases the slot if the check fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.Common
{
    public class CommonMidLvl<TBaseUI, TControlID, TCommand, TUIToUI, TProcessing> : Quest.Tuning.Common.AsyncOnSizeChangedBaseUserControlMidLvl
        where TBaseUI : class
        where TControlID : struct
    {
        private IContainer components;

        /// <summary>
        /// Caption for the concurrency warning box, read once from the resource class when the
        /// control is built.
        /// </summary>
        private string Z_FailedToProcessRequest = rsOracleCommon.FailedToProcessRequest;

        public CommonMidLvl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Unboxes CallerID as TControlID and returns the type's default when CallerID is null; a
        /// boxed value of any other type makes the cast throw InvalidCastException.
        /// </summary>
        public TControlID ID
        {
            get
            {
                if ((object)CallerID == null)
                {
                    return default(TControlID);
                }
                else
                {
                    return (TControlID)(object)CallerID;
                }
            }
        }

        protected TBaseUI BaseUI
        {
            get
            {
                // The class constraint on TBaseUI permits the as-cast, which yields null both when
                // nothing is registered and when the base control is not a TBaseUI.
                return (object)BaseUserControlObj as TBaseUI;
            }
        }
        
        protected static string ReverseConnectionString(string aConnectionProfile)
        {
            return TConnUtil.ReverseConnectionString(aConnectionProfile);
        }

        protected static bool CheckConnection(string aConnectionProfile)
        {
            return TConnUtil.CheckConnection(aConnectionProfile);
        }

        protected static bool CheckConnection(string aConnectionProfile, TBaseCommon.ProductModule aCaller)
        {
            return TConnUtil.CheckConnection(aConnectionProfile, aCaller);
        }

        protected static bool CheckConnection(string aConnectionProfile1, string aConnectionProfile2)
        {
            return TConnUtil.CheckConnection(aConnectionProfile1, aConnectionProfile2);
        }

        protected static bool IsConnected(string aConnectionProfile)
        {
            return TConnUtil.IsConnected(aConnectionProfile);
        }

        protected static bool IsConnectedAlready(string aConnectionProfile)
        {
            return TConnUtil.IsConnectedAlready(aConnectionProfile);
        }

        protected static void Connected(string aConnectionProfile)
        {
            TConnUtil.Connected(aConnectionProfile);
        }

        protected static bool IsSameConnection(string s1, string s2)
        {
            // Case-insensitive with invariant culture, so "ORCL" and "orcl" match; two nulls are
            // equal, but null and a non-null string are not.
            return string.Equals(s1, s2, StringComparison.InvariantCultureIgnoreCase);
        }

        protected bool ConcurrentAdd(string aSetID, object aProcess)
        {
            // A zero result from Concurrent counts as a successful add; with no base control this
            // reports false rather than success.
            return HasBaseUI() && BaseUserControlObj.Concurrent(aSetID, aProcess, ConcurrentAction.Add) == 0;
        }

        protected void ConcurrentRemove(string aSetID, object aProcess)
        {
            if (HasBaseUI())
            {
                BaseUserControlObj.Concurrent(aSetID, aProcess, ConcurrentAction.Remove);
            }
        }

        protected bool ConcurrentHit(string aSetID, object aProcess)
        {
            return !ConcurrentNoHit(aSetID, aProcess);
        }

        /// <summary>
        /// A zero hit-test result means nothing in the set is running; with no base control this
        /// always reports no hit.
        /// </summary>
        private bool ConcurrentNoHit(string aSetID, object aProcess)
        {
            return !HasBaseUI() || BaseUserControlObj.Concurrent(aSetID, aProcess, ConcurrentAction.HitTest) == 0;
        }

        /// <summary>
        /// Same test as ConcurrentNoHit, but warns the user when the process is already running;
        /// without a base control it returns true and shows nothing.
        /// </summary>
        protected bool ConcurrentNoHit_ShowError(string aSetID, object aProcess)
        {
            if (HasBaseUI())
            {
                bool rtn = BaseUserControlObj.Concurrent(aSetID, aProcess, ConcurrentAction.HitTest) == 0;

                if (!rtn)
                {
                    ShowMessage.Warning(GetConcurrentRunningMessage(), Z_FailedToProcessRequest, MessageBoxButtons.OK);
                }

                return rtn;
            }

            return true;
        }

        /// <summary>
        /// Text for the concurrency warning; the empty default leaves only the caption, so
        /// subclasses override it.
        /// </summary>
        virtual protected string GetConcurrentRunningMessage()
        {
            return "";
        }

        protected bool IsActionAllowedCheckConnection(string aSetID, TProcessing aProcess, string aConnectionProfile1, string aConnectionProfile2)
        {
            // Without a base control the slot is never reserved and only the connection check
            // decides the result.
            if (!HasBaseUI() || ConcurrentAdd(aSetID, aProcess))
            {
                bool ok = false;

                // This is a case-sensitive comparison, unlike IsSameConnection, so "A" and "a" go
                // to the two-profile check.
                if (aConnectionProfile1 == aConnectionProfile2)
                {
                    ok = CheckConnection(aConnectionProfile1);
                }
                else
                {
                    ok = CheckConnection(aConnectionProfile1, aConnectionProfile2);
                }

                if (ok)
                {
                    return true;
                }
                else
                {
                    // Releases the slot reserved above so a failed connection check does not leave
                    // the set blocked for later requests.
                    ConcurrentRemove(aSetID, aProcess);
                    return false;
                }
            }

            // Reached only when a base control exists and the add was refused because the process
            // is already running.
            ShowMessage.Warning(GetConcurrentRunningMessage(), Z_FailedToProcessRequest, MessageBoxButtons.OK);
            return false;

        }

        protected object BaseExecuteUIToUI(TUIToUI aUIToUI, TControlID aDestination, object aContent)
        {
            if (HasBaseUI())
            {
                // Pairs the command with its destination ID so the base control can deliver it to
                // the right child control.
                return BaseUserControlObj.ExecuteInUI(new Quest.Tuning.Common.TCommandWithCallerID(aUIToUI, aDestination), aContent);
            }

            return null;
        }

        protected bool HasBaseUI()
        {
            return BaseUserControlObj != null;
        }

        virtual public void SetBackColor(Color param1)
        {
            this.BackColor = param1;
        }

        public void RegisterBaseUserControl(Quest.Tuning.Common.BaseUserControl aBaseUI, object aID)
        {
            // Stores the base control first, so HasBaseUI and the concurrency helpers use it from
            // here on, then adds this control to it under aID.
            this.BaseUserControlObj = aBaseUI;
            this.AddUserControlToBase(aID, this);
        }

        virtual public void Endisable()
        {

        }

        /// <summary>
        /// Collects the ParsingUser value of each schema row in row order, keeping duplicates;
        /// returns an empty list when Schemas is null.
        /// </summary>
        protected List<string> GetSchemaFromDB(string connprof, bool removeSYS)
        {
            List<string> aResponsibilities = new List<string>();

            using (TDBAccessHelper dbHelper = new TDBAccessHelper(connprof))
            {
                if (dbHelper != null)
                {
                    DataTable schemas = dbHelper.Schemas;

                    if (schemas != null)
                    {
                        for (int i = 0; i < schemas.Rows.Count; i++)
                        {
                            aResponsibilities.Add(schemas.Rows[i]["ParsingUser"].ToString());
                        }
                        if (removeSYS)
                        {
                            // List.Remove drops only the first exact, case-sensitive "SYS" entry,
                            // so duplicates or "sys" stay in the list.
                            aResponsibilities.Remove("SYS");
                        }
                    }
                }
            }

            return aResponsibilities;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
