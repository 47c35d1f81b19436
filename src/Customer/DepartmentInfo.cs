/*
 * A department record turned into one line of text and back, with fields in a fixed order (Id,
 * PId, Code, Name, Notes) separated by 'ª'. ToString also ends the line with a separator.
 */
using System;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Customer
{
    public class DepartmentInfo : TextableDTO
    {
        const char SPLITCHAR = 'ª';
        public int Id { get; set; }
        public int PId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }
        public override void LoadText(string txt)
        {
            // Fewer than five pieces throws IndexOutOfRangeException. A 'ª' inside Code, Name or
            // Notes moves every later field, and the empty sixth piece left by the trailing
            // separator is ignored.
            string[] sns = txt.Split(SPLITCHAR);
            this.Id = ParseInt32(sns[0]);
            this.PId = ParseInt32(sns[1]);
            this.Code = sns[2];
            this.Name = sns[3];
            this.Notes = sns[4];
        }
        public override void ToString(StringBuilder sb)
        {
            TextableDTO.Append(sb, this.Id);
            TextableDTO.Append(sb, SPLITCHAR, this.PId);
            TextableDTO.Append(sb, SPLITCHAR, this.Code);
            TextableDTO.Append(sb, SPLITCHAR, this.Name);
            TextableDTO.Append(sb, SPLITCHAR, this.Notes);
            sb.Append(SPLITCHAR);
        }
    }
}
