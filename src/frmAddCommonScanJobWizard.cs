/*
 * Base wizard form for adding scan jobs that keeps two database access helpers, one for the
 * add-job connection profile and one for the EXE profile. Each helper is created on first read and
 * re-pointed whenever its profile getter returns a different string. The getters, setters and data
 * loaders here are virtual defaults returning empty collections or null, so subclasses supply real
 * profiles and data.
 */
using System.Windows.Forms;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Preferences;
using Quest.Tuning.Common.Foundation;

namespace Quest.Tuning.Oracle.Common
{
    public class frmAddCommonScanJobWizard : Quest.Tuning.Common.frmWizardUI
    {
        /// <summary>
        /// Cached helper behind DBAccessHelper; it is null until the property is first read unless
        /// a subclass assigns it through the protected setter.
        /// </summary>
        private TScanDBAccessHelper FScanDBAccessHelper;
        private TScanDBAccessHelper FDBAccessHelper_Exec;
        private System.ComponentModel.IContainer components;

        public TScanDBAccessHelper DBAccessHelper
        {
            get
            {
                if (this.FScanDBAccessHelper == null)
                {
                    this.FScanDBAccessHelper = new TScanDBAccessHelper(this.GetAddJobConnectionProfile());
                }

                // Runs on every read, so a profile change between reads updates the cached
                // helper's ConnProfileStr in place rather than creating a new helper.
                if (this.FScanDBAccessHelper.ConnProfileStr != this.GetAddJobConnectionProfile())
                {
                    this.FScanDBAccessHelper.ConnProfileStr = this.GetAddJobConnectionProfile();
                }

                return this.FScanDBAccessHelper;
            }

            protected set
            {
                this.FScanDBAccessHelper = value;
            }
        }

        public TScanDBAccessHelper DBAccessHelper_Exec
        {
            get
            {
                if (this.FDBAccessHelper_Exec == null)
                {
                    this.FDBAccessHelper_Exec = new TScanDBAccessHelper(this.GetAddJobConnectionProfileEXE());
                }

                // Same in-place resync as DBAccessHelper, but driven by
                // GetAddJobConnectionProfileEXE.
                if (this.FDBAccessHelper_Exec.ConnProfileStr != this.GetAddJobConnectionProfileEXE())
                {
                    this.FDBAccessHelper_Exec.ConnProfileStr = this.GetAddJobConnectionProfileEXE();
                }

                return this.FDBAccessHelper_Exec;
            }

            protected set
            {
                this.FDBAccessHelper_Exec = value;
            }
        }

        public frmAddCommonScanJobWizard()
            : base()
        {
            this.InitializeComponent();
        }

        #region Methods
        /// <summary>
        /// Default returns an empty collection so callers get a usable object when a subclass does
        /// not override it.
        /// </summary>
        public virtual CommonScanGroups GetScanGroups()
        {
            return new CommonScanGroups();
        }

        public virtual CommonScanGroup GetScanJobs(CommonScanGroup aScanGroup)
        {
            return new CommonScanGroup();
        }

        /// <summary>
        /// 得到巡检组
        /// </summary>
        public virtual JobGroups GetInspGroups()
        {
            return new JobGroups();
        }

        /// <summary>
        /// 得到巡检作业
        /// </summary>
        public virtual Jobs GetInspJobs(JobGroup aInspGroup)
        {
            return new Jobs();
        }

        /// <summary>
        /// Returning null here means DBAccessHelper is built with a null profile unless a subclass
        /// overrides this.
        /// </summary>
        public virtual string GetAddJobConnectionProfile()
        {
            return null;
        }

        public virtual string GetAddJobConnectionProfileEXE()
        {
            return null;
        }

        public virtual string GetAddJobCommonCurrentSchema()
        {
            return null;
        }

        public virtual string GetAddJobCommonCurrentSchemaEXE()
        {
            return null;
        }

        /// <summary>
        /// No-op by default; the profile getters keep returning null until both are overridden.
        /// </summary>
        public virtual void SetAddJobConnectionProfile(string aConnProfile)
        {
        }

        public virtual void SetAddJobConnectionProfileEXE(string aConnProfile)
        {
        }

        public virtual void SetAddJobCommonCurrentSchema(string aCurrSchema)
        {
        }

        public virtual void SetAddJobCommonCurrentSchemaEXE(string aCurrSchema)
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only the white background, font-based scaling and the default client size.
        /// </summary>
        protected virtual void InitializeComponent()
        {
            this.SuspendLayout();
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 449);
            this.Name = "frmAddCommonScanJobWizard";
            this.ResumeLayout(false);
        }
    }
}
