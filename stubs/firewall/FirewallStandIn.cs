// Stand-in for Windows Firewall (HNetCfg.FwMgr / HNetCfg.FwAuthorizedApplication), which this
// machine lacks. Under Mono, Interaction.CreateObject finds these classes by their ProgId in the
// program's folder. One profile, firewall on; it keeps the applications added while the process
// runs and prints each one. Built with mcs against ElreNex.exe (see FirewallStandIn.targets).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NetFwTypeLib;

namespace FirewallStandIn
{
    [ProgId("HNetCfg.FwMgr")]
    public class FwMgr : INetFwMgr, INetFwPolicy
    {
        static readonly FwProfile profile = new FwProfile();

        public INetFwPolicy LocalPolicy { get { return this; } }
        public INetFwProfile CurrentProfile { get { return profile; } }
    }

    public class FwProfile : INetFwProfile
    {
        readonly FwAuthorizedApplications applications = new FwAuthorizedApplications();
        bool enabled = true;

        public bool FirewallEnabled { get { return enabled; } set { enabled = value; } }
        public INetFwAuthorizedApplications AuthorizedApplications { get { return applications; } }
    }

    public class FwAuthorizedApplications : INetFwAuthorizedApplications
    {
        readonly List<INetFwAuthorizedApplication> list = new List<INetFwAuthorizedApplication>();

        public void Add(INetFwAuthorizedApplication app)
        {
            lock (list)
            {
                list.Add(app);
            }
            Console.WriteLine("Firewall stand-in: authorized \"" + app.Name + "\" " + app.ProcessImageFileName
                + " (scope " + app.Scope + ", " + app.IpVersion + ", enabled " + app.Enabled + ")");
        }

        public IEnumerator GetEnumerator()
        {
            lock (list)
            {
                return list.ToArray().GetEnumerator();
            }
        }
    }

    [ProgId("HNetCfg.FwAuthorizedApplication")]
    public class FwAuthorizedApplication : INetFwAuthorizedApplication
    {
        public string Name { get; set; }
        public string ProcessImageFileName { get; set; }
        public NET_FW_IP_VERSION_ IpVersion { get; set; }
        public NET_FW_SCOPE_ Scope { get; set; }
        public bool Enabled { get; set; }
    }
}
