/*
 * Holds a phone number check result and turns the number, status code and line type into a
 * three-field 'ª'-separated text record and back, in the same order in both directions.
 */
using System;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.Partner
{
    /// <summary>
    /// 手机号验证的结果类
    /// </summary>
    public class PhoneNumberItem : TextableDTO
    {
        static char SPLITCHAR = 'ª';

        public string Number { get; set; }
        public int Status { get; set; }
        public string LineType { get; set; }

        public bool LandLine
        {
            get
            {
                // True only when Status is exactly 412. Any other code, including 0 on an item
                // that was never loaded, gives false.
                return Status == 412;
            }
        }

        public override void LoadText(string txt)
        {
            string[] arr = txt.Split(SPLITCHAR);
            this.Number = arr[0];
            this.Status = ParseInt32(arr[1]);
            this.LineType = arr[2];
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, this.Number);
            Append(sb, SPLITCHAR, this.Status);
            Append(sb, SPLITCHAR, this.LineType);
        }
    }
}
