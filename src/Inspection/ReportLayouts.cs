/*
 * Two report layout records, each stored as a single line of text with its fields joined by the ª
 * character in a fixed order. ReportLayoutItem carries the summary fields. ReportLayoutInfo adds
 * header and footer texts, three logos as Base64, and display settings. In each class LoadText
 * reads every field at the same index where ToString appends it, so the two methods must change
 * together.
 */
using Zenlanix.Standard;
using System;
using System.Text;

namespace Zenlanix.Fleet.Services.Inspection
{
    public class ReportLayoutItem : TextableDTO
    {
        public TemplateTargets Target { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
        public bool IsImported { get; set; }
        public string Notes { get; set; }

        private const char SPLITCHAR = 'ª';

        public override void LoadText(string txt)
        {
            // Expects at least five fields; a Name or Notes value containing ª would shift every
            // later field.
            string[] ss = txt.Split(SPLITCHAR);

            Id = ss[0];
            Name = ss[1];
            Notes = ss[2];
            IsImported = ss[3] == "1";
            Target = (TemplateTargets)ParseInt32(ss[4]);
        }

        public override void ToString(StringBuilder sb)
        {
            // Writes Id, Name, Notes, the imported flag as 1 or 0, and the Target number, in the
            // order LoadText reads them back.
            Append(sb, this.Id); Append(sb, SPLITCHAR, this.Name); Append(sb, SPLITCHAR, this.Notes); Append(sb, SPLITCHAR, this.IsImported ? "1" : "0"); Append(sb, SPLITCHAR, (int)this.Target);
        }
    }

    public class ReportLayoutInfo : TextableDTO
    {
        public TemplateTargets Target { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }
        public string PageHeaderLeft { get; set; }
        public string PageHeaderCenter { get; set; }
        public string PageHeaderRight { get; set; }
        public string PageFooterLeft { get; set; }
        public string PageFooterCenter { get; set; }
        public string PageFooterRight { get; set; }
        public bool IncludeLOGO { get; set; }
        public bool IsImported { get; set; }
        public byte[] LOGO { get; set; }

        public byte[] CenterLOGO { get; set; }
        public byte[] RightLOGO { get; set; }
        public int Style { get; set; }
        public int Spacing { get; set; }

        /// <summary>
        /// 0 - NONE, 1 - Left, 2 - center, 3 - Right
        /// </summary>
        public int PicturesDisplay { get; set; }

        public bool CaptionImages { get; set; }

        public int Divider { get; set; }
        public string HighlightColor { get; set; }

        private const char SPLITCHAR = 'ª';

        public override void LoadText(string txt)
        {
            // Requires at least 21 fields, indexes 0 to 20; the order here differs from the
            // property order, e.g. Notes sits at index 12, after the first logo.
            string[] ss = txt.Split(SPLITCHAR);

            Id = ss[0];
            Name = ss[1];
            PageHeaderLeft = ss[2];
            PageHeaderCenter = ss[3];
            PageHeaderRight = ss[4];
            PageFooterLeft = ss[5];
            PageFooterCenter = ss[6];
            PageFooterRight = ss[7];
            IsImported = ss[8] == "1";
            IncludeLOGO = ss[9] == "1";
            Target = (TemplateTargets)ParseInt32(ss[10]);
            // An empty logo field leaves the property as it was, so loading into a reused instance
            // keeps its old image rather than clearing it.
            if (!string.IsNullOrWhiteSpace(ss[11]))
            {
                LOGO = Convert.FromBase64String(ss[11]);
            }
            Notes = ss[12];

            if (!string.IsNullOrWhiteSpace(ss[13]))
            {
                CenterLOGO = Convert.FromBase64String(ss[13]);
            }
            if (!string.IsNullOrWhiteSpace(ss[14]))
            {
                RightLOGO = Convert.FromBase64String(ss[14]);
            }
            Style = ParseInt32(ss[15]);
            Spacing = ParseInt32(ss[16]);
            PicturesDisplay = ParseInt32(ss[17]);
            // Only the text "1" sets CaptionImages, matching the 1 or 0 that ToString writes.
            CaptionImages = ss[18] == "1";
            Divider = ParseInt32(ss[19]);
            HighlightColor = ss[20];
        }

        public override void ToString(StringBuilder sb)
        {
            // A null logo is written as an empty field, which LoadText skips; Base64 text never
            // contains ª, so image data cannot break the field split.
            Append(sb, this.Id); Append(sb, SPLITCHAR, this.Name); Append(sb, SPLITCHAR, this.PageHeaderLeft); Append(sb, SPLITCHAR, this.PageHeaderCenter); Append(sb, SPLITCHAR, this.PageHeaderRight); Append(sb, SPLITCHAR, this.PageFooterLeft); Append(sb, SPLITCHAR, this.PageFooterCenter); Append(sb, SPLITCHAR, this.PageFooterRight); Append(sb, SPLITCHAR, this.IsImported ? "1" : "0"); Append(sb, SPLITCHAR, IncludeLOGO ? "1" : "0"); Append(sb, SPLITCHAR, (int)this.Target); Append(sb, SPLITCHAR, this.LOGO == null ? string.Empty : Convert.ToBase64String(this.LOGO)); Append(sb, SPLITCHAR, this.Notes); Append(sb, SPLITCHAR, this.CenterLOGO == null ? string.Empty : Convert.ToBase64String(this.CenterLOGO)); Append(sb, SPLITCHAR, this.RightLOGO == null ? string.Empty : Convert.ToBase64String(this.RightLOGO)); Append(sb, SPLITCHAR, Style); Append(sb, SPLITCHAR, Spacing); Append(sb, SPLITCHAR, PicturesDisplay); Append(sb, SPLITCHAR, CaptionImages ? "1" : "0");
            // Divider and HighlightColor end the line as fields 19 and 20.
            Append(sb, SPLITCHAR, Divider); Append(sb, SPLITCHAR, HighlightColor);
        }
    }
}
