/*
 * Holds a customer's hour offset, style, site header note, and begin date, end date and notes for
 * each of three periods: trial, initial contract and current contract. All of these are written to
 * XML subnodes and read back. Each optional date is stored as the string form of its Ticks, or
 * "-1" when it has no value. On reading, the date is set only when the parsed number is zero or
 * greater. A missing subnode falls back to "-1", so the date stays null.
 */
using System;
using System.Xml.Linq;
namespace Zenlanix.Fleet.Services.Customer
{
    public class CustomerExtInfo : Standard.DTO
    {
        public string ID { get; set; }
        public int HoursOffset { get; set; }
        public int MainStyleID { get; set; }
        public string SiteHeaderNote { get; set; }
        /// <summary>
        /// Null means no date. It is written as "-1" and never stored as a tick count.
        /// </summary>
        public DateTime? TrialBeginDate { get; set; }
        public DateTime? TrialEndDate { get; set; }
        public string TrialNotes { get; set; }
        public DateTime? InitialContractBeginDate { get; set; }
        public DateTime? InitialContractEndDate { get; set; }
        public string InitialContractNotes { get; set; }
        public DateTime? CurrentContractBeginDate { get; set; }
        public DateTime? CurrentContractEndDate { get; set; }
        public string CurrentContractNotes { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            this.ID = ReadSubnode(node, "ID", string.Empty);
            this.HoursOffset = ReadSubnode(node, "HoursOffset", 0);
            this.MainStyleID = ReadSubnode(node, "MainStyleID", 0);
            this.SiteHeaderNote = ReadSubnode(node, "SiteHeaderNote", string.Empty);
            {
                // Convert.ToInt64 throws FormatException on text that is not a number. A count of
                // "0" is kept and becomes DateTime.MinValue, and only negative values leave the
                // property null.
                long date = Convert.ToInt64(ReadSubnode(node, "TrialBeginDate", "-1"));
                // Only the tick count is stored, so DateTimeKind is lost and every value read back
                // has Kind Unspecified. A count above DateTime.MaxValue.Ticks makes the
                // constructor throw ArgumentOutOfRangeException.
                if (date >= 0) this.TrialBeginDate = new DateTime(date);
            }
            {
                long date = Convert.ToInt64(ReadSubnode(node, "TrialEndDate", "-1"));
                if (date >= 0) this.TrialEndDate = new DateTime(date);
            }
            this.TrialNotes = ReadSubnode(node, "TrialNotes", string.Empty);
            {
                long date = Convert.ToInt64(ReadSubnode(node, "InitialContractBeginDate", "-1"));
                if (date >= 0) this.InitialContractBeginDate = new DateTime(date);
            }
            {
                long date = Convert.ToInt64(ReadSubnode(node, "InitialContractEndDate", "-1"));
                if (date >= 0) this.InitialContractEndDate = new DateTime(date);
            }
            // The notes fields are plain strings and go through no encoding step, unlike the notes
            // in CustomerDetail2.
            this.InitialContractNotes = ReadSubnode(node, "InitialContractNotes", string.Empty);
            {
                long date = Convert.ToInt64(ReadSubnode(node, "CurrentContractBeginDate", "-1"));
                if (date >= 0) this.CurrentContractBeginDate = new DateTime(date);
            }
            {
                long date = Convert.ToInt64(ReadSubnode(node, "CurrentContractEndDate", "-1"));
                if (date >= 0) this.CurrentContractEndDate = new DateTime(date);
            }
            this.CurrentContractNotes = ReadSubnode(node, "CurrentContractNotes", string.Empty);
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "ID", this.ID);
            // HoursOffset and MainStyleID are written as strings and read back as integers by the
            // reader's typed overload, with 0 as the default.
            WriteString(node, "HoursOffset", this.HoursOffset.ToString());
            WriteString(node, "MainStyleID", this.MainStyleID.ToString());
            WriteString(node, "SiteHeaderNote", this.SiteHeaderNote);
            // The "-1" sentinel has to match the default and the date >= 0 check in the reader, or
            // a missing date would either come back as a real value or fail to parse.
            WriteString(node, "TrialBeginDate", !this.TrialBeginDate.HasValue ? "-1" : this.TrialBeginDate.Value.Ticks.ToString());
            WriteString(node, "TrialEndDate", !this.TrialEndDate.HasValue ? "-1" : this.TrialEndDate.Value.Ticks.ToString());
            WriteString(node, "TrialNotes", this.TrialNotes);
            WriteString(node, "InitialContractBeginDate", !this.InitialContractBeginDate.HasValue ? "-1" : this.InitialContractBeginDate.Value.Ticks.ToString());
            WriteString(node, "InitialContractEndDate", !this.InitialContractEndDate.HasValue ? "-1" : this.InitialContractEndDate.Value.Ticks.ToString());
            WriteString(node, "InitialContractNotes", this.InitialContractNotes);
            WriteString(node, "CurrentContractBeginDate", !this.CurrentContractBeginDate.HasValue ? "-1" : this.CurrentContractBeginDate.Value.Ticks.ToString());
            WriteString(node, "CurrentContractEndDate", !this.CurrentContractEndDate.HasValue ? "-1" : this.CurrentContractEndDate.Value.Ticks.ToString());
            WriteString(node, "CurrentContractNotes", this.CurrentContractNotes);
        }
    }
}
