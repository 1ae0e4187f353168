namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The help map of the product's help file (BSSCDefault), from rsHelpConst.resx.
    /// </summary>
    public class rsHelpConst
    {
        private static global::System.Resources.ResourceManager resourceMan;

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Common.rsHelpConst", typeof(rsHelpConst).Assembly);
                return resourceMan;
            }
        }
    }
}
