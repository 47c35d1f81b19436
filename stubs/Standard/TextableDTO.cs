// Replaces the absent framework (Zenlanix.Standard): the one-line delimited text form of a record.
using System.Text;

namespace Zenlanix.Standard
{
    /// <summary>
    /// A record in one line of text: subclasses append their fields with their own separators.
    /// </summary>
    public abstract class TextableDTO : DataObjectBase
    {
        public abstract void ToString(StringBuilder sb);

        public abstract void LoadText(string txt);

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            ToString(sb);
            return sb.ToString();
        }

        /// <summary>
        /// Writes a field; null writes an empty one.
        /// </summary>
        public static void Append(StringBuilder sb, object value)
        {
            sb.Append(FormatValue(value));
        }

        public static void Append(StringBuilder sb, char split, object value)
        {
            sb.Append(split);
            Append(sb, value);
        }
    }

    /// <summary>
    /// A text record whose separator the caller may choose; the plain form uses DefaultSplitChar.
    /// </summary>
    public abstract class CustomizeTextableDTO : TextableDTO
    {
        protected abstract char DefaultSplitChar { get; }

        public abstract void ToString(StringBuilder sb, char splitchar);

        public abstract void LoadText(string txt, char splitchar);

        public override void ToString(StringBuilder sb)
        {
            ToString(sb, DefaultSplitChar);
        }

        public override void LoadText(string txt)
        {
            LoadText(txt, DefaultSplitChar);
        }
    }

    /// <summary>
    /// A key and its value.
    /// </summary>
    public class StringKeyValue : TextableDTO
    {
        private const char SPLITCHAR = 'ª';

        public string Key { get; set; }
        public string Value { get; set; }

        public override void ToString(StringBuilder sb)
        {
            Append(sb, Key);
            Append(sb, SPLITCHAR, Value);
        }

        public override void LoadText(string txt)
        {
            string[] ss = txt.Split(SPLITCHAR, 2);
            Key = ss[0];
            Value = ss.Length > 1 ? ss[1] : string.Empty;
        }
    }
}
