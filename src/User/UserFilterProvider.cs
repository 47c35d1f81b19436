/*
 * Client for a remote filter-template service, plus the record type for one filtered asset. Each
 * underscore method returns the remote text or array as it comes from Invoke_, and its public
 * counterpart splits it into typed pairs or AssetFilterInfo records. The Set methods and the rest
 * pass their arguments straight to Invoke_ under their own names. Templates are addressed by
 * custid and an int filterid.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.User
{
  public class UserFilterProvider : RemoteClientBase, IUserFilterProvider
  {
    private static readonly string CLASSNAME = typeof(IUserFilterProvider).FullName;

    public UserFilterProvider(string[] servers) : base(servers) { }
    public UserFilterProvider(string[] servers, Zenlanix.Standard.TransferChannelBase channel) : base(servers, channel) { }
    /// <summary>
    /// The remote service is named by the full type name of IUserFilterProvider.
    /// </summary>
    protected override string ServiceTypeClassName { get { return CLASSNAME; } }

    /// <summary>
    /// Returns the int that the remote AddFilterTemplate call gives.
    /// </summary>
    public int AddFilterTemplate(string custid, string useriid, string filtername)
    {
      return Invoke_<int>("AddFilterTemplate", new object[] { custid, useriid, filtername });
    }

    /// <summary>
    /// Renaming and deleting take only custid and filterid, unlike AddFilterTemplate, which also
    /// takes the user.
    /// </summary>
    public void ChangeFilterName(string custid, int filterid, string newfiltername)
    {
      Invoke_("ChangeFilterName", new object[] { custid, filterid, newfiltername });
    }
    public void DeleteFilterTemplate(string custid, int filterid)
    {
      Invoke_("DeleteFilterTemplate", new object[] { custid, filterid });
    }

    public string _GetFilterTemplates(string custid, string useriid)
    {
      return Invoke_<string>("_GetFilterTemplates", new object[] { custid, useriid });
    }

    /// <summary>
    /// The text is a list of "id=name" entries separated by 'ª'. Each entry splits at its first
    /// '=', so names may contain '='; for example, "4=Trucks=A" gives (4, "Trucks=A"). Blank text
    /// gives an empty array.
    /// </summary>
    public KeyValuePair<int, string>[] GetFilterTemplates(string custid, string useriid)
    {
      string s = _GetFilterTemplates(custid, useriid);
      if (string.IsNullOrWhiteSpace(s))
        return new KeyValuePair<int, string>[0];

      List<KeyValuePair<int, string>> ls = new List<KeyValuePair<int, string>>();
      string[] ss = s.Split('ª');
      foreach (string s1 in ss)
      {
        int i = s1.IndexOf('=');
        int id = Convert.ToInt32(s1.Substring(0, i));
        string name = s1.Substring(i + 1);
        ls.Add(new KeyValuePair<int, string>(id, name));
      }
      return ls.ToArray();
    }

    public string _GetJobsiteFilter(string custid, int filterid)
    {
      return Invoke_<string>("_GetJobsiteFilter", new object[] { custid, filterid });
    }

    public string _GetAssetTypeFilter(string custid, int filterid)
    {
      return Invoke_<string>("_GetAssetTypeFilter", new object[] { custid, filterid });
    }

    public string _GetAssetGroupFilter(string custid, int filterid)
    {
      return Invoke_<string>("_GetAssetGroupFilter", new object[] { custid, filterid });
    }

    public string[] _GetAssetFilter(string custid, int filterid)
    {
      return Invoke_<string[]>("_GetAssetFilter", new object[] { custid, filterid });
    }

    /// <summary>
    /// Uses the same 'ª'-separated "id=name" format as GetFilterTemplates, but parses the ids as
    /// long.
    /// </summary>
    public KeyValuePair<long, string>[] GetJobsiteFilter(string custid, int filterid)
    {
      string s = _GetJobsiteFilter(custid, filterid);
      if (string.IsNullOrWhiteSpace(s))
        return new KeyValuePair<long, string>[0];

      List<KeyValuePair<long, string>> ls = new List<KeyValuePair<long, string>>();
      string[] ss = s.Split('ª');
      foreach (string s1 in ss)
      {
        int i = s1.IndexOf('=');
        long id = Convert.ToInt64(s1.Substring(0, i));
        string name = s1.Substring(i + 1);
        ls.Add(new KeyValuePair<long, string>(id, name));
      }
      return ls.ToArray();
    }
    /// <summary>
    /// Ids are kept as strings rather than parsed, so any text before the first '=' is accepted as
    /// the id.
    /// </summary>
    public KeyValuePair<string, string>[] GetAssetGroupFilter(string custid, int filterid)
    {
      string s = _GetAssetGroupFilter(custid, filterid);
      if (string.IsNullOrWhiteSpace(s))
        return new KeyValuePair<string, string>[0];

      List<KeyValuePair<string, string>> ls = new List<KeyValuePair<string, string>>();
      string[] ss = s.Split('ª');
      foreach (string s1 in ss)
      {
        int i = s1.IndexOf('=');
        string id = s1.Substring(0, i);
        string name = s1.Substring(i + 1);
        ls.Add(new KeyValuePair<string, string>(id, name));
      }
      return ls.ToArray();
    }

    /// <summary>
    /// Ids are parsed as int, in the same 'ª'-separated "id=name" format.
    /// </summary>
    public KeyValuePair<int, string>[] GetAssetTypeFilter(string custid, int filterid)
    {
      string s = _GetAssetTypeFilter(custid, filterid);
      if (string.IsNullOrWhiteSpace(s))
        return new KeyValuePair<int, string>[0];

      List<KeyValuePair<int, string>> ls = new List<KeyValuePair<int, string>>();
      string[] ss = s.Split('ª');
      foreach (string s1 in ss)
      {
        int i = s1.IndexOf('=');
        int id = Convert.ToInt32(s1.Substring(0, i));
        string name = s1.Substring(i + 1);
        ls.Add(new KeyValuePair<int, string>(id, name));
      }
      return ls.ToArray();
    }

    /// <summary>
    /// Each AssetFilterInfo record already uses 'ª' between its own fields, so records arrive as
    /// separate array elements and each is loaded on its own. Null or empty input gives an empty
    /// array.
    /// </summary>
    public AssetFilterInfo[] GetAssetFilter(string custid, int filterid)
    {
      string[] infos = _GetAssetFilter(custid, filterid);
      if (infos == null || infos.Length == 0)
        return new AssetFilterInfo[0];

      List<AssetFilterInfo> ls = new List<AssetFilterInfo>();
      foreach (string s in infos)
      {
        AssetFilterInfo i = new AssetFilterInfo();
        i.LoadText(s);
        ls.Add(i);
      }
      return ls.ToArray();
    }

    /// <summary>
    /// Each of the four Set methods sends the given array for the filter, one method per kind:
    /// asset groups as strings, and assets, asset types and job sites as numbers.
    /// </summary>
    public void SetAssetGroupFilter(string custid, int filterid, string[] assetgroups)
    {
      Invoke_("SetAssetGroupFilter", new object[] { custid, filterid, assetgroups });
    }
    public void SetAssetFilter(string custid, int filterid, long[] assets)
    {
      Invoke_("SetAssetFilter", new object[] { custid, filterid, assets });
    }
    public void SetAssetTypeFilter(string custid, int filterid, int[] assettypes)
    {
      Invoke_("SetAssetTypeFilter", new object[] { custid, filterid, assettypes });
    }
    public void SetJobSiteFilter(string custid, int filterid, long[] jobsites)
    {
      Invoke_("SetJobSiteFilter", new object[] { custid, filterid, jobsites });
    }

    /// <summary>
    /// Returns the asset ids that the remote call gives for this filter and user.
    /// </summary>
    public long[] GetFilteredAssets(string custid, int filterid, string useriid)
    {
      return Invoke_<long[]>("GetFilteredAssets", new object[] { custid, filterid, useriid });
    }

    /// <summary>
    /// Returns the int that the remote CopyFilterTemplate call gives for the copy.
    /// </summary>
    public int CopyFilterTemplate(string custid, int filterid, string newfiltername)
    {
      return Invoke_<int>("CopyFilterTemplate", new object[] { custid, filterid, newfiltername });
    }
  }

  /// <summary>
  /// One asset in a filter, stored as six 'ª'-separated fields: id, name, VIN, make, model and
  /// type.
  /// </summary>
  public class AssetFilterInfo : TextableDTO
  {
    private const char COL = 'ª';

    public long Id { get; set; }
    public string Name { get; set; }
    public string VIN { get; set; }
    public string MakeName { get; set; }
    public string ModelName { get; set; }
    public string TypeName { get; set; }

    /// <summary>
    /// Position 0 is parsed as a 64-bit integer and positions 1 to 5 are taken as text, in the
    /// order ToString writes them.
    /// </summary>
    public override void LoadText(string txt)
    {
      string[] ss = txt.Split(COL);
      Id = ParseInt64(ss[0]);
      Name = ss[1];
      VIN = ss[2];
      MakeName = ss[3];
      ModelName = ss[4];
      TypeName = ss[5];
    }
    public override void ToString(StringBuilder sb)
    {
      Append(sb, Id);
      Append(sb, COL, Name);
      Append(sb, COL, VIN);
      Append(sb, COL, MakeName);
      Append(sb, COL, ModelName);
      Append(sb, COL, TypeName);
    }
  }
}
