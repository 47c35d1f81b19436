/*
 * Stores a machine's ID, name, VIN and make, model and type names as one text line with the fields
 * separated by 'ª'. ToString writes the fields and LoadText reads them, both in the same order.
 */
using System;
using System.Text;
using Zenlanix.Standard;


namespace Zenlanix.Fleet.Services.Partner
{
    public class MachineInfo : TextableDTO
    {

        private const char SPLIT_CHAR = 'ª';

        public long Id { get; set; }
        public string Name { get; set; }
        public string VIN { get; set; }
        public string MakeName { get; set; }
        public string ModelName { get; set; }
        public string TypeName { get; set; }


        public override void LoadText(string txt)
        {
            // Expects at least six parts; fewer makes the indexing throw IndexOutOfRangeException.
            // A field containing 'ª' shifts every later field.
            string[] parts = txt.Split(SPLIT_CHAR);
            this.Id = ParseInt64(parts[0]);
            this.Name = parts[1];
            this.VIN = parts[2];
            this.MakeName = parts[3];
            this.ModelName = parts[4];
            this.TypeName = parts[5];
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, Id);
            Append(sb, SPLIT_CHAR, Name);
            Append(sb, SPLIT_CHAR, VIN);
            Append(sb, SPLIT_CHAR, MakeName);
            Append(sb, SPLIT_CHAR, ModelName);
            Append(sb, SPLIT_CHAR, TypeName);
        }

    }
}
