// Medulla: the persistent settings store ("envarcs"). Each location is a value set in memory,
// loaded from and saved to one file under the user's application-data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
namespace melveLia.MedullaClr
{
	/// <summary>
	/// Where a persistent setting is kept.
	/// </summary>
	public enum Envarc_Location
	{
		/// <summary>
		/// The program's options, in the user's roaming application-data folder.
		/// </summary>
		Application,
		/// <summary>
		/// The state of the user interface (open panels and the like), roaming as well.
		/// </summary>
		State,
		/// <summary>
		/// Settings that belong to this machine, in the user's local application-data folder.
		/// </summary>
		UserLocal,
		/// <summary>
		/// Protected settings: roaming, and the file is encrypted for the current user.
		/// </summary>
		CRYPTO,
	}

	public static partial class Medulla
	{
		private static readonly Dictionary<Envarc_Location, Dictionary<Guid, ValueSet.Entry>> mEnvarcs = new Dictionary<Envarc_Location, Dictionary<Guid, ValueSet.Entry>>();

		/// <summary>
		/// The persistent settings may be read; never on a designer surface.
		/// </summary>
		public static bool EnvReadable
		{
			get
			{
				return !IsInDesigner;
			}
		}

		/// <summary>
		/// The persistent settings may be written; never on a designer surface.
		/// </summary>
		public static bool Envwriteable
		{
			get
			{
				return !IsInDesigner;
			}
		}

		/// <summary>
		/// The settings of one location. The returned set is the store itself: what is set on it
		/// is kept until SavePersistentEnvarc writes it out.
		/// </summary>
		public static ValueSet PersistentEnvarc(Envarc_Location location)
		{
			return new ValueSet(Envarc(location));
		}

		public static void PersistentEnvarcGetBool(Envarc_Location location, Guid id, out bool value, bool defaultValue)
		{
			using (ValueSet set = PersistentEnvarc(location))
			{
				value = set.ContainsBool(id) ? set.GetBool(id) : defaultValue;
			}
		}

		public static void PersistentEnvarcSetBool(Envarc_Location location, Guid id, bool value)
		{
			using (ValueSet set = PersistentEnvarc(location))
			{
				set.SetBool(id, value);
			}
		}

		/// <summary>
		/// Replaces the settings of every location with those of its file; a location without a
		/// file is left as it is.
		/// </summary>
		public static void LoadPersistentEnvarc()
		{
			foreach (Envarc_Location location in Enum.GetValues(typeof(Envarc_Location)))
			{
				string fileName = EnvarcFileName(location);
				if (File.Exists(fileName))
				{
					byte[] data = File.ReadAllBytes(fileName);
					if (location == Envarc_Location.CRYPTO)
					{
						data = ProtectedData.Unprotect(data, null, DataProtectionScope.CurrentUser);
					}
					Dictionary<Guid, ValueSet.Entry> values = Envarc(location);
					values.Clear();
					foreach (KeyValuePair<Guid, ValueSet.Entry> pair in MedullaSerialization.ReadValueSet(data))
					{
						values.Add(pair.Key, pair.Value);
					}
				}
			}
		}

		/// <summary>
		/// Writes the settings of every location to its file.
		/// </summary>
		public static void SavePersistentEnvarc()
		{
			foreach (Envarc_Location location in Enum.GetValues(typeof(Envarc_Location)))
			{
				byte[] data = MedullaSerialization.WriteValueSet(Envarc(location));
				if (location == Envarc_Location.CRYPTO)
				{
					data = ProtectedData.Protect(data, null, DataProtectionScope.CurrentUser);
				}
				File.WriteAllBytes(EnvarcFileName(location), data);
			}
		}

		private static Dictionary<Guid, ValueSet.Entry> Envarc(Envarc_Location location)
		{
			lock (mEnvarcs)
			{
				Dictionary<Guid, ValueSet.Entry> values;
				if (!mEnvarcs.TryGetValue(location, out values))
				{
					values = new Dictionary<Guid, ValueSet.Entry>();
					mEnvarcs.Add(location, values);
				}
				return values;
			}
		}

		/// <summary>
		/// E.g. "State.envarc" in the program's folder below the user's application data (the
		/// folder is created when it does not exist yet).
		/// </summary>
		private static string EnvarcFileName(Envarc_Location location)
		{
			string folder = location == Envarc_Location.UserLocal ? System.Windows.Forms.Application.LocalUserAppDataPath : System.Windows.Forms.Application.UserAppDataPath;
			return Path.Combine(folder, location.ToString() + ".envarc");
		}
	}
}
