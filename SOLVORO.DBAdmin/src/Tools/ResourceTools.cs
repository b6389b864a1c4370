/*
 * Reads SQL and other text resources embedded in the executing assembly. Each resource is found by
 * a manifest name built from a fixed root namespace, a folder prefix chosen by the TaskType, and
 * the file name. One method returns the whole content as a string; the other returns it as a list
 * of non-blank lines and can drop GO separator lines. Both decode with Encoding.Default and keep
 * no state between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace SOLVORO.DBAdmin.Tools
{
    public class ResourceTools
    {
        public ResourceTools()
        {
        }

        /// <summary>
        /// Example: ProcedureUpdates with "x.sql" opens
        /// "SOLVORO.DBAdmin.Resources.RebuildSPResources.x.sql", and the name must match exactly.
        /// If no resource has that name, GetManifestResourceStream returns null and the
        /// StreamReader constructor throws, so the caller gets an exception rather than empty text.
        /// </summary>
        public string GetResourceFileContent(string resourceFileName, TaskType resourcenTyp)
        {
            string rootNameSpace = "SOLVORO.DBAdmin.Resources";
            string namespaceBaseType = null;

            // A TaskType without a case leaves the prefix null, so the name becomes
            // "SOLVORO.DBAdmin.Resources." followed directly by the file name.
            switch(resourcenTyp)
            { 
                case TaskType.ProcedureUpdates:
                    namespaceBaseType = "RebuildSPResources.";
                    break;
                case TaskType.SchemaInitialization:
                    namespaceBaseType = "PreDBActionResources.";
                    break;
                case TaskType.PostDBAction:
                    namespaceBaseType = "PostDBActionResources.";
                    break;
                case TaskType.DynFormImport:
                    namespaceBaseType = "DynFormsProperties.";
                    break;
            }

            StreamReader sr = new StreamReader(
                Assembly.GetExecutingAssembly().GetManifestResourceStream(rootNameSpace + "." + namespaceBaseType + resourceFileName), 
                Encoding.Default);
            string content = sr.ReadToEnd();
            // Closing the reader also closes the underlying resource stream.
            sr.Close();

            return content;
        }

        /// <summary>
        /// Returns the lines in order but leaves out empty and whitespace-only lines; the lines it
        /// keeps retain their original leading and trailing spaces. Unlike GetResourceFileContent,
        /// a missing resource gives an empty list instead of an exception.
        /// </summary>
        public List<string> GetResourceFileContentAsLines(string resourceFileName, TaskType resourcenTyp, bool IgnoreGOStatement)
        {
            string rootNameSpace = "SOLVORO.DBAdmin.Resources";
            string namespaceBaseType = null;

            // Same prefix mapping as in GetResourceFileContent; here too, a TaskType without a
            // case leaves the prefix null.
            switch (resourcenTyp)
            {
                case TaskType.ProcedureUpdates:
                    namespaceBaseType = "RebuildSPResources.";
                    break;
                case TaskType.SchemaInitialization:
                    namespaceBaseType = "PreDBActionResources.";
                    break;
                case TaskType.PostDBAction:
                    namespaceBaseType = "PostDBActionResources.";
                    break;
                case TaskType.DynFormImport:
                    namespaceBaseType = "DynFormsProperties.";
                    break;
            }

            Stream contentStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(rootNameSpace + "." + namespaceBaseType + resourceFileName);

            List<string> content = new List<string>();
            if (contentStream != null)
            {
                StreamReader sr = new StreamReader(contentStream, Encoding.Default);
                // ReadLine strips the line endings, so CR/LF differences do not affect the checks
                // below.
                while (!sr.EndOfStream)
                {
                    string contentLine = sr.ReadLine();
                    if (!string.IsNullOrEmpty(contentLine))
                    {
                        if (!string.IsNullOrEmpty(contentLine.Trim()))
                        {
                            if (IgnoreGOStatement)
                            {
                                // A line is dropped only when its trimmed, upper-cased text is
                                // exactly GO: "  go " is dropped, while "GO;" and "GO 5" are kept.
                                if (contentLine.Trim().ToUpper().CompareTo("GO") != 0)
                                {
                                    content.Add(contentLine);
                                }
                            }
                            else
                            {
                                content.Add(contentLine);
                            }
                        }
                    }
                }
                sr.Close();
            }

            return content;
        }
    }
}
