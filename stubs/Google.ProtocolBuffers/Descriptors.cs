// Stand-in for Google.ProtocolBuffers (protobuf-csharp-port 2.x), which no registry serves here:
// the file and message descriptors that the generated umbrella classes build from their embedded
// descriptor bytes. Google.Protobuf parses and links the bytes.
using System.Collections.Generic;
using System.Linq;
using gp = global::Google.Protobuf;
using gpr = global::Google.Protobuf.Reflection;

namespace Google.ProtocolBuffers.Descriptors {
  public sealed class FileDescriptor {
    public delegate ExtensionRegistry InternalDescriptorAssigner(FileDescriptor descriptor);

    // The bytes of this file and of everything it imports, imports first.
    private readonly gp::ByteString[] files;
    private FileDescriptor(gp::ByteString[] files, gpr::FileDescriptor built) {
      this.files = files;
      MessageTypes = built.MessageTypes.Select(m => new MessageDescriptor(m)).ToList();
    }
    public IList<MessageDescriptor> MessageTypes { get; private set; }

    public static FileDescriptor InternalBuildGeneratedFileFrom(byte[] descriptorData, FileDescriptor[] dependencies,
        InternalDescriptorAssigner descriptorAssigner) {
      gp::ByteString[] files = dependencies.SelectMany(d => d.files).Distinct()
          .Concat(new[] { gp::ByteString.CopyFrom(descriptorData) }).ToArray();
      var built = gpr::FileDescriptor.BuildFromByteStrings(files);
      var root = new FileDescriptor(files, built[built.Count - 1]);
      descriptorAssigner(root);
      return root;
    }
  }

  public sealed class MessageDescriptor {
    internal readonly gpr::MessageDescriptor Proto;
    internal MessageDescriptor(gpr::MessageDescriptor proto) {
      Proto = proto;
      NestedTypes = proto.NestedTypes.Select(m => new MessageDescriptor(m)).ToList();
    }
    public string FullName { get { return Proto.FullName; } }
    public IList<MessageDescriptor> NestedTypes { get; private set; }
  }
}
