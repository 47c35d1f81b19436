// Replaces the absent framework (Zenlanix.Standard): how calls and values travel between client and host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Zenlanix.Standard
{
    /// <summary>
    /// One value as it stands on the wire: its type's full name, and either its text or its elements.
    /// A null value has an empty type name.
    /// </summary>
    public sealed class WireValue
    {
        public string TypeName { get; private set; }
        public string Text { get; private set; }
        public WireValue[] Elements { get; private set; }

        private static bool IsList(Type t)
        {
            return t.IsArray && t != typeof(byte[]);
        }

        public static WireValue From(object value)
        {
            WireValue w = new WireValue { TypeName = value == null ? string.Empty : value.GetType().FullName };
            if (value == null)
                return w;
            Type t = value.GetType();
            if (IsList(t))
            {
                Array a = (Array)value;
                w.Elements = new WireValue[a.Length];
                for (int i = 0; i < a.Length; i++)
                    w.Elements[i] = From(a.GetValue(i));
            }
            else if (value is byte[] bytes)
                w.Text = Convert.ToBase64String(bytes);
            else if (t.IsEnum)
                w.Text = Convert.ToInt64(value).ToString();
            else if (value is DTO dto)
                w.Text = dto.ToXml().ToString(System.Xml.Linq.SaveOptions.DisableFormatting);
            else if (value is TextableDTO || value is string)
                w.Text = value.ToString();
            else if (value is XmlDTO xd)
            {
                XmlDocument doc = XmlHelper.CreateXmlDocument();
                xd.ToXml(doc.DocumentElement);
                w.Text = doc.OuterXml;
            }
            else if (t.IsPrimitive || value is decimal || value is DateTime)
                w.Text = DataObjectBase.FormatValue(value);
            else
                throw new NotSupportedException("The wire cannot carry a value of type " + t.FullName);
            return w;
        }

        /// <summary>
        /// Rebuilds the value as the given type; where the wire names another type, the registry of
        /// known types (or the runtime, for system types) must know it.
        /// </summary>
        public object ToObject(Type expected)
        {
            if (TypeName.Length == 0)
                return null;
            Type target = Nullable.GetUnderlyingType(expected) ?? expected;
            Type t = target.FullName == TypeName ? target : RemoteClientBase.FindKnownType(TypeName) ?? Type.GetType(TypeName);
            if (t == null)
                throw new InvalidOperationException("Unknown type on the wire: " + TypeName);
            object value;
            if (Elements != null)
            {
                Type et = t.GetElementType();
                Array a = Array.CreateInstance(et, Elements.Length);
                for (int i = 0; i < Elements.Length; i++)
                    a.SetValue(Elements[i].ToObject(et), i);
                value = a;
            }
            else if (t == typeof(byte[]))
                value = Convert.FromBase64String(Text);
            else if (typeof(DTO).IsAssignableFrom(t))
            {
                DTO d = (DTO)Activator.CreateInstance(t, true);
                d.FromXmlString(Text);
                value = d;
            }
            else if (typeof(TextableDTO).IsAssignableFrom(t))
            {
                TextableDTO d = (TextableDTO)Activator.CreateInstance(t, true);
                d.LoadText(Text);
                value = d;
            }
            else if (typeof(XmlDTO).IsAssignableFrom(t))
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(Text);
                XmlDTO d = (XmlDTO)Activator.CreateInstance(t, true);
                d.FromXml(doc.DocumentElement);
                value = d;
            }
            else
                value = DataObjectBase.ParseValue(Text, t);
            if (target.IsInstanceOfType(value))
                return value;
            return target.IsEnum ? Enum.ToObject(target, value) : Convert.ChangeType(value, target);
        }

        public void Write(BinaryWriter w)
        {
            w.Write(TypeName);
            if (TypeName.Length == 0)
                return;
            w.Write(Elements != null);
            if (Elements == null)
            {
                w.Write(Text);
                return;
            }
            w.Write(Elements.Length);
            foreach (WireValue e in Elements)
                e.Write(w);
        }

        public static WireValue Read(BinaryReader r)
        {
            WireValue v = new WireValue { TypeName = r.ReadString() };
            if (v.TypeName.Length == 0)
                return v;
            if (!r.ReadBoolean())
            {
                v.Text = r.ReadString();
                return v;
            }
            v.Elements = new WireValue[r.ReadInt32()];
            for (int i = 0; i < v.Elements.Length; i++)
                v.Elements[i] = Read(r);
            return v;
        }
    }

    /// <summary>
    /// A request is the service name, the operation name and the arguments in order; the reply is
    /// either a value or a fault (whether it was a business fault, and the server's message).
    /// </summary>
    public static class WireFormat
    {
        public static void WriteRequest(BinaryWriter w, string service, string operation, object[] args)
        {
            w.Write(service);
            w.Write(operation);
            args = args ?? new object[0];
            w.Write(args.Length);
            foreach (object a in args)
                WireValue.From(a).Write(w);
            w.Flush();
        }

        public static WireValue[] ReadRequest(BinaryReader r, out string service, out string operation)
        {
            service = r.ReadString();
            operation = r.ReadString();
            List<WireValue> args = new List<WireValue>();
            for (int n = r.ReadInt32(); n > 0; n--)
                args.Add(WireValue.Read(r));
            return args.ToArray();
        }

        public static void WriteReply(BinaryWriter w, object value, Exception fault)
        {
            w.Write(fault == null);
            if (fault == null)
                WireValue.From(value).Write(w);
            else
            {
                w.Write(fault is BusinessException);
                w.Write(fault.Message);
            }
            w.Flush();
        }

        /// <summary>
        /// A fault is thrown here with the server's message.
        /// </summary>
        public static object ReadReply(BinaryReader r, Type expected)
        {
            if (r.ReadBoolean())
                return WireValue.Read(r).ToObject(expected);
            bool business = r.ReadBoolean();
            string message = r.ReadString();
            if (business)
                throw new BusinessException(message);
            throw new RemoteFaultException(message);
        }
    }
}
