/*
 * Client for a remote permission service. Each underscore method sends its arguments to Invoke_
 * under its own name and returns raw text, and the matching public method parses or builds that
 * text. Rows are separated by ';' and values within a row by ','. The first value in a row is a
 * feature id looked up with Feature.GetFeature, and rows whose id gives null are dropped.
 * GetAvailableModules builds on GetUserPermissions, and the async variant shares ParsePermissions
 * with the sync one.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Collections.Generic;
using Standard = Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.User
{
  public class PermissionProvider : Standard.RemoteClientBase, IPermissionProvider
  {
    private const char COMMA = ',';
    private const char SEMICOLON = ';';

    private static readonly string CLASSNAME = typeof(IPermissionProvider).FullName;
    public static readonly Type[] DataTypes;

    /// <summary>
    /// Runs once, before the class is first used, and registers the StringKeyValue types, which
    /// GetAvailableFeatures returns.
    /// </summary>
    static PermissionProvider()
    {
      DataTypes = new Type[]
      {
        typeof(Standard.StringKeyValue),
        typeof(Standard.StringKeyValue[]),
      };
      RegisterKnownTypes(DataTypes);
    }


    public PermissionProvider(string[] servers) : base(servers) { }
    public PermissionProvider(string[] servers, Standard.TransferChannelBase channel) : base(servers, channel)
    {
    }
    /// <summary>
    /// The remote service is named by the full type name of IPermissionProvider.
    /// </summary>
    protected override string ServiceTypeClassName { get { return CLASSNAME; } }

    public string _GetFeaturesDefinedOnUser(string custid, string useriid)
    {
      return Invoke_<string>("_GetFeaturesDefinedOnUser", new object[] { custid, useriid });
    }
    /// <summary>
    /// Each row is a feature id followed by any number of permission values, which are sorted
    /// ascending. For example, "12,2,1;7" gives feature 12 with [1, 2] and feature 7 with an empty
    /// array. Blank rows, such as one after a trailing ';', are skipped.
    /// </summary>
    public Tuple<Feature, Permissions[]>[] GetFeaturesDefinedOnUser(string custid, string useriid)
    {
      string s = _GetFeaturesDefinedOnUser(custid, useriid);
      if (string.IsNullOrWhiteSpace(s))
        return new Tuple<Feature, Permissions[]>[0];

      string[] lines = s.Split(SEMICOLON);
      List<Tuple<Feature, Permissions[]>> ls = new List<Tuple<Feature, Permissions[]>>();
      foreach (string line in lines)
      {
        if (string.IsNullOrWhiteSpace(line))
          continue;

        string[] ss = line.Split(COMMA);
        Feature f = Feature.GetFeature(Convert.ToInt32(ss[0]));
        if (f != null)
        {
          List<Permissions> lsPs = new List<Permissions>();
          if (ss.Length > 1)
          {
            for (int i = 1; i < ss.Length; i++)
              lsPs.Add((Permissions)Convert.ToInt32(ss[i]));
            lsPs.Sort();
          }
          Tuple<Feature, Permissions[]> info = new Tuple<Feature, Permissions[]>(f, lsPs.ToArray());
          ls.Add(info);
        }
      }
      return ls.ToArray();
    }

    public void _UpdateFeaturesForUser(string custid, string useriid, string features, string operatoriid)
    {
      // Blank text makes no remote call.
      if (string.IsNullOrWhiteSpace(features))
        return;
      Invoke_("_UpdateFeaturesForUser", new object[] { custid, useriid, features, operatoriid });
    }
    /// <summary>
    /// Builds the text that GetFeaturesDefinedOnUser reads. A feature with no permissions is
    /// written with a single 0, so {12: [1, 2], 7: []} becomes "12,1,2;7,0". An empty array makes
    /// no remote call.
    /// </summary>
    public void UpdateFeaturesForUser(
      string custid,
      string useriid,
      KeyValuePair<int, Permissions[]>[] features,
      string operatoriid)
    {
      if (features.Length == 0)
        return;

      StringBuilder sb = new StringBuilder();
      foreach (KeyValuePair<int, Permissions[]> feature in features)
      {
        if (sb.Length > 0)
          sb.Append(SEMICOLON);
        sb.Append(feature.Key);
        if (feature.Value.Length != 0)
        {
          foreach (Permissions p in feature.Value)
          {
            sb.Append(COMMA);
            sb.Append((int)p);
          }
        }
        else
          sb.Append(",0");
      }
      _UpdateFeaturesForUser(custid, useriid, sb.ToString(), operatoriid);
    }

    public string _GetUserPermissions(string custid, string useriid)
    {
      return Invoke_<string>("_GetUserPermissions", new object[] { custid, useriid });
    }

    public Tuple<Feature, Permissions>[] GetUserPermissions(string custid, string useriid)
    {
      string s = _GetUserPermissions(custid, useriid);
      if (string.IsNullOrWhiteSpace(s))
        return new Tuple<Feature, Permissions>[0];

      List<Tuple<Feature, Permissions>> ls = new List<Tuple<Feature, Permissions>>();
      ParsePermissions(s, ls);
      return ls.ToArray();
    }

    /// <summary>
    /// Works like GetUserPermissions but awaits InvokeAsync_ for the same remote operation.
    /// </summary>
    public async Task<Tuple<Feature, Permissions>[]> GetUserPermissionsAsync(string custid, string useriid)
    {
      var s = await InvokeAsync_<string>("_GetUserPermissions", new object[] { custid, useriid });
      if (string.IsNullOrWhiteSpace(s))
        return new Tuple<Feature, Permissions>[0];

      var ls = new List<Tuple<Feature, Permissions>>();
      ParsePermissions(s, ls);
      return ls.ToArray();
    }

    /// <summary>
    /// Each row is read as "featureId,permission", and only the first value after the id is used.
    /// </summary>
    private static void ParsePermissions(string s, List<Tuple<Feature, Permissions>> ls)
    {
      if (string.IsNullOrWhiteSpace(s))
        return;

      string[] lines = s.Split(SEMICOLON);
      foreach (string line in lines)
      {
        string[] ss = line.Split(COMMA);
        Feature f = Feature.GetFeature(Convert.ToInt32(ss[0]));
        if (f != null)
        {
          Permissions p = (Permissions)Convert.ToInt32(ss[1]);
          Tuple<Feature, Permissions> info = new Tuple<Feature, Permissions>(f, p);
          ls.Add(info);
        }
      }
    }

    /// <summary>
    /// Maps each permitted feature to its module by ModuleId and keeps one module per Id. For
    /// example, features in modules 3, 3 and 5 give modules 3 and 5, in the order FeatureModule's
    /// own sort gives.
    /// </summary>
    public FeatureModule[] GetAvailableModules(string custid, string useriid)
    {
      Tuple<Feature, Permissions>[] infos = GetUserPermissions(custid, useriid);
      List<FeatureModule> ls = new List<FeatureModule>();
      foreach (Tuple<Feature, Permissions> info in infos)
      {
        FeatureModule m = FeatureModule.GetModule(info.Item1.ModuleId);
        if (m != null)
        {
          if (ls.Exists(delegate(FeatureModule m1) { return m1.Id == m.Id; }))
            continue;
          ls.Add(m);
        }
      }
      ls.Sort();
      return ls.ToArray();
    }

    public Standard.StringKeyValue[] GetAvailableFeatures(string custid)
    {
      return Invoke_<Standard.StringKeyValue[]>("GetAvailableFeatures", new object[] { custid });
    }
  }
}
