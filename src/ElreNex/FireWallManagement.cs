using System;
using Microsoft.VisualBasic;
using NetFwTypeLib;

namespace ElreNex
{
    /// <summary>
    /// Adds the program to Windows Firewall's authorized applications, so its downloads are not
    /// blocked.
    /// </summary>
    public class FireWallManagement
    {
        public void AddApplicationFirewallException(string name, string path)
        {
            try
            {
                INetFwMgr manager = (INetFwMgr)Interaction.CreateObject("HNetCfg.FwMgr");
                INetFwProfile profile = manager.LocalPolicy.CurrentProfile;
                if (!profile.FirewallEnabled)
                {
                    return; //nothing to add to
                }

                //Already authorized?
                foreach (INetFwAuthorizedApplication existing in profile.AuthorizedApplications)
                {
                    if (string.Equals(existing.ProcessImageFileName, path, StringComparison.OrdinalIgnoreCase))
                    {
                        return;
                    }
                }

                INetFwAuthorizedApplication application = (INetFwAuthorizedApplication)Interaction.CreateObject("HNetCfg.FwAuthorizedApplication");
                application.Name = name;
                application.ProcessImageFileName = path;
                application.Scope = NET_FW_SCOPE_.NET_FW_SCOPE_ALL;
                application.IpVersion = NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY;
                application.Enabled = true;
                profile.AuthorizedApplications.Add(application);
            }
            catch (Exception e)
            {
                //No firewall or no rights to change it: the program runs on without the exception
                Console.Error.WriteLine("Firewall exception not added: " + e.Message);
            }
        }
    }
}
