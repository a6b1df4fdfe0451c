using System;
using System.IO;
using System.Reflection;

namespace DEngine.Common
{
    public enum SerializerMode
    {
        Read,
        Write
    }

    public class BinSerializer
    {
        private readonly BinaryReader reader;		// Chỉ dùng khi Read
        private readonly BinaryWriter writer;		// Chỉ dùng khi Write

        public BinSerializer(Stream stream, SerializerMode mode)
        {
            if (mode == SerializerMode.Read)
            {
                reader = new BinaryReader(stream);
            }
            else
            {
                writer = new BinaryWriter(stream);
            }
        }

        /// <summary>
        /// Write mode writes the value; Read mode reads it back into the ref. A struct goes
        /// field by field, its public fields in the order declared.
        /// </summary>
        public void SerializeEx<T>(ref T value)
        {
            value = (T)Serialize(typeof(T), value);
        }

        private object Serialize(Type type, object value)
        {
            bool write = writer != null;
            if (type == typeof(int))
            {
                if (write) writer.Write((int)value); else value = reader.ReadInt32();
            }
            else if (type == typeof(float))
            {
                if (write) writer.Write((float)value); else value = reader.ReadSingle();
            }
            else if (type == typeof(string))
            {
                if (write) writer.Write((string)value); else value = reader.ReadString();
            }
            else
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    field.SetValue(value, Serialize(field.FieldType, field.GetValue(value)));
                }
            }
            return value;
        }
    }
}
