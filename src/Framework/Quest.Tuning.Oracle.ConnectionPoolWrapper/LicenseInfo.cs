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
        Beta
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
