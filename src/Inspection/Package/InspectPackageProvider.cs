/*
 * Client-side proxy for the inspection package service: each public method forwards its arguments
 * by method name through Invoke_ from RemoteClientBase to the configured servers. GetPackage is
 * the one method that does more: it fetches the raw package bytes and then builds an
 * InspectPackage locally with the caller's password.
 */
using System.Linq;
using Zenlanix;
using Zenlanix.Fleet;
using Zenlanix.Fleet.Services;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Inspection.Package
{
    public class InspectPackageProvider : RemoteClientBase, IInspectPackage
    {
        private static readonly string CLASSNAME;

        #region static constructor
        /// <summary>
        /// Runs once before the type is first used, so the service name and the inspection data
        /// types are registered before any call is made.
        /// </summary>
        static InspectPackageProvider()
        {
            CLASSNAME = typeof(IInspectPackage).FullName;

            RemoteClientBase.RegisterKnownTypes(InspectDataTypes.DataTypes);
        }
        #endregion

        #region Constructor
        public InspectPackageProvider(string[] servers) : base(servers)
        {

        }

        public InspectPackageProvider(string[] servers, TransferChannelBase channel) : base(servers, channel)
        {

        }
        #endregion

        /// <summary>
        /// The remote service is identified by the full name of IInspectPackage, not by the name of
        /// this class.
        /// </summary>
        protected override string ServiceTypeClassName => CLASSNAME;
        
        /// <summary>
        /// Create a package from selected templates and global sections and return the package id
        /// </summary>
        /// <param name="templates">templates to be included</param>
        /// <param name="globalsections">global sections</param>
        /// <param name="password">nullable</param>
        /// <returns></returns>
        public string CreatePackage(string custid, string packagename, string notes, string password, long[] templates, string[] globalsections)
        {
            // The string passed must match the service method name, and the arguments are sent in
            // this order.
            return Invoke_<string>("CreatePackage", custid, packagename, notes, password, templates, globalsections);
        }

        public void DeletePackage(string custid, string packageid)
        {
            Invoke_("DeletePackage", custid, packageid);
        }

        public InspectPackageItem[] GetCreatedPackages(string custid)
        {
            return Invoke_<InspectPackageItem[]>("GetCreatedPackages", custid);
        }

        public byte[] _GetPackageContent(string custid, string packageid)
        {
            return Invoke_<byte[]>("_GetPackageContent", custid, packageid);
        }

        public InspectPackage GetPackage(string custid, string packageid, string password)
        {
            byte[] buffer = _GetPackageContent(custid, packageid);

            // A null or empty response means there is no content and is returned as null instead
            // of being parsed.
            if (buffer == null || buffer.Length == 0) return null;

            return InspectPackage.FromBuffer(password, buffer);
        }

        // load package from local system (user selected)
        public void ImportPackage(string custid, byte[] buffer, long[] templates, string[] globalsections, bool overwrittennew)
        {
            Invoke_("ImportPackage", custid, buffer, templates, globalsections, overwrittennew);
        }
    }
}
