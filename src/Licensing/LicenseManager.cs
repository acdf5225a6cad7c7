/*
 * Keeps one process-wide licence state: type, fallback type, remaining days, activation and the
 * last key entered. It is all held in static fields, so every instance and its accessors share it.
 * GetInstance creates the single instance lazily under a lock. Before that, the static constructor
 * runs two startup routines and resets the state to a trial with zero days, not activated.
 * ValidateKey compares an entered key with one derived from the machine's hardware fingerprint.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using ArcTilerArcGIS.Lib;

namespace Licensing
{
	internal partial class LicenseManager
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private LicenseManager()
		{
			// Runs the startup check again on construction, then passes the new instance to the
			// partial InitializeInstance hook.
			LicenseManager.RunStartupCheck();
			LicenseManager.InitializeInstance(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LicenseManager GetInstance()
		{
			// Double-checked locking: the unlocked test skips the lock once the instance exists.
			// The second test inside the lock stops two threads that both saw null from each
			// building one.
			bool flag = LicenseManager.instance == null;
			if (flag)
			{
				object obj = LicenseManager.syncRoot;
				bool flag2 = false;
				try
				{
					// This Monitor.Enter overload sets flag2 only once the lock is held, so
					// finally releases the lock only in that case.
					Monitor.Enter(obj, ref flag2);
					bool flag3 = LicenseManager.instance == null;
					if (flag3)
					{
						LicenseManager.instance = new LicenseManager();
					}
				}
				finally
				{
					if (flag2)
					{
						LicenseManager.ReleaseLock(obj);
					}
				}
			}
			return (LicenseManager)LicenseManager.instance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static LicenseManager()
		{
			LicenseManager.PrepareLicenseState();
			LicenseManager.RunStartupCheck();
			LicenseManager.syncRoot = new object();
			LicenseManager.remainingDays = 0;
			// The state starts as Trial, with 0 days and not activated, until the setters below
			// overwrite it.
			LicenseManager.licenseType = LicenseType.Trial;
			LicenseManager.fallbackLicenseType = LicenseType.Trial;
			LicenseManager.activated = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ValidateKey(string a)
		{
			LicenseManager.enteredKey = a;
			// enteredKey is stored before the comparison, even when the key does not match. The
			// comparison is string equality, which is ordinal and case-sensitive, and a null key
			// equals only a null.
			return LicenseManager.KeysEqual(LicenseManager.FetchStoredKey(), LicenseManager.enteredKey);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetRemainingDays(int a)
		{
			LicenseManager.remainingDays = a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetLicenseType(LicenseType a)
		{
			LicenseManager.licenseType = a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetFallbackLicenseType(LicenseType a)
		{
			LicenseManager.fallbackLicenseType = a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetActivated(bool a)
		{
			LicenseManager.activated = a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LicenseType GetLicenseType()
		{
			return LicenseManager.licenseType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LicenseType GetFallbackLicenseType()
		{
			return LicenseManager.fallbackLicenseType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsActivated()
		{
			return LicenseManager.activated;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetRemainingDays()
		{
			return LicenseManager.remainingDays;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartupCheck()
		{
			Bootstrap2.Bootstrapper.s6hOqaKzXTQ1c();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PrepareLicenseState()
		{
			Hooks.Startup.kLjw4iIsCLsZtxc4lksN0j();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseLock(object a)
		{
			Monitor.Exit(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetStoredKey()
		{
			return (string)LicenseManager.ResolveKey(new HardwareFingerprint.HardwareIdentifier());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FetchStoredKey()
		{
			return LicenseManager.GetStoredKey();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool KeysEqual(object a, object b)
		{
			return (string)a == (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveKey(object a)
		{
			return ((HardwareFingerprint.HardwareIdentifier)a).ComputeMd5Fingerprint();
		}

		static partial void InitializeInstance(LicenseManager instance);

		private static object instance;

		private static object syncRoot;

		private static int remainingDays;

		private static LicenseType licenseType;

		private static LicenseType fallbackLicenseType;

		private static bool activated;

		private static object enteredKey;
	}
}
