/*
 * Declares creating, listing, deleting and importing inspection packages for a customer.
 * CreatePackage returns a string, and the other calls take a string packageid. _GetPackageContent
 * returns byte[], the same type that ImportPackage accepts as its buffer.
 */
namespace Zenlanix.Fleet.Services.Inspection.Package
{
    public interface IInspectPackage
    {
        string CreatePackage(string custid, string packagename, string notes, string password, long[] templates, string[] globalsections);
        void DeletePackage(string custid, string packageid);

        InspectPackageItem[] GetCreatedPackages(string custid);

        byte[] _GetPackageContent(string custid, string packageid);
        void ImportPackage(string custid, byte[] buffer, long[] templates, string[] globalsections, bool overwrittennew);
    }
}
