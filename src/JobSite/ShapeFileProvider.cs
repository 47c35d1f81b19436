/*
 * Client-side proxy for shape files: import, rename, delete, list and fetch the raw shape bytes.
 * Each call is forwarded to Invoke_ under the method's own name.
 */
namespace Zenlanix.Fleet.Services.JobSite {
    public class ShapeFileProvider : Zenlanix.Standard.RemoteClientBase, IShapeFileProvider {
        private static readonly string CLASSNAME = typeof(IShapeFileProvider).FullName;
        /// <summary>
        /// Runs once, before the type is first used, and registers JobSiteDataObjects.DataTypes
        /// with RemoteClientBase ahead of any call.
        /// </summary>
        static ShapeFileProvider() {
            RegisterKnownTypes(JobSiteDataObjects.DataTypes);
        }

        public ShapeFileProvider(string[] servers) : base(servers) {
        }

        public ShapeFileProvider(string[] servers, Zenlanix.Standard.TransferChannelBase channel) : base(servers, channel) {
        }

        protected override string ServiceTypeClassName => CLASSNAME;
        
        public void DeleteShape(string custid, long shapeid, string useriid) {
            Invoke_("DeleteShape", new object[]{custid,shapeid,useriid});
        }

        public byte[] GetShapeData(string custid, long shapeid) {
            return Invoke_<byte[]>("GetShapeData", new object[]{custid,shapeid});
        }

        public ShapeFileInfo[] GetShapeFileInfos(string custid, string filter) {
            return Invoke_<ShapeFileInfo[]>("GetShapeFileInfos", new object[]{custid,filter});
        }

        /// <summary>
        /// The file name and its raw bytes are sent in one call, and the long from the remote
        /// import is returned.
        /// </summary>
        public long ImportShape(string custid, string name, string notes, string useriid, string filename, byte[] filedata) {
            return Invoke_<long>("ImportShape", new object[]{custid,name,notes,useriid,filename,filedata});
        }

        public void UpdateShapeName(string custid, long shapeid, string newname, string newnotes) {
            Invoke_("UpdateShapeName", new object[]{custid,shapeid,newname,newnotes});
        }
    }
}
