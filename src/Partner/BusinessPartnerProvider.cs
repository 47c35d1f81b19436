/*
 * Forwards business partner operations to Invoke_: partners, their comments, assigned machines,
 * contacts and followers, plus phone number validation. Every service method puts its arguments,
 * in parameter order, into an object array and hands it with the operation name to Invoke_,
 * returning the typed result or nothing. Most calls take the customer ID first;
 * GetCustomersEmailExists and ValidateNumbers do not.
 */
using System;
using Zenlanix.Standard;
using Zenlanix.Fleet.Services.Partner;

namespace Zenlanix.Fleet.Services.Partner
{
public class BusinessPartnerProvider : RemoteClientBase, IBusinessPartnerProvider 
{
    static readonly string CLASSNAME = typeof(IBusinessPartnerProvider).FullName;

	/// <summary>
	/// These are the data types registered with RemoteClientBase: each of the four info classes
	/// together with its array form.
	/// </summary>
	public static readonly Type[] DataTypes = new []
	{
    	typeof(BusinessPartnerInfo),
    	typeof(BusinessPartnerInfo[]),
 		typeof(MachineInfo), 
 		typeof(MachineInfo[]),
		typeof(ContactInfo),
		typeof(ContactInfo[]),
		typeof(FollowerInfo),
		typeof(FollowerInfo[]),
	};

	/// <summary>
	/// Runs once before the class is first used. DataTypes is already set by then, because static
	/// field initializers run before the static constructor body.
	/// </summary>
	static BusinessPartnerProvider()
	{
    	RemoteClientBase.RegisterKnownTypes(DataTypes);
    }
	
	public BusinessPartnerProvider(string[] servers)
		:base(servers)
	{
	}

	/// <summary>
	/// Initializes a new instance of the BusinessPartnerProvider class.
	/// </summary>
	public BusinessPartnerProvider(string[] servers, TransferChannelBase channel) : base(servers, channel) 
	{
	}

	/// <summary>
	/// Internal
	/// </summary>
	protected override string ServiceTypeClassName 
	{
		// The interface's full type name, taken once into CLASSNAME.
		get { return CLASSNAME; }
	}

#region SERVICE METHODS
    /// <summary>
    /// Returns the long that Invoke_ gives back for SubmitComment. The arguments travel in the
    /// order custid, businesspartnerid, message, isprivate.
    /// </summary>
    public long SubmitComment(string custid, int businesspartnerid, string message, bool isprivate)
    {
    	return Invoke_<long>("SubmitComment",new object[]{custid,businesspartnerid,message,isprivate});
    }

    public CommentInfo[] GetComments(string custid, int businesspartnerid)
    {
    	return Invoke_<CommentInfo[]>("GetComments",new object[]{custid,businesspartnerid});
    }

    public int AddNewPartner(string custid, BusinessPartnerInfo partner)
    {
    	return Invoke_<int>("AddNewPartner",new object[]{custid,partner});
    }
    
    public void UpdatePartner(string custid, BusinessPartnerInfo partner)
    {
    	Invoke_("UpdatePartner",new object[]{custid,partner});
    }
    
    public BusinessPartnerInfo[] GetPartners(string custid, string filter)
    {
    	return Invoke_<BusinessPartnerInfo[]>("GetPartners",new object[]{custid,filter});
    }

    /// <summary>
    /// Partners are addressed by an int ID, machines and contacts by long IDs, and followers by an
    /// int ID, matching the parameter types of these methods.
    /// </summary>
    public void DeletePartner(string custid, int businesspartnerid)
    {
    	Invoke_("DeletePartner",new object[]{custid,businesspartnerid});
    }
    
    public BusinessPartnerInfo GetPartner(string custid, int businesspartnerid)
    {
    	return Invoke_<BusinessPartnerInfo>("GetPartner",new object[]{custid,businesspartnerid});
    }
    
    /// <summary>
	/// Assign new machines to the given partner
	/// </summary>
    public void AssignMachines(string custid, int businesspartnerid, long[] machines)
    {
    	// The whole machines array goes in as one element of the argument array rather than being
    	// spread out, so Invoke_ receives three arguments.
    	Invoke_("AssignMachines",new object[]{custid,businesspartnerid, machines});
    }
    
    /// <summary>
    /// Remove the assigned machines.
    /// </summary>
    public void RemoveAssignedMachines(string custid, int businesspartnerid, long[] machines)
    {
    	Invoke_("RemoveAssignedMachines",new object[]{custid,businesspartnerid, machines});
    }
    
    public MachineInfo[] GetAssignedMachines(string custid, int businesspartnerid)
    {
    	return Invoke_<MachineInfo[]>("GetAssignedMachines",new object[]{custid,businesspartnerid});
    }
    
    public BusinessPartnerInfo[] GetAssignedPartnersByMachine(string custid, long machineid)
    {
    	return Invoke_<BusinessPartnerInfo[]>("GetAssignedPartnersByMachine",new object[]{custid,machineid});
    }
    
    public ContactInfo[] GetContacts(string custid, int businesspartnerid)
    {
    	return Invoke_<ContactInfo[]>("GetContacts",new object[]{custid,businesspartnerid});
    }
    
    public void DeleteContact(string custid, long contactid)
    {
    	Invoke_("DeleteContact",new object[]{custid,contactid});
    }

    public long AddContact(string custid, int businesspartnerid, ContactInfo contact)
    {
    	return Invoke_<long>("AddContact",new object[]{custid,businesspartnerid, contact});
    }
    
    public void UpdateContact(string custid, int businesspartnerid, ContactInfo contact)
    {
    	Invoke_("UpdateContact",new object[]{custid,businesspartnerid, contact});
    }
    
    public string[] GetCustomersEmailExists(string contactemail)
    {
    	// This is the only call without a customer ID: it takes the email alone and gets back an
    	// array of strings.
    	return Invoke_<string[]>("GetCustomersEmailExists",new object[]{contactemail});
    }
    
    public FollowerInfo[] GetFollowers(string custid, int businesspartnerid)
    {
    	return Invoke_<FollowerInfo[]>("GetFollowers",new object[]{custid,businesspartnerid});
    }

    public void AddFollowers(string custid, int businesspartnerid, FollowerInfo[] followers)
    {
    	Invoke_("AddFollowers",new object[]{custid,businesspartnerid, followers});
    }
    
    public void DeleteFollower(string custid, int followerid)
    {
    	Invoke_("DeleteFollower",new object[]{custid,followerid});
    }
    
    /// <summary>
	/// Validates the given phone numbers
	/// </summary>
	/// <param name="nums">Numbers to validate</param>
	/// <returns>Validated numbers</returns>
	public PhoneNumberItem[] ValidateNumbers(string[] nums)
	{
		// nums is wrapped in a one-element object array. Because a string array converts to
		// object[], passing it directly would make each number a separate argument instead of one.
		return Invoke_<PhoneNumberItem[]>("ValidateNumbers", new object[] { nums });
	}
#endregion
}	
}
