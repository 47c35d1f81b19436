/*
 * Converts a document record attached to an asset to and from one line of text split by SPLITCHAR.
 * ToString always writes twelve fields. LoadText requires the first nine, reads ServiceId only
 * from ten or more tokens, and reads the map and mobile flags only from twelve or more, so shorter
 * texts leave those properties at their defaults.
 */
using System;
using System.Text;
using Zenlanix.Standard;


namespace Zenlanix.Fleet.Services.Asset
{
    public class AssetDocumentInfo : TextableDTO
    {
        //"«" ASCII 171 Left - Pointing Double Angle Quotation Mark
		private const char SPLITCHAR = '\xab';

        public long Id { get; set; }
        public string Name { get; set; }
        public string FileType { get; set; }
        public DateTime AddedOn { get; set; }
        public DateTime AddedOnLocal { get; set; }
        public string AddedBy { get; set; }
        public string Url { get; set; }
        public string Description { get; set; }
        public bool VisibleOnWorkOrder {get;set;}
    
        public bool VisibleOnMap {get;set;}
        public bool VisibleOnMobile {get;set;}

        public string ServiceId { get; set; }

        public override void LoadText(string txt)
        {
            // Convert.ToInt64 throws on an empty or non-numeric Id or time token, and fewer than
            // nine tokens throw IndexOutOfRangeException.
            string[] tk = txt.Split(SPLITCHAR);
            Id = Convert.ToInt64(tk[0]);
            Name = tk[1];
            FileType = tk[2];
            // Times travel as DateTime tick counts; new DateTime(ticks) gives a value of
            // unspecified kind, so which property holds it is the only sign of UTC or local
            // meaning.
            AddedOn = new DateTime(Convert.ToInt64(tk[3]));
            AddedOnLocal = new DateTime(Convert.ToInt64(tk[4]));
            AddedBy = tk[5];
            Description = tk[6];
            // Description, the work-order flag and Url sit at tokens 6 to 8, not in the order the
            // properties are declared in; ToString writes the same order.
            VisibleOnWorkOrder = tk[7] == "1";
            Url = tk[8];
            if(tk.Length > 9)
            {
                ServiceId = tk[9];
            }

            // An eleven-token text has the tenth token but not both flags, so VisibleOnMap and
            // VisibleOnMobile stay false.
            if(tk.Length > 11)
            {
                VisibleOnMap = tk[10] == "1";
                VisibleOnMobile = tk[11] == "1";
            }
        }

        public override void ToString(StringBuilder sb)
        {
            sb.Append(Id);
            sb.Append(SPLITCHAR);
            // Null strings are written as empty text, so they reload as empty strings rather than
            // null.
            sb.Append(Name == null ? string.Empty : Name);
            sb.Append(SPLITCHAR);
            sb.Append(FileType == null ? string.Empty : FileType);
            sb.Append(SPLITCHAR);
            sb.Append(AddedOn.Ticks);
            sb.Append(SPLITCHAR);
            sb.Append(AddedOnLocal.Ticks);
            sb.Append(SPLITCHAR);
            sb.Append(AddedBy == null ? string.Empty : AddedBy);
            sb.Append(SPLITCHAR);
            sb.Append(Description == null ? string.Empty : Description);
            sb.Append(SPLITCHAR);
            sb.Append(VisibleOnWorkOrder ? 1 : 0);
            sb.Append(SPLITCHAR);
            sb.Append(Url == null ? string.Empty : Url);
            sb.Append(SPLITCHAR);
            sb.Append(ServiceId == null ? string.Empty : ServiceId);
            sb.Append(SPLITCHAR);
            sb.Append(VisibleOnMap ? 1 : 0);
            sb.Append(SPLITCHAR);
            sb.Append(VisibleOnMobile ? 1 : 0);
        }
    }
}
