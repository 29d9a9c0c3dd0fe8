using System;
using System.Reflection;

//
// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
//

#if NET_35
[assembly: AssemblyTitle("SchedulingLibraryCompact (.NET 3.5)")]
#elif NET_40
[assembly: AssemblyTitle("SchedulingLibraryCompact (.NET 4.0)")]
#else
[assembly: AssemblyTitle("SchedulingLibraryCompact")]
#endif

[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("MindFusion.EU")]
[assembly: AssemblyProduct("MindFusion Scheduling for WinForms - Compact Edition")]
[assembly: AssemblyCopyright("MindFusion.EU")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]		

//
// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
[assembly: AssemblyVersion("5.1.1")]

[assembly: CLSCompliant(true)]
