using System;

namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// The kinds of licence key.
    /// </summary>
    public enum ProductVersion
    {
        Unlicensed,
        Released,
        Trial15,
        Trial7,
        Beta,
        // The names the usage statistics give the licence tiers.
        BETA_VERSION = Beta,
        TRIAL_VERSION = Trial15,
        COMMERCIAL_VERSION = Released
    }

    /// <summary>
    /// The state of the product's licence.
    /// </summary>
    public class LicenseInfo
    {
        public ProductVersion Version = ProductVersion.Unlicensed;
        public bool Enterprise;
        public bool Expired = true;
        public int DaysLeft;
        public DateTime ExpiryDate = DateTime.MinValue;
    }
}
