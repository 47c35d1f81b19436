/*
 * Declares per-customer filter templates for a user, each identified by an int filterid. Templates
 * can be created, renamed, copied and deleted, and their asset, asset group, asset type and job
 * site criteria can be set or read. AddFilterTemplate and CopyFilterTemplate return an int, the
 * same type as the filterid that every later call takes. GetFilteredAssets combines a template
 * with a user and returns asset ids as long values.
 */
using Zenlanix;

namespace Zenlanix.Fleet.Services.User
{
       public interface IUserFilterProvider
       {
              [ZenlanixServiceActionKey("2fa26775-67b5-452c-adac-7e96bc830020")]
              string _GetFilterTemplates(string custid, string useriid);

              [ZenlanixServiceActionKey("30be2492-6e5e-402e-abf4-31bc237826b1")]
              int AddFilterTemplate(string custid, string useriid, string filtername);

              [ZenlanixServiceActionKey("b611adb8-ace6-4b3c-97e2-4eb4c326a9e3")]
              void ChangeFilterName(string custid, int filterid, string newfiltername);

              [ZenlanixServiceActionKey("5af8f37a-9bf5-455f-8554-47c6cdd09c2e")]
              void DeleteFilterTemplate(string custid, int filterid);

              [ZenlanixServiceActionKey("6567bd8a-d431-4a74-939c-a64f3e9a55c9")]
              int CopyFilterTemplate(string custid, int filterid, string newfiltername);

              /// <summary>
              /// The setters take typed arrays: string for asset groups, long for assets and job
              /// sites, and int for asset types. The matching getters return one string each,
              /// except _GetAssetFilter, which returns a string array.
              /// </summary>
              [ZenlanixServiceActionKey("113d7ffa-7c9f-4692-a277-9392be112b5d")]
              void SetAssetGroupFilter(string custid, int filterid, string[] assetgroups);

              [ZenlanixServiceActionKey("4e0f19e6-7d98-494f-98bb-d761b713b87d")]
              void SetAssetFilter(string custid, int filterid, long[] assets);

              [ZenlanixServiceActionKey("b0803ba3-13b0-47b8-94c0-a6d7de788ec0")]
              void SetAssetTypeFilter(string custid, int filterid, int[] assettypes);

              [ZenlanixServiceActionKey("f07ec8ae-edf4-4805-8017-265f4c137b5d")]
              void SetJobSiteFilter(string custid, int filterid, long[] jobsites);

              [ZenlanixServiceActionKey("b7db502c-d196-4529-a307-9c66fd9ba440")]
              string _GetJobsiteFilter(string custid, int filterid);

              [ZenlanixServiceActionKey("7ea2a513-5962-4f70-afe8-d38375c6883d")]
              string _GetAssetTypeFilter(string custid, int filterid);

              [ZenlanixServiceActionKey("e14652e2-e87c-4df9-85ce-dcb337553096")]
              string _GetAssetGroupFilter(string custid, int filterid);

              [ZenlanixServiceActionKey("86283f52-e7ce-48b8-bdab-a64e52be1787")]
              string[] _GetAssetFilter(string custid, int filterid);

              /// <summary>
              /// GetFilteredAssets needs useriid in addition to custid and filterid, unlike the
              /// other filter calls.
              /// </summary>
              [ZenlanixServiceActionKey("fe434010-5ea2-41ff-8196-24e4af6cb7cb")]
              long[] GetFilteredAssets(string custid, int filterid, string useriid);
       }
}
