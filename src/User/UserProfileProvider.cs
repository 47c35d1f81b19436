/*
 * Client for a remote user-profile service. Each method sends its arguments, in order, to Invoke_
 * under its own name and returns what comes back, with no parsing on this side. Its calls cover
 * contractor lists, named user parameters, grid layouts, location and department links, and
 * widgets.
 */
using Standard = Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.User
{
  public class UserProfileProvider : Standard.RemoteClientBase, IUserProfileProvider
  {
    private static readonly string CLASSNAME = typeof(IUserProfileProvider).FullName;

    /// <summary>
    /// Runs once, before the class is first used, and registers UserQueryClient.DataTypes rather
    /// than a list of its own.
    /// </summary>
    static UserProfileProvider()
    {
      RegisterKnownTypes(UserQueryClient.DataTypes);
    }
    public UserProfileProvider(string[] servers) : base(servers) { }
    public UserProfileProvider(string[] servers, Standard.TransferChannelBase channel) : base(servers, channel) { }
    /// <summary>
    /// The remote service is named by the full type name of IUserProfileProvider.
    /// </summary>
    protected override string ServiceTypeClassName { get { return CLASSNAME; } }

    /// <summary>
    /// Contractors come back as StringKeyValue pairs, and includegroups is passed to the remote
    /// call as given.
    /// </summary>
    public Standard.StringKeyValue[] GetAvailableContractors(string useriid, bool includegroups)
    {
      return Invoke_<Standard.StringKeyValue[]>(
        "GetAvailableContractors",
        new object[] { useriid, includegroups });
    }
    public Standard.StringKeyValue[] GetAvailableContractorsForDealerGroup(string dealerid, string usergroupid)
    {
      return Invoke_<Standard.StringKeyValue[]>(
        "GetAvailableContractorsForDealerGroup",
        new object[] { dealerid, usergroupid});
    }
    /// <summary>
    /// Gets one named parameter as a string; SetUserParam writes under the same name for the same
    /// customer and user.
    /// </summary>
    public string GetUserParams(string custid, string useriid, string paramname)
    {
      return Invoke_<string>("GetUserParams", new object[] { custid, useriid, paramname });
    }

    public void SetAvailableContractorsForDealerGroup(string dealerid, string groupid, string[] contractors)
    {
      Invoke_("SetAvailableContractorsForDealerGroup", new object[] { dealerid, groupid, contractors });
    }
    public void SetAvailableContractorsForDealerUser(string useriid, string[] contractors)
    {
      Invoke_("SetAvailableContractorsForDealerUser", new object[] { useriid, contractors });
    }

    public void SetUserParam(string custid, string useriid, string paramname, string paramvalue)
    {
      Invoke_("SetUserParam", new object[] { custid, useriid, paramname, paramvalue });
    }

    // grid layouts -------------------------------------------------------------------
    public UserGridLayoutInfo GetGridLayout(string custid, string useriid, string layoutid)
    {
      return Invoke_<UserGridLayoutInfo>("GetGridLayout", new object[] { custid, useriid, layoutid });
    }
    public UserGridLayoutInfo[] GetGridLayouts(string custid, string useriid, string layoutid)
    {
      return Invoke_<UserGridLayoutInfo[]>("GetGridLayouts", new object[] { custid, useriid, layoutid });
    }
    /// <summary>
    /// Sends the whole layout object and the overwrite flag, and returns the int the remote call
    /// gives. DeleteGridLayout and SetDefaultGridLayout take an int id, not the string layoutid
    /// that the getters use.
    /// </summary>
    public int SetGridLayout(string custid, UserGridLayoutInfo li, bool overwrite)
    {
      return Invoke_<int>("SetGridLayout", new object[] { custid, li, overwrite });
    }
    public void DeleteGridLayout(string custid, int id)
    {
      Invoke_("DeleteGridLayout", new object[] { custid, id });
    }
    public void SetDefaultGridLayout(string custid, int id)
    {
      Invoke_("SetDefaultGridLayout", new object[] { custid, id });
    }

    /// <summary>
    /// Locations and departments travel as int id arrays, and each Save method sends the whole
    /// array given.
    /// </summary>
    public int[] GetLocationIdByUser(string custid, string useriid)
    {
      return Invoke_<int[]>("GetLocationIdByUser", new object[] { custid, useriid });
    }
    public void SaveUserLocations(string custid, string useriid, int[] locids)
    {
      Invoke_("SaveUserLocations", new object[] { custid, useriid, locids });
    }

    public int[] GetDepartmentIdByUser(string custid, string useriid)
    {
      return Invoke_<int[]>("GetDepartmentIdByUser", new object[] { custid, useriid });
    }
    public void SaveUserDepartments(string custid, string useriid, int[] depids)
    {
      Invoke_("SaveUserDepartments", new object[] { custid, useriid, depids });
    }
    /// <summary>
    /// Returns the strings that the remote call gives for one location id and one department id.
    /// </summary>
    public string[] GetUsersByLocAndDep(string custid, int locid, int depid)
    {
      return Invoke_<string[]>("GetUsersByLocAndDep", new object[] { custid, locid, depid });
    }

    /// <summary>
    /// Widgets are read for one user and category, but saved by customer only, either as a batch or
    /// one widget at a time.
    /// </summary>
    public UserWidgetInfo[] GetWidgets(string custid, string useriid, string category)
    {
      return Invoke_<UserWidgetInfo[]>(
        "GetWidgets",
        new object[] { custid, useriid, category });
    }
    public void SaveWidgets(string custid, UserWidgetInfo[] widgets)
    {
      Invoke_(
        "SaveWidgets",
        new object[] { custid, widgets });
    }
    public void SaveWidgetLayout(string custid, UserWidgetInfo widget)
    {
      Invoke_(
        "SaveWidgetLayout",
        new object[] { custid, widget });
    }
  }
}
