namespace Quest.Tuning.Oracle.Common
{
	/// <summary>
	/// Lab run mode 
	/// </summary>
	public enum LabMode 
	{
		/// <summary>
		/// None is the default value of the enum, 0.
		/// </summary>
		None,
		Rewrite,
		Baseline,
		PlanExplorer
	}

	/// <summary>
	/// How to export baseline
	/// </summary>
	public enum ExportBaselineType
	{
		/// <summary>
		/// SelectedBySQLHandle is the default value, 0.
		/// </summary>
		SelectedBySQLHandle,
		All,
		ByCriteria
	}
}
