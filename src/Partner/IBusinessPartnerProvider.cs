/*
 * Declares business partner management for a custid. Partners are keyed by an int id and have
 * comments, assigned machines, contacts and followers. The interface also looks up customers by
 * contact email and validates phone numbers.
 */
namespace Zenlanix.Fleet.Services.Partner
{
    public interface IBusinessPartnerProvider
    {
        long SubmitComment(string custid, int businesspartnerid, string message, bool isprivate);
        CommentInfo[] GetComments(string custid, int businesspartnerid);

        int AddNewPartner(string custid, BusinessPartnerInfo partner);
        void UpdatePartner(string custid, BusinessPartnerInfo partner);
        BusinessPartnerInfo[] GetPartners(string custid, string filter);
        BusinessPartnerInfo GetPartner(string custid, int businesspartnerid);
        void DeletePartner(string custid, int businesspartnerid);

        void AssignMachines(string custid, int businesspartnerid, long[] machines);
        void RemoveAssignedMachines(string custid, int businesspartnerid, long[] machines);
        MachineInfo[] GetAssignedMachines(string custid, int businesspartnerid);
        /// <summary>
        /// This is the reverse of GetAssignedMachines: it lists the partners assigned to one
        /// machine.
        /// </summary>
        BusinessPartnerInfo[] GetAssignedPartnersByMachine(string custid, long machineid);

        ContactInfo[] GetContacts(string custid, int businesspartnerid);
        void DeleteContact(string custid, long contactid);
        long AddContact(string custid, int businesspartnerid, ContactInfo contact);
        void UpdateContact(string custid, int businesspartnerid, ContactInfo contact);

        string[] GetCustomersEmailExists(string contactemail);

        FollowerInfo[] GetFollowers(string custid, int businesspartnerid);
        void AddFollowers(string custid, int businesspartnerid, FollowerInfo[] followers);
        /// <summary>
        /// Followers are added as an array under a partner but deleted by followerid alone, without
        /// the partner id.
        /// </summary>
        void DeleteFollower(string custid, int followerid);

        PhoneNumberItem[] ValidateNumbers(string[] nums);
    }



    /// <summary>
    /// Customer is 0 and Vender 1 by implicit numbering.
    /// </summary>
    public enum PartnerTypes 
    {
        Customer,
        Vender

    }
}
