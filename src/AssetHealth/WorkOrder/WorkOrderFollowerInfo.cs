using Zenlanix;
using Zenlanix.Standard;
using System;
using System.Linq;
using System.Text;

namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    /// <summary>
    /// This is the information loaded for a follower
    /// </summary>
    public class WorkOrderFollowerInfo : TextableDTO
    {
        #region variables
        /// <summary>
        /// This separator is also used by WorkOrderGeneratorInfo. Text fields must not contain it.
        /// </summary>
        private static readonly char SPLITCHAR = 'ª';
        private string _MobilePhone = string.Empty;
        #endregion // variables

        #region Properties
        /// <summary>
        /// Follower's id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The work order's id
        /// </summary>
        public long WorkOrderId { get; set; }

        /// <summary>
        /// User id of the follower
        /// </summary>
        public string UserIID { get; set; }

        /// <summary>
        /// Name of the follower
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Email address of the follower
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// mobile phone number of the follower
        /// </summary>
        public string MobilePhone 
        {
            get { return _MobilePhone; }
            // Every value, including one read by LoadText, goes through PreparePhonenumber. A
            // read-back MobilePhone can therefore differ from the text assigned.
            set { _MobilePhone = Standard.PhoneNumber.PreparePhonenumber(value); }
        }

        /// <summary>
        /// mobile phone for display to the user
        /// </summary>
        public string MobilePhoneDisplayText
        {
            // Computed from the stored MobilePhone on each read. It is not serialized.
            get { return Standard.PhoneNumber.FormatPhoneNumber(MobilePhone); }
        }
        /// <summary>
        /// Should email messages be sent to the follower
        /// </summary>
        public bool SendEmail { get; set; }

        /// <summary>
        /// should text messages be sent to the follower
        /// </summary>
        public bool SendText { get; set; }

        /// <summary>
        /// is the follower opted out of text messages
        /// </summary>
        public bool OptOut { get; set; }
        #endregion // Properties

        #region serializer
        /// <summary>
        /// Loads the data into this object from a string
        /// </summary>
        /// <param name="txt">text string</param>
        public override void LoadText(string txt)
        {
            // 9 segment
            string[] parts = txt.Split(SPLITCHAR);

            // Expects exactly 9 fields split by SPLITCHAR. A shorter line throws
            // IndexOutOfRangeException.
            Id = ParseInt32(parts[0]);
            WorkOrderId = ParseInt64(parts[1]);
            UserIID = parts[2];
            Name = parts[3];
            Email = parts[4];
            MobilePhone = parts[5];
            // IsTrue decides how flag text maps to bool. ToString writes flags as 1 or 0.
            SendEmail = IsTrue(parts[6]);
            SendText = IsTrue(parts[7]);
            OptOut = IsTrue(parts[8]);
        }

        /// <summary>
        /// Serializes this object to a string
        /// </summary>
        /// <param name="sb">StringBuilder for use in preventing the garbage collection of creating lots of string objects</param>
        public override void ToString(StringBuilder sb)
        {
            Append(sb, Id);
            Append(sb, SPLITCHAR, WorkOrderId);
            Append(sb, SPLITCHAR, UserIID);
            Append(sb, SPLITCHAR, Name);
            Append(sb, SPLITCHAR, Email);
            // Writes the prepared form of the number, so LoadText runs PreparePhonenumber again on
            // a value it has already processed.
            Append(sb, SPLITCHAR, MobilePhone);
            Append(sb, SPLITCHAR, SendEmail ? "1" : "0");
            Append(sb, SPLITCHAR, SendText ? "1" : "0");
            Append(sb, SPLITCHAR, OptOut ? "1" : "0");
        }
        #endregion // serializer
    }
}
