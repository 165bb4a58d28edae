/*
 * Holds version constants for the assembly; the file version string is joined at compile time from
 * the version, a build year and a fixed suffix.
 */
using System.Reflection;

#pragma warning disable CS0436

[assembly: AssemblyVersion("11.0.0.0")]

internal static class ProductVersion
{
	public const string VersionString = "11.0.0.0";
	public const string FileBuildYearString = "2020";
	public const string FileVersionString = VersionString + " A-" + FileBuildYearString + "0217-1-5-29820";
}
