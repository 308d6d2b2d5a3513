/*
 * Runs a native engine and computes a line-based checksum of text files. The static constructor
 * registers a resolver that loads missing assemblies from resources embedded in this assembly. Do
 * picks the 64-bit or 32-bit native entry point to match the process. If that native library is
 * missing, Do asks the same resolver for it and retries.
 */
using System;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
    using System.IO;
    using System.Linq;
    using System.Reflection;

    public class Engine
    {
	    /// <summary>
	    /// The resolver is registered once, before any member of Engine is first used.
	    /// </summary>
	    static Engine()
	    {
		    AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainOnAssemblyResolve;
	    }

	    private static Assembly CurrentDomainOnAssemblyResolve(object sender, ResolveEventArgs args)
	    {
			Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
		    // Only the simple assembly name is used, so version and culture in the requested name
		    // are ignored when the resource is looked up.
		    var resourceName = $"Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared.{new AssemblyName(args.Name).Name}.dll";

		    using (var stream = thisExe.GetManifestResourceStream(resourceName))
		    {
			    Assembly assembly = null;
			    // If there is no such resource, or its bytes are not a valid assembly image, null
			    // is returned so that normal resolution can go on.
			    if (stream != null)
			    {
				    var assemblyRawBytes = new byte[stream.Length];
				    stream.Read(assemblyRawBytes, 0, assemblyRawBytes.Length);
				    try
				    {
					    assembly = System.Reflection.Assembly.Load(assemblyRawBytes);
				    }
				    catch (BadImageFormatException)
				    {
					    assembly = null;
				    }
			    }

			    return assembly;
		    }
	    }

	    public static void Do(string path, bool isDebug)
	    {
		    try
		    {
			    // isDebug is passed as 1 or 0, and any nonzero return from the native call is
			    // raised as an Exception.
			    if ((Environment.Is64BitProcess
				    ? NativeMethods.Do64(path, isDebug ? 1 : 0)
				    : NativeMethods.Do32(path, isDebug ? 1 : 0)) != 0)
				    throw new Exception("Engine error!");
		    }
		    catch (DllNotFoundException)
		    {
			    // The retry runs only when the resolver returns an assembly; otherwise the
			    // original DllNotFoundException is rethrown.
			    if (CurrentDomainOnAssemblyResolve(null,
				    new ResolveEventArgs(Environment.Is64BitProcess ? "encgine64" : "encgine")) != null)
			    {
				    Do(path, isDebug);
			    }
			    else
			    {
				    throw;
			    }
		    }
	    }

	    //------------------------
	    // MAIN CHECKSUM FUNCTION
	    //------------------------
	    const int Mcs = 900000000;
	    const int Mtl = 20;

	    private static int Cc(string s)
	    {
		    var len = s.Length;
		    // Every line is cut or padded with spaces to 20 characters before its character codes
		    // are summed. For example, "AB" gives 65 + 66 + 18 × 32 = 707.
		    var cs = (len > Mtl) ? s.Substring(0, Mtl) : s + (new string(' ', (Mtl - len)));
		    return NCs(cs.Sum(ch => ch));
	    }

	    /// <summary>
	    /// The file is read line by line, and each line's checksum is added to the running total
	    /// through CCs.
	    /// </summary>
	    public static int Cfc(string s)
	    {
		    var mss = 0;
		    using (var sr = File.OpenText(s))
		    {
			    string line;
			    while ((line = sr.ReadLine()) != null)
				    mss = CCs(mss, Cc(line));
		    }

		    return mss;
	    }

	    private static int NCs(int i)
	    {
		    // A value above Mcs has Mcs subtracted only once, so the result can still exceed Mcs
		    // when it was larger than twice Mcs.
		    if (i > Mcs)
			    i -= Mcs;
		    return i;
	    }

	    public static int CCs(int i, int j)
	    {
		    return (NCs(NCs(i) + NCs(j)));
	    }
    }
}
