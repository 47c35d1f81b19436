/*
 * Acts as the client-side proxy for the style service. Each method forwards its arguments, by the
 * remote method's name, through RemoteClientBase.Invoke_ and returns the result as the requested
 * type. The service is identified by the full name of IStyleProvider. A static constructor
 * registers the style DTO types, and their array forms, with RemoteClientBase once before the
 * class is first used.
 */
using Zenlanix.Standard;
using System;


namespace Zenlanix.Fleet.Services.Styles
{
    public class StyleProvider : RemoteClientBase, IStyleProvider
    {
         /// <summary>
         /// Returned as ServiceTypeClassName, so calls are directed to the IStyleProvider service.
         /// </summary>
         private static readonly string CLASSNAME = typeof(IStyleProvider).FullName;
         /// <summary>
         /// Each DTO type is listed together with its array type, so both single values and arrays
         /// are registered.
         /// </summary>
         public static readonly Type[] DataTypes = new Type[]
         {
             typeof(Zenlanix.Fleet.Services.Style.MainStyle),
             typeof(Zenlanix.Fleet.Services.Style.MainStyle[]),
             typeof(CustUIStyle), typeof(CustUIStyle[]),
              typeof(CustUIStyleList), typeof(CustUIStyleList[]),
         };
        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so the
        /// types are registered before any call is made.
        /// </summary>
        static StyleProvider()
         {
             RemoteClientBase.RegisterKnownTypes(DataTypes);
         }
        /// <summary>
        /// 构造时传入一个或者多个服务点,方便做可靠性切换
        /// </summary>
        /// <param name="servers">格式如: tcp://192.168.0.1:3069</param>
        public StyleProvider(String[] servers) : base(servers) { }
        /// <summary>
        /// Works like the other constructor but also takes an explicit transfer channel, which is
        /// handed to the base class.
        /// </summary>
        public StyleProvider(String[] servers, TransferChannelBase channel) : base(servers, channel) { }
        protected override string ServiceTypeClassName { get { return CLASSNAME; } }

        // 实现接口
        public Zenlanix.Fleet.Services.Style.MainStyle GetMainStyle(string companyid)
        {
            // The string must match the remote method's name exactly; renaming either side breaks
            // the call.
            return base.Invoke_<Zenlanix.Fleet.Services.Style.MainStyle>("GetMainStyle", companyid);
        }
        public byte[] GetLogoInMainStyle(string companyid, int type)
        {
            // The type argument is sent as a plain int alongside the company ID.
            return base.Invoke_<byte[]>("GetLogoInMainStyle", companyid,type);
        }
        public bool HasLOGO(string companyid)
        {
            return base.Invoke_<bool>("HasLOGO", companyid);
        }
        public CustUIStyle GetDefaultUIStyle(string companyid, int uistyleid)
        {
            return base.Invoke_<CustUIStyle>("GetDefaultUIStyle", companyid, uistyleid);
        }

        public CustUIStyleList GetCompanyUIStyles(string companyid)
        {
            return base.Invoke_<CustUIStyleList>("GetCompanyUIStyles", companyid);
        }

        public void SetCompanyUIStyle(string companyid, CustUIStyle uistyle)
        {
            // There is no result, so the non-generic Invoke_ is used.
            base.Invoke_("SetCompanyUIStyle", companyid, uistyle);
        }

        public void DeleteCompanyUIStyle(string companyid, int uistyleid)
        {
            base.Invoke_("DeleteCompanyUIStyle", companyid, uistyleid);
        }
    }
}
