/*
 * Command-line launcher that, for a first argument of "license", hooks an assembly resolver and
 * then runs a Windows Forms registration wizard, showing any exception in a message box.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using ITHit.WebDAV.Server.Wizard5_6_3502_10;

namespace SetITHitWebDAVServerLicense
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // No arguments yield exit code 1; all other paths, even unknown commands or wizard
            // errors, yield 0.
            if(args.Length < 1)
                return 1;

            switch (args[0])
            {
                case "license":
                    {
                        try
                        {
                            AppDomain.CurrentDomain.AssemblyResolve += currentDomain_AssemblyResolve;

                            Application.EnableVisualStyles();
                            Application.SetCompatibleTextRenderingDefault(false);

                            RunRegWizard();
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show(e.ToString());
                        } 
                        return 0;  
                    }
            }

            return 0;
        }

        static Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Any version of the wizard assembly is loaded from a fixed file in the calling
            // assembly's folder; null leaves other names unresolved.
            if (args.Name.StartsWith("ITHit.WebDAV.Server.Wizard", StringComparison.InvariantCultureIgnoreCase))
                return Assembly.LoadFrom(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().EscapedCodeBase).LocalPath), "ITHit.WebDAV.Server.Wizard.dll"));

            return null;
        }

        /// <summary>
        /// Kept separate so the wizard type is needed only after the resolver is attached.
        /// </summary>
        static void RunRegWizard()
        {
            WebDavWizard.RegistrationRun();
        }
    }
}
