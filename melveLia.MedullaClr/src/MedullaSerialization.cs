// MedullaSerialization: the framework's chunked storage. A chunk has a Guid, an optional value set
// of metas and child chunks; a tree of chunks is saved to and loaded from a file, and single value
// sets are saved to and loaded from bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
namespace melveLia.MedullaClr
{
	/// <summary>
	/// A handle to one chunk. new MedullaSerialization() is a root chunk to write into or to load;
	/// CreateEnum and OpenIfExist make it a child chunk of another handle's chunk.
	/// </summary>
	public class MedullaSerialization : IDisposable
	{
		private class Chunk
		{
			internal Guid ID;

			internal Dictionary<Guid, ValueSet.Entry> Metas;

			internal List<Chunk> Children = new List<Chunk>();
		}

		// "MDLS" and "MDVS", the first bytes of a chunk file and of a saved value set.
		private static readonly byte[] FileMagic = Encoding.ASCII.GetBytes("MDLS");

		private static readonly byte[] ValueSetMagic = Encoding.ASCII.GetBytes("MDVS");

		private const int FormatVersion = 1;

		private Chunk mChunk;

		private Chunk mParent;

		private bool mReading;

		public MedullaSerialization()
		{
			this.mChunk = new Chunk();
		}

		public void Dispose()
		{
			this.mChunk = null;
			this.mParent = null;
		}

		/// <summary>
		/// Starts a new child chunk of parent, to be written. Several children may have the same id:
		/// they are the entries of an enumeration. The chunk becomes part of the parent with
		/// CommitFinished; until then it can be given up.
		/// </summary>
		public void CreateEnum(MedullaSerialization parent, Guid id)
		{
			this.mChunk = new Chunk();
			this.mChunk.ID = id;
			this.mParent = parent.mChunk;
			this.mReading = false;
		}

		public void CommitFinished()
		{
			this.mParent.Children.Add(this.mChunk);
		}

		/// <summary>
		/// Opens the (first) child chunk of parent with this id for reading; false when there is none.
		/// </summary>
		public bool OpenIfExist(MedullaSerialization parent, Guid id)
		{
			return this.OpenEnum(parent, id, 0);
		}

		/// <summary>
		/// Opens the child chunk number index among those of parent with this id; false when there
		/// are no more.
		/// </summary>
		internal bool OpenEnum(MedullaSerialization parent, Guid id, int index)
		{
			foreach (Chunk child in parent.mChunk.Children)
			{
				if (child.ID == id)
				{
					if (index == 0)
					{
						this.mChunk = child;
						this.mParent = parent.mChunk;
						this.mReading = true;
						return true;
					}
					index--;
				}
			}
			return false;
		}

		/// <summary>
		/// The metas of the chunk. A chunk being written gets them on the first call; a chunk read
		/// without metas has none (null).
		/// </summary>
		public ValueSetObject ObtainMetas()
		{
			if (this.mChunk.Metas == null)
			{
				if (this.mReading)
				{
					return null;
				}
				this.mChunk.Metas = new Dictionary<Guid, ValueSet.Entry>();
			}
			return new ValueSetObject(this.mChunk.Metas);
		}

		/// <summary>
		/// Writes the chunk with all its committed children to a file.
		/// </summary>
		public void SaveToFile(string fileName)
		{
			using (BinaryWriter writer = new BinaryWriter(File.Create(fileName)))
			{
				writer.Write(FileMagic);
				writer.Write(FormatVersion);
				WriteChunk(writer, this.mChunk);
			}
		}

		/// <summary>
		/// Makes this handle the root chunk of a file, for reading. Throws InvalidDataException for
		/// a file that is no chunk file.
		/// </summary>
		public void LoadFromFile(string fileName)
		{
			using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
			{
				ReadHeader(reader, FileMagic);
				this.mChunk = ReadChunk(reader);
				this.mParent = null;
				this.mReading = true;
			}
		}

		public static ValueSet LoadValueSet(byte[] data)
		{
			return new ValueSet(ReadValueSet(data));
		}

		public static byte[] SaveValueSetAsBytes(ValueSetObject set)
		{
			return WriteValueSet(set.mValues);
		}

		/// <summary>
		/// The form of an object that can be saved in a value set: a value set becomes the bytes
		/// of it, anything else stays as it is.
		/// </summary>
		public static ComObject AutoSaveObject(ComObject obj)
		{
			ValueSet set = obj.Value as ValueSet;
			if (set == null)
			{
				return obj;
			}
			return new ComObject(WriteValueSet(set.mValues));
		}

		/// <summary>
		/// The reverse of AutoSaveObject: saved bytes become the value set again.
		/// </summary>
		public static ComObject AutoLoadObject(ComObject obj)
		{
			byte[] data = obj.Value as byte[];
			if (data == null)
			{
				return obj;
			}
			return new ComObject(LoadValueSet(data));
		}

		internal static byte[] WriteValueSet(Dictionary<Guid, ValueSet.Entry> values)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				using (BinaryWriter writer = new BinaryWriter(stream))
				{
					writer.Write(ValueSetMagic);
					writer.Write(FormatVersion);
					WriteValues(writer, values);
				}
				return stream.ToArray();
			}
		}

		/// <summary>
		/// Throws InvalidDataException for bytes that are no saved value set.
		/// </summary>
		internal static Dictionary<Guid, ValueSet.Entry> ReadValueSet(byte[] data)
		{
			using (BinaryReader reader = new BinaryReader(new MemoryStream(data)))
			{
				ReadHeader(reader, ValueSetMagic);
				return ReadValues(reader);
			}
		}

		private static void ReadHeader(BinaryReader reader, byte[] magic)
		{
			byte[] head = reader.ReadBytes(magic.Length);
			if (Encoding.ASCII.GetString(head) != Encoding.ASCII.GetString(magic))
			{
				throw new InvalidDataException("The data is not in the " + Encoding.ASCII.GetString(magic) + " format.");
			}
			int version = reader.ReadInt32();
			if (version != FormatVersion)
			{
				throw new InvalidDataException("Unknown format version " + version + ".");
			}
		}

		// A chunk: its id, a flag and the metas when there are any, the number of children and the
		// children.
		private static void WriteChunk(BinaryWriter writer, Chunk chunk)
		{
			writer.Write(chunk.ID.ToByteArray());
			writer.Write(chunk.Metas != null);
			if (chunk.Metas != null)
			{
				WriteValues(writer, chunk.Metas);
			}
			writer.Write(chunk.Children.Count);
			foreach (Chunk child in chunk.Children)
			{
				WriteChunk(writer, child);
			}
		}

		private static Chunk ReadChunk(BinaryReader reader)
		{
			Chunk chunk = new Chunk();
			chunk.ID = new Guid(reader.ReadBytes(16));
			if (reader.ReadBoolean())
			{
				chunk.Metas = ReadValues(reader);
			}
			int count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				chunk.Children.Add(ReadChunk(reader));
			}
			return chunk;
		}

		// A value set: the number of entries, then per entry its key, the Guid of its type and the
		// value.
		private static void WriteValues(BinaryWriter writer, Dictionary<Guid, ValueSet.Entry> values)
		{
			writer.Write(values.Count);
			foreach (KeyValuePair<Guid, ValueSet.Entry> pair in values)
			{
				writer.Write(pair.Key.ToByteArray());
				writer.Write(pair.Value.Type.ToByteArray());
				WriteValue(writer, pair.Value.Value);
			}
		}

		private static Dictionary<Guid, ValueSet.Entry> ReadValues(BinaryReader reader)
		{
			Dictionary<Guid, ValueSet.Entry> values = new Dictionary<Guid, ValueSet.Entry>();
			int count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				Guid key = new Guid(reader.ReadBytes(16));
				Guid type = new Guid(reader.ReadBytes(16));
				values[key] = new ValueSet.Entry(type, ReadValue(reader));
			}
			return values;
		}

		// A value: one byte that tells its kind, then the value.
		private static void WriteValue(BinaryWriter writer, object value)
		{
			if (value == null)
			{
				writer.Write((byte)0);
			}
			else if (value is int)
			{
				writer.Write((byte)1);
				writer.Write((int)value);
			}
			else if (value is bool)
			{
				writer.Write((byte)2);
				writer.Write((bool)value);
			}
			else if (value is string)
			{
				writer.Write((byte)3);
				writer.Write((string)value);
			}
			else if (value is Guid)
			{
				writer.Write((byte)4);
				writer.Write(((Guid)value).ToByteArray());
			}
			else if (value is byte[])
			{
				writer.Write((byte)5);
				writer.Write(((byte[])value).Length);
				writer.Write((byte[])value);
			}
			else if (value is Dictionary<Guid, ValueSet.Entry>)
			{
				writer.Write((byte)6);
				WriteValues(writer, (Dictionary<Guid, ValueSet.Entry>)value);
			}
			else if (value is ValueSet)
			{
				writer.Write((byte)6);
				WriteValues(writer, ((ValueSet)value).mValues);
			}
			else if (value is ComObject)
			{
				writer.Write((byte)7);
				WriteValue(writer, ((ComObject)value).Value);
			}
			else
			{
				throw new NotSupportedException("A " + value.GetType().FullName + " cannot be saved in a value set.");
			}
		}

		private static object ReadValue(BinaryReader reader)
		{
			byte kind = reader.ReadByte();
			switch (kind)
			{
				case 0: return null;
				case 1: return reader.ReadInt32();
				case 2: return reader.ReadBoolean();
				case 3: return reader.ReadString();
				case 4: return new Guid(reader.ReadBytes(16));
				case 5: return reader.ReadBytes(reader.ReadInt32());
				case 6: return ReadValues(reader);
				case 7:
				{
					object value = ReadValue(reader);
					Dictionary<Guid, ValueSet.Entry> values = value as Dictionary<Guid, ValueSet.Entry>;
					return new ComObject(values != null ? new ValueSet(values) : value);
				}
				default: throw new InvalidDataException("Unknown value kind " + kind + ".");
			}
		}
	}
}
