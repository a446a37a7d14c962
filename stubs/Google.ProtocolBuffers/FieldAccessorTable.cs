// Stand-in for Google.ProtocolBuffers (protobuf-csharp-port 2.x), which no registry serves here:
// the accessor table binds each field of a descriptor to the generated properties of that name
// (HasX/X and the builder's X for a single field, XList for a repeated one) and writes and reads
// the protobuf wire format through them with Google.Protobuf's coded streams.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using gp = global::Google.Protobuf;
using gpr = global::Google.Protobuf.Reflection;
using WireType = global::Google.Protobuf.WireFormat.WireType;

namespace Google.ProtocolBuffers.FieldAccess {
  public sealed class FieldAccessorTable<TMessage, TBuilder> {
    private readonly FieldAccessor[] fields;
    internal readonly Descriptors.MessageDescriptor Descriptor;

    public FieldAccessorTable(Descriptors.MessageDescriptor descriptor, string[] propertyNames) {
      Descriptor = descriptor;
      var declared = descriptor.Proto.Fields.InDeclarationOrder();
      fields = propertyNames.Select((name, i) => new FieldAccessor(declared[i], name, typeof(TMessage), typeof(TBuilder))).ToArray();
    }

    internal byte[] Write(TMessage message) {
      var stream = new MemoryStream();
      var output = new gp::CodedOutputStream(stream);
      foreach (FieldAccessor field in fields) {
        field.Write(message, output);
      }
      output.Flush();
      return stream.ToArray();
    }

    internal void Read(TBuilder builder, byte[] data) {
      var input = new gp::CodedInputStream(data);
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        int number = gp::WireFormat.GetTagFieldNumber(tag);
        FieldAccessor field = fields.FirstOrDefault(f => f.Field.FieldNumber == number);
        if (field == null) {
          // Field numbers that the descriptor does not declare are skipped and lost here. The
          // library's builders keep them in an UnknownFieldSet and write them out again.
          input.SkipLastField();
        } else {
          field.Read(builder, input, gp::WireFormat.GetTagWireType(tag));
        }
      }
    }
  }

  internal sealed class FieldAccessor {
    internal readonly gpr::FieldDescriptor Field;
    private readonly PropertyInfo has, get, set, list, builderList;
    private readonly Type type;

    internal FieldAccessor(gpr::FieldDescriptor field, string name, Type message, Type builder) {
      Field = field;
      if (field.IsRepeated) {
        list = message.GetProperty(name + "List");
        builderList = builder.GetProperty(name + "List");
        type = builderList.PropertyType.GetGenericArguments()[0];
      } else {
        has = message.GetProperty("Has" + name);
        get = message.GetProperty(name);
        set = builder.GetProperty(name);
        type = get.PropertyType;
      }
    }

    internal void Write(object message, gp::CodedOutputStream output) {
      if (!Field.IsRepeated) {
        if ((bool)has.GetValue(message)) {
          WriteTagged(output, get.GetValue(message));
        }
        return;
      }
      var values = (IList)list.GetValue(message);
      if (values.Count == 0) {
        return;
      }
      if (!Field.IsPacked) {
        foreach (object value in values) {
          WriteTagged(output, value);
        }
        return;
      }
      var packed = new MemoryStream();
      var packedOutput = new gp::CodedOutputStream(packed);
      foreach (object value in values) {
        WriteValue(packedOutput, value);
      }
      packedOutput.Flush();
      output.WriteTag(Field.FieldNumber, WireType.LengthDelimited);
      output.WriteBytes(gp::ByteString.CopyFrom(packed.ToArray()));
    }

    internal void Read(object builder, gp::CodedInputStream input, WireType wireType) {
      if (!Field.IsRepeated) {
        // If a singular message field appears twice, the later value replaces the earlier one
        // here. The protobuf format, which the library follows, merges the two messages instead.
        set.SetValue(builder, ReadValue(input));
        return;
      }
      var values = (IList)builderList.GetValue(builder);
      if (wireType != WireType.LengthDelimited || LengthDelimited) {
        values.Add(ReadValue(input));
        return;
      }
      var packed = new gp::CodedInputStream(input.ReadBytes().ToByteArray());
      while (!packed.IsAtEnd) {
        values.Add(ReadValue(packed));
      }
    }

    private bool LengthDelimited {
      get {
        return Field.FieldType == gpr::FieldType.String || Field.FieldType == gpr::FieldType.Bytes
            || Field.FieldType == gpr::FieldType.Message;
      }
    }

    private void WriteTagged(gp::CodedOutputStream output, object value) {
      WireType wireType = LengthDelimited ? WireType.LengthDelimited
          : Field.FieldType == gpr::FieldType.Double ? WireType.Fixed64 : WireType.Varint;
      output.WriteTag(Field.FieldNumber, wireType);
      WriteValue(output, value);
    }

    private void WriteValue(gp::CodedOutputStream output, object value) {
      switch (Field.FieldType) {
        case gpr::FieldType.Double: output.WriteDouble((double)value); break;
        case gpr::FieldType.Int32: output.WriteInt32((int)value); break;
        case gpr::FieldType.UInt32: output.WriteUInt32((uint)value); break;
        case gpr::FieldType.UInt64: output.WriteUInt64((ulong)value); break;
        case gpr::FieldType.Bool: output.WriteBool((bool)value); break;
        case gpr::FieldType.Enum: output.WriteEnum(Convert.ToInt32(value)); break;
        case gpr::FieldType.String: output.WriteString((string)value); break;
        case gpr::FieldType.Bytes: output.WriteBytes(gp::ByteString.CopyFrom(((ByteString)value).ToByteArray())); break;
        case gpr::FieldType.Message: output.WriteBytes(gp::ByteString.CopyFrom(((IMessage)value).ToByteArray())); break;
        // Any other field type (float, int64, sint32, fixed32 and the rest) throws
        // NotSupportedException here. The library reads and writes every protobuf field type.
        default: throw new NotSupportedException(Field.FieldType.ToString());
      }
    }

    private object ReadValue(gp::CodedInputStream input) {
      switch (Field.FieldType) {
        case gpr::FieldType.Double: return input.ReadDouble();
        case gpr::FieldType.Int32: return input.ReadInt32();
        case gpr::FieldType.UInt32: return input.ReadUInt32();
        case gpr::FieldType.UInt64: return input.ReadUInt64();
        case gpr::FieldType.Bool: return input.ReadBool();
        case gpr::FieldType.Enum: return Enum.ToObject(type, input.ReadEnum());
        case gpr::FieldType.String: return input.ReadString();
        case gpr::FieldType.Bytes: return ByteString.CopyFrom(input.ReadBytes().ToByteArray());
        case gpr::FieldType.Message:
          var builder = (IBuilder)Activator.CreateInstance(type.GetNestedType("Builder"));
          return builder.MergeAndBuild(input.ReadBytes().ToByteArray());
        default: throw new NotSupportedException(Field.FieldType.ToString());
      }
    }
  }
}
