using System;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services
{
    /// <summary>
    /// Client for the comments of any kind of document; the kind ("MACHINE", ...) and the document's
    /// id as text pick the document.
    /// </summary>
    public class DocCommentProvider : RemoteClientBase
    {
        private static readonly string CLASSNAME = typeof(DocCommentProvider).FullName;

        public static readonly Type[] DataTypes = new Type[] { typeof(CommentInfo), typeof(CommentInfo[]) };

        static DocCommentProvider()
        {
            RegisterKnownTypes(DataTypes);
        }

        public DocCommentProvider(string[] servers) : base(servers) { }

        public DocCommentProvider(string[] servers, TransferChannelBase channel) : base(servers, channel) { }

        protected override string ServiceTypeClassName
        {
            get { return CLASSNAME; }
        }

        public CommentInfo[] GetComments(string custid, string doctype, string docid)
        {
            return Invoke_<CommentInfo[]>("GetComments", custid, doctype, docid);
        }

        /// <summary>
        /// Returns the new comment's id.
        /// </summary>
        public long SubmitComment(string custid, string useriid, string doctype, string docid, string comment, bool isprivate)
        {
            return Invoke_<long>("SubmitComment", custid, useriid, doctype, docid, comment, isprivate);
        }
    }
}
