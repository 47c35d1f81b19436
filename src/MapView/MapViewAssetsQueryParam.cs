/*
 * Carries the map view's asset query options as one line of text, with fields separated by ª and
 * read back by position in the order written. The optional alert view parameter is embedded as an
 * XML string in the last field.
 */
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.MapView
{
    public class MapViewAssetsQueryParam : Zenlanix.Standard.TextableDTO
    {
        #region text serialization

        private const char SPLIT = 'ª';
        public override void LoadText(string txt)
        {
            string[] ss = txt.Split(SPLIT);            
            this.ViewId = ss[0];
            this.FilterString = ss[1];
            // Six fields: view id, filter, include-no-location flag as 1 or 0, on-road and
            // attachment values as integers, and the alert view XML.
            this.IncludeNoLocation = ss[2] == "1";
            this.OnRoad = TextableDTO.ParseInt32(ss[3]);
            this.Attachment = TextableDTO.ParseInt32(ss[4]);
            // An empty last field leaves AlertViewQueryParam unset. Otherwise a new parameter is
            // built from the field's XML.
            if (!string.IsNullOrWhiteSpace(ss[5]))
            {
                this.AlertViewQueryParam = new MachineAlertViewQueryParameter();
                this.AlertViewQueryParam.FromXmlString(ss[5]);
            }
        }
        public override void ToString(System.Text.StringBuilder sb)
        {
            TextableDTO.Append(sb, this.ViewId);
            TextableDTO.Append(sb, SPLIT, this.FilterString);
            TextableDTO.Append(sb, SPLIT, this.IncludeNoLocation ?"1":"0");
            TextableDTO.Append(sb, SPLIT, this.OnRoad);
            TextableDTO.Append(sb, SPLIT, this.Attachment);
            // A null alert parameter writes an empty field, which LoadText reads back as no
            // parameter.
            TextableDTO.Append(sb, SPLIT, this.AlertViewQueryParam == null ? string.Empty : this.AlertViewQueryParam.ToString());
        }

        #endregion

        public string ViewId { get; set; }
        public MachineAlertViewQueryParameter AlertViewQueryParam { get; set; }
        public string FilterString { get; set; }
        public bool IncludeNoLocation { get; set; }
        public int OnRoad { get; set; }
        public int Attachment { get; set; }
    }
}
