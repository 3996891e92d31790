// ValueSet and ValueSetObject: sets of typed values keyed by Guid. A ValueSet is a handle to a
// set; several handles can share one set, and disposing a handle leaves the set to the others.
using System;
using System.Collections.Generic;
namespace melveLia.MedullaClr
{
	public class ValueSet : IDisposable
	{
		/// <summary>
		/// One value and the Guid of its type.
		/// </summary>
		internal class Entry
		{
			internal Guid Type;

			internal object Value;

			internal Entry(Guid type, object value)
			{
				this.Type = type;
				this.Value = value;
			}
		}

		internal static readonly Guid ValueType_SINT32 = new Guid("3c1e7a52-0b94-4d6f-8a23-e5f71b9c4d06");

		internal static readonly Guid ValueType_String = new Guid("b8d20f4e-6a13-47c9-9e51-2f0c7d8a6b31");

		internal static readonly Guid ValueType_Bool = new Guid("57a9e3c1-d240-4b8e-a6f7-01c4e92b5d78");

		internal static readonly Guid ValueType_Guid = new Guid("e04b6d92-3f71-4a5c-b8e0-9d2a1c7f3e45");

		internal static readonly Guid ValueType_ValueSet = new Guid("1f8c5b27-a946-4e03-9d7b-c3e6a0f84b19");

		internal static readonly Guid ValueType_Object = new Guid("9a3d1e60-5c28-4f9b-b741-6e0d3c8a2f57");

		/// <summary>
		/// The set this handle refers to (nested sets are stored as such dictionaries).
		/// </summary>
		internal Dictionary<Guid, Entry> mValues;

		internal ValueSet(Dictionary<Guid, Entry> values)
		{
			this.mValues = values;
		}

		public void Dispose()
		{
			this.mValues = null;
		}

		/// <summary>
		/// The keys of the set, in the order in which they were first set (a saved and loaded set
		/// keeps that order).
		/// </summary>
		public Guid[] Keys
		{
			get
			{
				Guid[] keys = new Guid[this.mValues.Count];
				this.mValues.Keys.CopyTo(keys, 0);
				return keys;
			}
		}

		public bool Contains(Guid key)
		{
			return this.mValues.ContainsKey(key);
		}

		/// <summary>
		/// With type Guid.Empty, a value of any type counts.
		/// </summary>
		public bool Contains(Guid key, Guid type)
		{
			Entry entry;
			return this.mValues.TryGetValue(key, out entry) && (type == Guid.Empty || entry.Type == type);
		}

		public bool ContainsBool(Guid key)
		{
			return this.Contains(key, ValueType_Bool);
		}

		public bool ContainsGuid(Guid key)
		{
			return this.Contains(key, ValueType_Guid);
		}

		/// <summary>
		/// The value as an object handle; null when there is none.
		/// </summary>
		public ComObject GetValue(Guid key)
		{
			Entry entry;
			if (!this.mValues.TryGetValue(key, out entry))
			{
				return null;
			}
			return ComObject.FromIValue(entry.Value);
		}

		public void SetValue(Guid key, ComObject value)
		{
			this.mValues[key] = new Entry(ValueType_Object, value);
		}

		/// <summary>
		/// A handle to the nested set; null when there is none.
		/// </summary>
		public ValueSet GetValueSet(Guid key)
		{
			Entry entry;
			if (!this.mValues.TryGetValue(key, out entry))
			{
				return null;
			}
			return new ValueSet((Dictionary<Guid, Entry>)entry.Value);
		}

		/// <summary>
		/// Stores the set itself, not a copy: later changes through any handle of it are seen here.
		/// </summary>
		public void SetValueSet(Guid key, ValueSet value)
		{
			this.mValues[key] = new Entry(ValueType_ValueSet, value.mValues);
		}

		public int GetSINT32(Guid key)
		{
			return (int)this.mValues[key].Value;
		}

		public void SetSINT32(Guid key, int value)
		{
			this.mValues[key] = new Entry(ValueType_SINT32, value);
		}

		public string GetString(Guid key)
		{
			return (string)this.mValues[key].Value;
		}

		public void SetString(Guid key, string value)
		{
			this.mValues[key] = new Entry(ValueType_String, value);
		}

		public bool GetBool(Guid key)
		{
			return (bool)this.mValues[key].Value;
		}

		public void SetBool(Guid key, bool value)
		{
			this.mValues[key] = new Entry(ValueType_Bool, value);
		}

		public Guid GetGuid(Guid key)
		{
			return (Guid)this.mValues[key].Value;
		}

		public void SetGuid(Guid key, Guid value)
		{
			this.mValues[key] = new Entry(ValueType_Guid, value);
		}
	}

	/// <summary>
	/// A value set that the program makes itself: new ValueSetObject() is an empty handle, and
	/// Create() makes the (empty) set it refers to.
	/// </summary>
	public class ValueSetObject : ValueSet
	{
		public ValueSetObject() : base(null)
		{
		}

		internal ValueSetObject(Dictionary<Guid, Entry> values) : base(values)
		{
		}

		public void Create()
		{
			this.mValues = new Dictionary<Guid, Entry>();
		}
	}
}
