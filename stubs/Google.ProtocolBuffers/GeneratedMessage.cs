// Stand-in for Google.ProtocolBuffers (protobuf-csharp-port 2.x), which no registry serves here:
// the message and builder bases, ByteString, ExtensionRegistry and the list type that ptt's
// generated classes and their callers use. The wire format is Google.Protobuf's (FieldAccessorTable).
using System.Collections.Generic;

namespace Google.ProtocolBuffers {
  internal interface IMessage {
    byte[] ToByteArray();
  }

  internal interface IBuilder {
    object MergeAndBuild(byte[] data);
  }

  public abstract class GeneratedMessage<TMessage, TBuilder> : IMessage
      where TMessage : GeneratedMessage<TMessage, TBuilder>, new()
      where TBuilder : GeneratedBuilder<TMessage, TBuilder> {
    private static readonly TMessage defaultInstance = new TMessage();
    public static TMessage DefaultInstance { get { return defaultInstance; } }
    protected internal abstract FieldAccess.FieldAccessorTable<TMessage, TBuilder> InternalFieldAccessors { get; }
    public Descriptors.MessageDescriptor DescriptorForType { get { return InternalFieldAccessors.Descriptor; } }
    public byte[] ToByteArray() { return InternalFieldAccessors.Write((TMessage)this); }
  }

  public abstract class GeneratedBuilder<TMessage, TBuilder> : IBuilder
      where TMessage : GeneratedMessage<TMessage, TBuilder>, new()
      where TBuilder : GeneratedBuilder<TMessage, TBuilder> {
    protected TMessage result = new TMessage();
    public TBuilder MergeFrom(byte[] data) {
      result.InternalFieldAccessors.Read((TBuilder)this, data);
      return (TBuilder)this;
    }
    /// <summary>
    /// Build does no required-field check here. The library's Build throws
    /// UninitializedMessageException when a required field is unset.
    /// </summary>
    public TMessage Build() { return result; }
    object IBuilder.MergeAndBuild(byte[] data) { return MergeFrom(data).Build(); }
  }

  public sealed class ByteString {
    private readonly byte[] bytes;
    private ByteString(byte[] bytes) { this.bytes = bytes; }
    public static readonly ByteString Empty = new ByteString(new byte[0]);
    public static ByteString CopyFrom(byte[] bytes) { return new ByteString((byte[])bytes.Clone()); }
    public byte[] ToByteArray() { return (byte[])bytes.Clone(); }
  }

  public sealed class ExtensionRegistry {
  }
}

namespace Google.ProtocolBuffers.Collections {
  public interface IPopsicleList<T> : IList<T> {
  }

  /// <summary>
  /// This is a plain List. The library's PopsicleList can be frozen with MakeReadOnly and then
  /// throws on changes. This one never freezes.
  /// </summary>
  public sealed class PopsicleList<T> : List<T>, IPopsicleList<T> {
  }
}
