/*
 * Chooses the Java launcher for a base path. A JRELocal folder next to the base folder, inside its
 * parent, is used when it contains bin\java.exe; otherwise the plain name "java" is returned. For
 * base path A\B the local result is A\JRELocal\bin\java, without ".exe". A base path with no
 * parent makes Parent null and throws.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;
using System.IO;


namespace Dorrezo.Common.Util
{
    public class JavaUtils
    {
         public static string GetJavaDirectoryAndExeName(string P4MBasePath)
         {
             DirectoryInfo P4MPath = new DirectoryInfo(P4MBasePath);
             string javaLocalPath = Path.Combine(P4MPath.Parent.FullName, "JRELocal");
             string javaExeName = String.Empty;

             if (Directory.Exists(javaLocalPath) && 
                 File.Exists(Path.Combine(javaLocalPath, "bin\\java.exe")))
             {
                 javaExeName = Path.Combine(javaLocalPath, "bin\\java");
             }
             else
             {
                 javaExeName = "java";
             }

             return javaExeName;
         }
    }
}
