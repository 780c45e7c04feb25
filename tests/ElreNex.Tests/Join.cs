/*
 * Helpers shared by every test class: Join prepares the registry settings, the embedded-assembly
 * resolver and Form1, and reaches the form's private members by reflection; Answers replies to
 * modal dialogs from a timer while the code under test blocks in them; Server runs a local HTTP
 * file server and routes web requests to it through the default proxy. The tests change
 * process-wide state such as the registry key, WebRequest.DefaultWebProxy, the current directory
 * and the resolver flag, which is why parallel test runs are turned off.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ElreNex.Tests
{
    /// <summary>
    /// Joins the program's parts as Program.Main does, and reaches Form1's parts as a user would.
    /// </summary>
    static class Join
    {
        /// <summary>
        /// Registry key holding the program's settings; Settings deletes its parent tree before
        /// recreating it.
        /// </summary>
        public const string Key = "Software\\PELVETO\\Script Placer++";
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Set once per process, so AssemblyResolve gets a single handler however many tests call
        /// Program or Open.
        /// </summary>
        static bool joined;

        public static string ProgramFolder
        {
            // The built program's folder, where the server script and downloaded updates are
            // looked for.
            get { return Path.GetDirectoryName(typeof(Form1).Assembly.Location); }
        }

        /// <summary>Program.Main's own steps before it creates Form1.</summary>
        public static void Program()
        {
            if (joined)
            {
                return;
            }
            joined = true;
            EmbeddedAssembly.Load("ElreNex.Ionic.Zip.dll", "Ionic.Zip.dll");
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) => EmbeddedAssembly.Get(args.Name);
        }

        /// <summary>Starts the program's settings anew with these name/value pairs.</summary>
        public static void Settings(params string[] nameValues)
        {
            // With false, a missing tree is not an error; deleting the parent clears values left
            // by any earlier test.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\PELVETO", false);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Key))
            {
                // Names and values alternate, so the array needs an even length: each step reads i
                // + 1.
                for (int i = 0; i < nameValues.Length; i += 2)
                {
                    key.SetValue(nameValues[i], nameValues[i + 1]);
                }
            }
        }

        public static string Setting(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Key))
            {
                // Null when the key is missing, and GetValue gives null when the name is absent.
                return key == null ? null : (string)key.GetValue(name);
            }
        }

        /// <summary>A root folder of its own, stored as the program's InstallPath.</summary>
        public static string NewRoot(params string[] moreSettings)
        {
            // The N format gives 32 hex digits with no hyphens, so each root is a new, unique
            // folder.
            string root = Path.Combine(Path.GetTempPath(), "elrenex-root-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            // Extra pairs follow the defaults and SetValue overwrites, so passing "AppMode", x
            // replaces advanced.
            Settings(new[] { "InstallPath", root, "AppMode", "advanced", "ModeShown", "shown" }.Concat(moreSettings).ToArray());
            return root;
        }

        /// <summary>Creates and shows Form1 as Program does.</summary>
        public static Form1 Open()
        {
            Program();
            Form1 form = new Form1();
            form.Show();
            // Handles the window messages queued by Show before the test touches the form.
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object o, string field)
        {
            // GetType is the runtime type, and the flags cover public and private instance fields
            // declared on it; an unknown name makes GetField return null and this line throw a
            // NullReferenceException.
            return (T)o.GetType().GetField(field, All).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            // Same lookup for methods; an overloaded name throws AmbiguousMatchException.
            return o.GetType().GetMethod(method, All).Invoke(o, args);
        }

        public static void Click(Form1 form, string menuItem)
        {
            Get<MenuItem>(form, menuItem).PerformClick();
        }

        public static void WaitFor(Func<bool> done, int milliseconds = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Pumps the message loop between checks so the form's events run on this thread; on
            // timeout it returns without failing, leaving the caller's asserts to report it.
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>
    /// Answers the dialogs that the program opens, in order, and records what each said.
    /// A dialog with no answer left is closed.
    /// </summary>
    sealed class Answers : IDisposable
    {
        /// <summary>
        /// Replies still to give, in order; once empty, each new dialog is closed.
        /// </summary>
        readonly Queue<Action<Form>> queue;
        /// <summary>
        /// Dialogs already handled, so one still open on a later tick isn't answered twice.
        /// </summary>
        readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, also inside a dialog's modal loop, which
        /// is how replies arrive while PerformClick is blocked.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        public readonly List<string> Said = new List<string>();

        public Answers(params Action<Form>[] answers)
        {
            queue = new Queue<Action<Form>>(answers);
            timer.Interval = 50;
            timer.Tick += Tick;
            timer.Start();
        }

        void Tick(object sender, EventArgs e)
        {
            // ToList takes a copy, since replying closes forms and changes OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // Download progress windows, non-modal forms and hidden forms are passed over.
                if (form is Downloader || !form.Modal || !form.Visible || seen.Contains(form))
                {
                    continue;
                }
                seen.Add(form);
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Label label = form.Controls.OfType<Label>().FirstOrDefault();
                // The text comes from a private msgbox_text field when the dialog class has one,
                // else from its first label, else from its title.
                Said.Add(text != null ? (string)text.GetValue(form) : label != null ? label.Text : form.Text);
                Action<Form> answer = queue.Count > 0 ? queue.Dequeue() : (Action<Form>)(dialog => dialog.Close());
                form.BeginInvoke(answer, form); //outside this tick, so that a dialog it opens is answered too
            }
        }

        /// <summary>Clicks the button with this text; with forAll, ticks the dialog's check box first.</summary>
        public static Action<Form> Press(string button, bool forAll = false)
        {
            return form =>
            {
                if (forAll)
                {
                    // Throws a NullReferenceException if the dialog has no such check box.
                    Find<CheckBox>(form, "Use Selected Option For All").Checked = true;
                }
                Find<Button>(form, button).PerformClick();
            };
        }

        public static T Find<T>(Control parent, string text) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                // Ampersands are dropped so a mnemonic caption such as &Yes matches Yes; the
                // search is depth-first through nested controls.
                if (control is T && control.Text.Replace("&", "") == text)
                {
                    return (T)control;
                }
                T inner = Find<T>(control, text);
                if (inner != null)
                {
                    return inner;
                }
            }
            return null;
        }

        public void Dispose()
        {
            // Stops replying; the queue and Said are left as they are.
            timer.Dispose();
        }
    }

    /// <summary>The stand-in download server (stubs/server) on a free loopback port.</summary>
    sealed class Server : IDisposable
    {
        readonly Process process;
        public readonly int Port;

        public Server(string root = null)
        {
            // Port 0 lets the system pick a free port, which is read and then released for the
            // server process to bind.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string script = Path.Combine(Join.ProgramFolder, "stubs", "server", "fileserver.py");
            // With a root the server serves that folder, as UpdaterTests' Site does; without one
            // the script uses its default folder.
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + script + "\" --port " + Port + (root == null ? "" : " --root \"" + root + "\""));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            process.StandardOutput.ReadLine(); //"serving ..." once it listens
        }

        /// <summary>Sends the program's web requests to this server, as http_proxy does.</summary>
        public Server AsProxy()
        {
            // Every WebRequest without a proxy of its own now goes here whatever host it names,
            // such as mapkit.example.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Port);
            return this;
        }

        public void Dispose()
        {
            // Requests go direct again before the server process is killed.
            WebRequest.DefaultWebProxy = null;
            process.Kill();
            process.WaitForExit();
        }
    }
}
