/*
 * Result of a preventive-maintenance alert request, flattened to one text line of six
 * 'ª'-separated fields and rebuilt from it. ToString and LoadText use the same field order and
 * must stay in step.
 */
using Zenlanix.Standard;
using System.Text;

namespace Zenlanix.Fleet.Services.AssetHealth
{
    public class PMAlertResult : TextableDTO
    {
        /// <summary>
        /// Separator between fields, the same character PMScheduleItem uses for its own fields.
        /// </summary>
        private const char SP = 'ª';

        /// <summary>
        /// 1 - 生成提示;
        /// 2 - 生成累计触发的保养提示;
        /// 3 - 上次的提示没有保养继续去生成提示;
        /// 4 - 上次的提示保养过程继续生成提示;
        /// 5 - 不需要生成提示。
        /// </summary>
        public int Status { get; set; } = -1;
        /// <summary>
        /// Status为1,2时使用。
        /// </summary>
        public long AlertID { get; set; } = -1;
        public string ScheduleId { get; set; }
        public string ScheduleName { get; set; }
        public string UOM { get; set; }
        public int NextTargetValue { get; set; }

        public override void LoadText(string txt)
        {
            // No field text may contain 'ª', or the later fields shift, and fewer than six parts
            // throws IndexOutOfRangeException.
            var v = txt.Split(SP);
            Status = ParseInt32(v[0]);
            AlertID = ParseInt64(v[1]);
            ScheduleId = v[2];
            ScheduleName = v[3];
            UOM = v[4];
            NextTargetValue = ParseInt32(v[5]);
        }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, Status);
            Append(sb, SP, AlertID);
            Append(sb, SP, ScheduleId);
            Append(sb, SP, ScheduleName);
            Append(sb, SP, UOM);
            Append(sb, SP, NextTargetValue);
        }
    }
}
