/*
 * Reads version information from a client assembly that is loaded from the folder this assembly
 * was loaded from. Both public methods load it through GetClientDll and throw ApplicationException
 * when it cannot be loaded. GetClientVersion returns the assembly version, and GetInternalVersion
 * returns the version held by AssemblyInternalVersionAttribute. Other failures are wrapped in
 * ApplicationException with the original as inner exception.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;

namespace Dorrezo.Common.Util
{
	 public class InternalVersionUtility
	 {
	     /// <summary>
	     /// Get the version of the client dll.
	     /// </summary>
	     /// <returns></returns>
	     public static string GetClientVersion()
	     {
	         Assembly clientDll = GetClientDll();
	         if (clientDll == null)
	         {
	             // GetClientDll swallows the load error, so its cause is not available here.
	             throw new ApplicationException("Loading the local client dll failed!");
	         }

	         try
	         {
	             string result = clientDll.GetName().Version.ToString();

	             return result;
	         }
	         catch(Exception ex)
	         {
	             throw new ApplicationException("Getting the version string from the local client dll failed!", ex);
	         }
	     }
	     /// <summary>
	     /// Get the internal version of the client dll from an attribute.
	     /// </summary>
	     /// <returns></returns>
	     public static string GetInternalVersion()
	     {
	         Assembly clientDll = GetClientDll();
	         if (clientDll == null)
	         {
	             throw new ApplicationException("Loading the local client dll failed!");
	         }

	         try
	         {
	             AssemblyInternalVersionAttribute attribute = Attribute.GetCustomAttribute(clientDll, typeof(AssemblyInternalVersionAttribute)) as AssemblyInternalVersionAttribute;

	             if (attribute != null)
	             {
	                 return attribute.Version;
	             }
	             else
	             {
	                 // An assembly without the attribute reports "1.0".
	                 return "1.0";
	             }
	         }
	         catch (Exception ex)
	         {
	             throw new ApplicationException("Getting the internal version string from the local client dll failed!", ex);
	         }
	     }

	     /// <summary>
	     /// Loads "Dorrezo.Evlerio.Client.dll" from the same folder as this assembly. Any load error
	     /// returns null.
	     /// </summary>
	     private static Assembly GetClientDll()
	     {
	         // This line is outside the try, so an exception while building the path propagates
	         // instead of producing null.
	         string binPath = new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName;

	         try
	         {
	             // LoadFrom returns the already-loaded assembly when the same path is loaded
	             // again, so repeated calls do not load it twice.
	             Assembly clientDll = Assembly.LoadFrom(Path.Combine(binPath, "Dorrezo.Evlerio.Client.dll"));
	             return clientDll; 
	         }
	         catch(Exception)
	         {
	             return null;
	         }
	     }
    }
}
