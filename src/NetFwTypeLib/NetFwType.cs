/*
 * Declares a subset of the Windows Firewall COM interfaces and enums as embedded interop types,
 * identified by TypeIdentifier rather than through a referenced interop assembly. Access runs from
 * INetFwMgr.LocalPolicy to INetFwPolicy.CurrentProfile, whose INetFwProfile exposes the firewall
 * switch and the authorized-application list. An INetFwAuthorizedApplication is added to that
 * list. Only the members declared here can be called, and each is tied to its COM member by its
 * DispId.
 */
namespace NetFwTypeLib {
  using System.Runtime.InteropServices;
  
  
  [System.Runtime.InteropServices.TypeIdentifierAttribute(@"58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", @"NetFwTypeLib.NET_FW_IP_VERSION_")]
  public enum NET_FW_IP_VERSION_ {
    
    NET_FW_IP_VERSION_V4 = 0,
    
    NET_FW_IP_VERSION_V6 = 1,
    
    NET_FW_IP_VERSION_ANY = 2,
    
    /// <summary>
    /// MAX equals the count of the three real values before it.
    /// </summary>
    NET_FW_IP_VERSION_MAX = 3,
  }
  
  [System.Runtime.InteropServices.TypeIdentifierAttribute(@"58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", @"NetFwTypeLib.NET_FW_SCOPE_")]
  public enum NET_FW_SCOPE_ {
    
    NET_FW_SCOPE_ALL = 0,
    
    NET_FW_SCOPE_LOCAL_SUBNET = 1,
    
    NET_FW_SCOPE_CUSTOM = 2,
    
    /// <summary>
    /// As with the IP version enum, MAX is one past the last real value.
    /// </summary>
    NET_FW_SCOPE_MAX = 3,
  }
  
  [GuidAttribute("B5E64FFA-C2C5-444E-A301-FB5E00018050")]
  [ComImportAttribute()]
  [TypeIdentifierAttribute()]
  public interface INetFwAuthorizedApplication {
    
    string Name {
      [DispIdAttribute(1)]
      [return: MarshalAsAttribute(UnmanagedType.BStr)]
      get;
      [DispIdAttribute(1)]
      [param: InAttribute()]
      [param: MarshalAsAttribute(UnmanagedType.BStr)]
      set;
    }
    
    string ProcessImageFileName {
      [DispIdAttribute(2)]
      [return: MarshalAsAttribute(UnmanagedType.BStr)]
      get;
      [DispIdAttribute(2)]
      [param: InAttribute()]
      [param: MarshalAsAttribute(UnmanagedType.BStr)]
      set;
    }
    
    NET_FW_IP_VERSION_ IpVersion {
      [DispIdAttribute(3)]
      get;
      [DispIdAttribute(3)]
      [param: InAttribute()]
      set;
    }
    
    NET_FW_SCOPE_ Scope {
      [DispIdAttribute(4)]
      get;
      [DispIdAttribute(4)]
      [param: InAttribute()]
      set;
    }
    
    bool Enabled {
      [DispIdAttribute(6)]
      get;
      [DispIdAttribute(6)]
      [param: InAttribute()]
      set;
    }
  }
  
  [GuidAttribute("644EFD52-CCF9-486C-97A2-39F352570B30")]
  [ComImportAttribute()]
  [TypeIdentifierAttribute()]
  public interface INetFwAuthorizedApplications : System.Collections.IEnumerable {
    
    [DispIdAttribute(2)]
    void Add([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] INetFwAuthorizedApplication app);
  }
  
  [GuidAttribute("174A0DDA-E9F9-449D-993B-21AB667CA456")]
  [ComImportAttribute()]
  [TypeIdentifierAttribute()]
  public interface INetFwProfile {
    
    /// <summary>
    /// The getter and setter share DispId 2, as in every two-accessor property here.
    /// </summary>
    bool FirewallEnabled {
      [DispIdAttribute(2)]
      get;
      [DispIdAttribute(2)]
      [param: InAttribute()]
      set;
    }
    
    /// <summary>
    /// Read-only: the list itself is fetched and then changed through Add, not replaced.
    /// </summary>
    INetFwAuthorizedApplications AuthorizedApplications {
      [DispIdAttribute(10)]
      [return: MarshalAsAttribute(UnmanagedType.Interface)]
      get;
    }
  }
  
  [GuidAttribute("D46D2478-9AC9-4008-9DC7-5563CE5536CC")]
  [ComImportAttribute()]
  [TypeIdentifierAttribute()]
  public interface INetFwPolicy {
    
    INetFwProfile CurrentProfile {
      [DispIdAttribute(1)]
      [return: MarshalAsAttribute(UnmanagedType.Interface)]
      get;
    }
  }
  
  [GuidAttribute("F7898AF5-CAC4-4632-A2EC-DA06E5111AF2")]
  [ComImportAttribute()]
  [TypeIdentifierAttribute()]
  public interface INetFwMgr {
    
    INetFwPolicy LocalPolicy {
      [DispIdAttribute(1)]
      [return: MarshalAsAttribute(UnmanagedType.Interface)]
      get;
    }
  }
}
