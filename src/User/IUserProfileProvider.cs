/*
 * Declares storage of per-user settings: named parameters, contractor lists for users and dealer
 * groups, grid layouts, location and department assignments, and widgets. Most calls are scoped by
 * custid and useriid. The contractor calls instead key on useriid, or on dealerid and a group id.
 * Layout deletion and default selection key only on an int id. StringKeyValue from
 * Zenlanix.Standard carries the contractor lists.
 */
using Zenlanix;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.User
{
       public interface IUserProfileProvider
       {
              /// <summary>
              /// GetUserParams returns a single string for one paramname, and SetUserParam writes
              /// one name and value pair.
              /// </summary>
              [ZenlanixServiceActionKey("c4bab100-8ed9-4939-943f-96329113782a")]
              string GetUserParams(string custid, string useriid, string paramname);

              [ZenlanixServiceActionKey("f9a646bb-b9d1-4e18-8652-8e40ad6b1426")]
              void SetUserParam(string custid, string useriid, string paramname, string paramvalue);

              /// <summary>
              /// The includegroups flag exists only on this user-level lookup; the dealer group
              /// variant takes dealerid and usergroupid instead.
              /// </summary>
              [ZenlanixServiceActionKey("a291fd57-e7ec-41a1-9022-b8b789e09456")]
              StringKeyValue[] GetAvailableContractors(string useriid, bool includegroups);

              [ZenlanixServiceActionKey("f1bcd779-9f49-4f26-8c1c-5ff8d705ef44")]
              StringKeyValue[] GetAvailableContractorsForDealerGroup(string dealerid, string usergroupid);

              [ZenlanixServiceActionKey("27464d85-6fdb-4377-8c1e-5b80d7ea778f")]
              void SetAvailableContractorsForDealerUser(string useriid, string[] contractors);

              [ZenlanixServiceActionKey("d629816e-aa5e-4f6a-97d1-9da4f1f41ac9")]
              void SetAvailableContractorsForDealerGroup(string dealerid, string groupid, string[] contractors);

              [ZenlanixServiceActionKey("3260714a-6306-4f7b-9b88-07a003ebde3f")]
              UserGridLayoutInfo GetGridLayout(string custid, string useriid, string layoutid);

              [ZenlanixServiceActionKey("7620fb72-ec19-4df5-9cf6-9bb6a70eec0b")]
              UserGridLayoutInfo[] GetGridLayouts(string custid, string useriid, string layoutid);

              /// <summary>
              /// SetGridLayout takes an overwrite flag and returns an int, the same type as the id
              /// accepted by DeleteGridLayout and SetDefaultGridLayout.
              /// </summary>
              [ZenlanixServiceActionKey("2f7b91ad-4ddb-4376-9724-6daef4179cca")]
              int SetGridLayout(string custid, UserGridLayoutInfo li, bool overwrite);

              [ZenlanixServiceActionKey("83cedafe-f2dd-4210-af29-347d3b063dd9")]
              void DeleteGridLayout(string custid, int id);

              [ZenlanixServiceActionKey("f5b7e467-b3b4-4fff-b6c0-3693ccf16082")]
              void SetDefaultGridLayout(string custid, int id);

              [ZenlanixServiceActionKey("1b1abaf7-7e43-4b42-9e2c-5b49845ffc5d")]
              int[] GetLocationIdByUser(string custid, string useriid);

              [ZenlanixServiceActionKey("53a37193-b7c8-43b0-8ca4-1d18a1ef748f")]
              void SaveUserLocations(string custid, string useriid, int[] locids);

              [ZenlanixServiceActionKey("e80cc0d9-f3b5-4ea0-91c1-f46b703e946c")]
              int[] GetDepartmentIdByUser(string custid, string useriid);

              [ZenlanixServiceActionKey("24a3bfdb-2a29-4d02-a8be-3bb565182f4f")]
              void SaveUserDepartments(string custid, string useriid, int[] depids);

              /// <summary>
              /// Takes a single int locid and a single int depid, the same types saved through
              /// SaveUserLocations and SaveUserDepartments, and returns user identifiers as
              /// strings.
              /// </summary>
              [ZenlanixServiceActionKey("80282dc0-6d9f-4136-be87-fde3e79a9027")]
              string[] GetUsersByLocAndDep(string custid, int locid, int depid);

              [ZenlanixServiceActionKey("d4fdbc5a-cccd-45e0-9d91-e4347f94ac55")]
              UserWidgetInfo[] GetWidgets(string custid, string useriid, string category);

              /// <summary>
              /// SaveWidgets takes an array of widgets under one custid, while SaveWidgetLayout
              /// takes a single widget.
              /// </summary>
              [ZenlanixServiceActionKey("905fd2c6-779c-4cf5-bc7b-e3a2f0fd4834")]
              void SaveWidgets(string custid, UserWidgetInfo[] widgets);

              [ZenlanixServiceActionKey("a5a3ff80-d328-4ae5-a101-ba5f764aca02")]
              void SaveWidgetLayout(string custid, UserWidgetInfo widget);

       }


}
