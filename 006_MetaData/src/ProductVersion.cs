/// <summary>
/// Compile-time string constants giving the product and file version.
/// </summary>
internal static class ProductVersion
{
	public const string VersionString = "11.0.0.0";
	public const string FileBuildYearString = "2020";
	public const string FileVersionString = "11.0.0.0 A-20200217-1-6-29819";
}
