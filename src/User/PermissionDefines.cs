#region using;

using Zenlanix.Standard;

#endregion


namespace Zenlanix.Fleet.Services.User
{
	// DO NOT Change the following line.  It is used in the build script.
	class PermissionDefines
	{
		#region constructione;

		#endregion
	}
}
