using System;
using System.Windows.Forms;
using System.Reflection;

namespace ElreNex
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The first name is the embedded resource, the second the assembly file name passed
            // along with it.
            string dllToLoad = "ElreNex.Ionic.Zip.dll";
            string dllLoadToPath = "Ionic.Zip.dll";

            //Load the assembly that is in the embedded resource
            EmbeddedAssembly.Load(dllToLoad, dllLoadToPath);

            //wire up our new AssemblyResolve 
            AppDomain.CurrentDomain.AssemblyResolve +=
                new ResolveEventHandler(CurrentDomain_AssemblyResolve);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Loading and the AssemblyResolve hook come first, so later requests for Ionic.Zip can
            // be answered from EmbeddedAssembly.
            Application.Run(new Form1());
        }

        /// <summary>
        /// Runs only after normal probing fails. Whatever EmbeddedAssembly.Get returns is handed
        /// back unchanged.
        /// </summary>
        static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return EmbeddedAssembly.Get(args.Name);
        }
    }
}
