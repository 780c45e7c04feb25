using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace ElreNex
{
    /// <summary>
    /// Loads assemblies that are carried inside the exe as embedded resources, and hands them back
    /// when the runtime asks for them (AppDomain.AssemblyResolve).
    /// </summary>
    public static class EmbeddedAssembly
    {
        private static Dictionary<string, Assembly> loaded = new Dictionary<string, Assembly>();

        /// <summary>
        /// Reads the embedded resource and loads it. If it cannot be loaded from memory, it is
        /// written to the temp folder under fileName and loaded from there.
        /// </summary>
        public static void Load(string embeddedResource, string fileName)
        {
            byte[] data;
            using (Stream stream = typeof(EmbeddedAssembly).Assembly.GetManifestResourceStream(embeddedResource))
            {
                if (stream == null)
                {
                    throw new FileNotFoundException("Embedded resource not found", embeddedResource);
                }
                data = new byte[stream.Length];
                stream.Read(data, 0, data.Length);
            }

            Assembly assembly;
            try
            {
                assembly = Assembly.Load(data);
            }
            catch (Exception)
            {
                string tempFile = Path.Combine(Path.GetTempPath(), fileName);
                File.WriteAllBytes(tempFile, data);
                assembly = Assembly.LoadFile(tempFile);
            }

            loaded[assembly.FullName] = assembly;
        }

        /// <summary>
        /// Returns the loaded assembly with this name, or null when it isn't one of ours.
        /// </summary>
        public static Assembly Get(string assemblyFullName)
        {
            Assembly assembly;
            if (loaded.TryGetValue(assemblyFullName, out assembly))
            {
                return assembly;
            }
            return null;
        }
    }
}
