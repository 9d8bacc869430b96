using System;

using System.Reflection;


// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("Interop.calretro")]
[assembly: AssemblyDescription("Interop.calretro")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyProduct("Interop.calretro")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Version information for an assembly consists of the following four values:
//
// Major version
// Minor version 
// Build number
// Revision
//
[assembly: AssemblyVersion("1.0.0.0")]
