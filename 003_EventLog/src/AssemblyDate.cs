/*
 * Declares assembly-level metadata: the target framework, descriptive attributes, identical
 * assembly, file and informational version numbers, and no COM visibility for its types. A small
 * static class exposes a build date string.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly:  System.Runtime.Versioning.TargetFramework(".NETFramework,Version=v4.6.2", FrameworkDisplayName=".NET Framework 4.6.2")]
[assembly: AssemblyCompany("OBNEVIO GmbH")]
[assembly: AssemblyConfiguration("Debug")]
[assembly: AssemblyCopyright("Copyright © Branelor.Garvaren.Market 2018")]
[assembly: AssemblyDescription("IP/S Video Management - VEC Event Log")]
[assembly: AssemblyFileVersion("11.0.0.0")]
[assembly: AssemblyInformationalVersion("11.0.0.0")]
[assembly: AssemblyProduct("IP/S Video Management")]
[assembly: AssemblyTitle("GARVAREN.VM.EventLog")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyVersion("11.0.0.0")]

[assembly: System.Runtime.InteropServices.ComVisible(false)]

internal static class AssemblyDate {
    /// <summary>
    /// The date is kept as plain text in day.month-abbreviation.year form, not as a DateTime.
    /// </summary>
    public static string assemblyDate = "06.Mar.2019";
}
