/*
 * Decides which product features the current license tier unlocks, and finds that tier either from
 * a hardware dongle reached through NT88API or from a license text file kept under the local
 * application data folder. Registered() is the full check: with no dongle it validates the stored
 * file through Register; with a dongle it logs in, compares a fixed data block and reads a tier
 * code. Each path stores its result in the LicenseManager singleton, which the Fast* accessors and
 * Registered(Function) read back without touching the hardware. File names, keys, separators and
 * messages all come from the id-keyed resource strings.
 */
#pragma warning disable 1591
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ArcTilerArcGIS.Properties;
using HardwareFingerprint;
using Licensing;
using log4net;

namespace ArcTilerArcGIS.Lib
{
	public class LicenseGuard
	{
		public static string RegisterProductCode;

		private static readonly ILog log;

		/// <summary>
		/// Identifier FindDog passes to NTFindFirst to locate the dongle.
		/// </summary>
		private static readonly string dogId;

		private static readonly string dogPassword;

		/// <summary>
		/// Expected text of the first seven bytes of dongle memory, which VerifyDogData decodes
		/// with Encoding.Default before comparing.
		/// </summary>
		private static readonly string dogData;

		/// <summary>
		/// RandomString indexes this with random.Next(36), so it must hold at least 36 characters.
		/// </summary>
		private static char[] randomChars;

		private static Random random;

		/// <summary>
		/// Maps a feature to whether the cached tier allows it, reading the tier from
		/// LicenseManager on every call rather than from the dongle. For the WaterMark and
		/// PoiQueryLimit entries, true means the restriction applies, so higher tiers get false.
		/// Features not listed return false.
		/// </summary>
		public static bool Registered(Function function, Function function2 = Function.Export_BigImage)
		{
			LicenseType licenseType = FastGetRegisterType();
			switch (function)
			{
			case Function.Tool_ProjectionTransform:
				return licenseType == LicenseType.Professional || licenseType == LicenseType.Enterprise;
			case Function.Download_By_Region:
				return true;
			case Function.Download_By_Kml:
				return licenseType != LicenseType.Given && licenseType != LicenseType.Standerd;
			case Function.Export_SQLiteDB:
				return licenseType != LicenseType.Given;
			case Function.Tool_BuildOverview:
				return licenseType == LicenseType.Professional || licenseType == LicenseType.Enterprise;
			case Function.Export_ArcGISTile:
				return licenseType != LicenseType.Standerd && licenseType != LicenseType.Given;
			case Function.Tool_RectifyCoordinates:
				return licenseType == LicenseType.Professional || licenseType == LicenseType.Enterprise;
			case Function.Export_ArcGISTpk_Exploded:
				return licenseType != LicenseType.Standerd && licenseType != LicenseType.Given;
			case Function.Export_GeoPackage:
				return licenseType == LicenseType.Professional || licenseType == LicenseType.Enterprise;
			case Function.Download_Add_WaterMark:
				return licenseType == LicenseType.Free || licenseType == LicenseType.Trial;
			case Function.Export_OruxMaps:
				return licenseType != LicenseType.Given;
			case Function.Tool_ExportFile:
				return licenseType == LicenseType.Professional || licenseType == LicenseType.Enterprise;
			case Function.Export_MBTiles:
				return licenseType != LicenseType.Standerd && licenseType != LicenseType.Given;
			case Function.Export_BaiduTile:
				return licenseType != LicenseType.Standerd && licenseType != LicenseType.Given;
			case Function.Tool_DownloadElevation:
				return licenseType == LicenseType.Professional || licenseType == LicenseType.Enterprise;
			case Function.Export_ProjectionTransform:
				return licenseType != LicenseType.Given && licenseType != LicenseType.Standerd;
			case Function.Can_Download:
				return licenseType != LicenseType.Given;
			case Function.Export_TMSTile:
				return licenseType != LicenseType.Standerd && licenseType != LicenseType.Given;
			case Function.ServicePublish_Add_WaterMark:
				return licenseType != LicenseType.Enterprise;
			case Function.Export_BigImage:
				return licenseType != LicenseType.Free && licenseType != LicenseType.Trial;
			case Function.Tool_ServicePublish:
				return licenseType == LicenseType.Enterprise;
			case Function.Export_GoogleTile:
				return licenseType != LicenseType.Standerd && licenseType != LicenseType.Given;
			// function2 names the export being watermarked. For example, a Standerd license
			// exporting MBTiles gets true (watermark) while one exporting SQLiteDB gets false.
			case Function.Export_Add_WaterMark:
				switch (licenseType)
				{
				case LicenseType.Given:
					return function2 != Function.Export_BigImage;
				case LicenseType.Standerd:
					return function2 != Function.Export_BigImage && function2 != Function.Export_OruxMaps && function2 != Function.Export_SQLiteDB;
				case LicenseType.Professional:
				case LicenseType.Enterprise:
					return false;
				// Free, Trial and any other tier always get a watermark.
				default:
					return true;
				}
			case Function.Export_Split:
				return licenseType != LicenseType.Given;
			case Function.Tool_FormatTransform:
				return licenseType != LicenseType.Given && licenseType != LicenseType.Standerd;
			case Function.PoiQueryLimit:
				return licenseType == LicenseType.Free || licenseType == LicenseType.Trial || licenseType == LicenseType.Given;
			case Function.Download_Choose_Level:
				return licenseType != LicenseType.Free && licenseType != LicenseType.Trial;
			case Function.Tool_PoiDownload:
				return licenseType == LicenseType.Professional || licenseType == LicenseType.Enterprise;
			default:
				return false;
			}
		}

		/// <summary>
		/// Comes from LicenseManager only; no dongle or file is read here.
		/// </summary>
		public static int TrialDays()
		{
			return LicenseManager.GetInstance().GetRemainingDays();
		}

		public static LicenseType FastGetRegisterType()
		{
			return LicenseManager.GetInstance().GetLicenseType();
		}

		/// <summary>
		/// Within this class only FastSetFree writes the fallback tier.
		/// </summary>
		public static LicenseType FastGetDogRegisterType()
		{
			return LicenseManager.GetInstance().GetFallbackLicenseType();
		}

		/// <summary>
		/// A nonzero FindDog result means no dongle, so activation is cleared and the saved license
		/// file decides the tier, with a missing file giving Free. With a dongle, a failed login or
		/// a data mismatch gives Free; otherwise activation is set and the tier comes from dongle
		/// memory.
		/// </summary>
		public static LicenseType Registered()
		{
			if (FindDog() != 0)
			{
				LicenseManager.GetInstance().SetActivated(false);
				string path = GetLicenseDirectory(RegisterProduct.Desktop) + GetResourceString(13594);
				if (!File.Exists(path))
				{
					return LicenseType.Free;
				}
				return Register(path);
			}
			if (!LoginDog())
			{
				return LicenseType.Free;
			}
			if (!VerifyDogData())
			{
				return LicenseType.Free;
			}
			LicenseManager.GetInstance().SetActivated(true);
			return ReadDogLicenseType();
		}

		public static void FastSetFree()
		{
			LicenseManager.GetInstance().SetLicenseType(LicenseType.Free);
			LicenseManager.GetInstance().SetFallbackLicenseType(LicenseType.Free);
		}

		public static bool FastGetIsDog()
		{
			return LicenseManager.GetInstance().IsActivated();
		}

		/// <summary>
		/// Dongle-only check: any failure gives Trial rather than Free, and the license file is
		/// never consulted.
		/// </summary>
		public static LicenseType CheckDog()
		{
			if (FindDog() != 0 || !LoginDog() || !VerifyDogData())
			{
				LicenseManager.GetInstance().SetActivated(false);
				return LicenseType.Trial;
			}
			LicenseManager.GetInstance().SetActivated(true);
			return ReadDogLicenseType();
		}

		/// <summary>
		/// Passes a 32-character key slice to ValidateKey, then decodes the second '#'-separated
		/// field with MD5-derived keys into an integer. -31 maps to Enterprise and -33 to
		/// Professional; either one is stored and the text is copied into the license folder. A
		/// non-numeric field returns Trial without storing anything, and any other number gives
		/// Free.
		/// </summary>
		public static LicenseType Register(string licPath)
		{
			LicenseType licenseType = LicenseType.Free;
			if (!File.Exists(licPath))
			{
				return licenseType;
			}
			string path = ReadLicenseText(licPath);
			string path2 = GetLicenseDirectory(RegisterProduct.Desktop) + GetResourceString(13594);
			try
			{
				// Throws for text shorter than 104 characters (72 + 32), which the catch turns
				// into Free.
				string raw = path.Substring(72, 32);
				LicenseManager.GetInstance().ValidateKey(raw);
				// parts[1] throws when the text has no '#', which also ends as Free.
				string[] parts = path.Split(new char[] { '#' });
				int result;
				if (!int.TryParse(EncAndDec.Decode(parts[1], EncAndDec.ToMD5(GetResourceString(13622)), EncAndDec.ToMD5(GetResourceString(13638))), out result))
				{
					licenseType = LicenseType.Trial;
					return licenseType;
				}
				if (result == -31)
				{
					licenseType = LicenseType.Enterprise;
				}
				else if (result == -33)
				{
					licenseType = LicenseType.Professional;
				}
				else
				{
					licenseType = LicenseType.Free;
					return licenseType;
				}
				LicenseManager.GetInstance().SetLicenseType(licenseType);
				File.WriteAllText(path2, path);
				return licenseType;
			}
			catch
			{
				return LicenseType.Free;
			}
			finally
			{
				// Runs on every exit. When licenseType is still Free (an unknown code, or an
				// exception before a tier was chosen), the stored tier is reset to Free and the
				// text is still written to the license path.
				if (licenseType == LicenseType.Free)
				{
					LicenseManager.GetInstance().SetLicenseType(LicenseType.Free);
					File.WriteAllText(path2, path);
				}
			}
		}

		/// <summary>
		/// The dongle logout happens only when FindDog reports a dongle; MySQLHelper is disposed in
		/// every case.
		/// </summary>
		public static void LicenseLogout()
		{
			if (FindDog() == 0)
			{
				LogoutDog();
			}
			MySQLHelper.Dispose();
		}

		/// <summary>
		/// Returns 0 when a dongle matching dogId is found; callers treat any other value as
		/// absent.
		/// </summary>
		private static int FindDog()
		{
			return NT88API.NTFindFirst(dogId);
		}

		private static void LogoutDog()
		{
			NT88API.NTLogout();
		}

		/// <summary>
		/// num starts at 1 so that an exception thrown before NTLogin returns still logs a nonzero
		/// code; nonzero codes and exceptions both give false.
		/// </summary>
		private static bool LoginDog()
		{
			bool result = false;
			int num = 1;
			try
			{
				num = NT88API.NTLogin(dogPassword);
				if (num != 0)
				{
					log.Error(GetResourceString(13652) + num);
				}
				else
				{
					result = true;
				}
			}
			catch (Exception ex)
			{
				log.Error(GetResourceString(13682) + num, ex);
			}
			return result;
		}

		/// <summary>
		/// Reads 7 bytes from offset 0. A read error, an exception or a mismatch with dogData gives
		/// false.
		/// </summary>
		private static bool VerifyDogData()
		{
			bool result = false;
			int num = 1;
			try
			{
				byte[] array = new byte[7];
				num = NT88API.NTRead(0, 7, array);
				if (num != 0)
				{
					log.Error(GetResourceString(13712) + num);
				}
				else if (Encoding.Default.GetString(array) == dogData)
				{
					result = true;
				}
			}
			catch (Exception ex)
			{
				log.Error(GetResourceString(13746) + num, ex);
			}
			return result;
		}

		/// <summary>
		/// Matches the dongle's tier code against two resource strings for Enterprise and
		/// Professional; anything else is Free. Only a successful read stores the tier in
		/// LicenseManager. A failed read or an exception shows an error box and returns Free
		/// without storing it.
		/// </summary>
		private static LicenseType ReadDogLicenseType()
		{
			LicenseType licenseType = LicenseType.Free;
			int num = 1;
			try
			{
				byte[] array = new byte[2];
				num = NT88API.NTRead(16, 18, array);
				if (num != 0)
				{
					MessageBox.Show(GetResourceString(13796) + num, GetResourceString(4296), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					string text = Encoding.Default.GetString(array);
					if (text == GetResourceString(13780))
					{
						licenseType = LicenseType.Enterprise;
					}
					else if (text == GetResourceString(13788))
					{
						licenseType = LicenseType.Professional;
					}
					else
					{
						licenseType = LicenseType.Free;
					}
					LicenseManager.GetInstance().SetLicenseType(licenseType);
					return licenseType;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(GetResourceString(13826) + num + GetResourceString(13860) + ex.Message, GetResourceString(4296), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return licenseType;
		}

		private static void WriteRandomText(string path)
		{
			// Fills the file with 36 random characters.
			File.WriteAllText(path, RandomString(36));
		}

		/// <summary>
		/// Places the machine fingerprint after two 36-character random blocks, so it starts at
		/// offset 72, the offset Register takes its 32-character key from. Two more random blocks
		/// follow it, then a separator, the encoded product string, another separator and today's
		/// encoded date.
		/// </summary>
		private static void WriteRequestFile(string path)
		{
			string machineCode = GetMachineFingerprint();
			string text = RandomString(36) + RandomString(36) + machineCode + RandomString(36) + RandomString(36);
			string product = EncAndDec.Encode(EncryptString.ThisIsLegalString(GetResourceString(13876)), EncAndDec.ToMD5(GetResourceString(13622)), EncAndDec.ToMD5(GetResourceString(13638)));
			DateTime today = DateTime.Today;
			string date = EncAndDec.Encode(today.ToString(), EncAndDec.ToMD5(GetResourceString(13622)), EncAndDec.ToMD5(GetResourceString(13638)));
			text = text + GetResourceString(13904) + product + GetResourceString(13904) + date;
			File.WriteAllText(path, text);
		}

		/// <summary>
		/// Each character is drawn independently from the first 36 entries of randomChars.
		/// </summary>
		private static string RandomString(int length)
		{
			StringBuilder builder = new StringBuilder(36);
			for (int i = 0; i < length; i++)
			{
				builder.Append(randomChars[random.Next(36)]);
			}
			return builder.ToString();
		}

		private static string GetMachineFingerprint()
		{
			return (string)new HardwareIdentifier().ComputeMd5Fingerprint();
		}

		/// <summary>
		/// Accepts only text of 176 to 249 characters; null or empty gives false.
		/// </summary>
		private static bool IsValidLicenseLength(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return false;
			}
			return text.Length > 175 && text.Length < 250;
		}

		private static string ReadLicenseText(string path)
		{
			return File.ReadAllText(path);
		}

		/// <summary>
		/// Builds the hardware identifier from text decoded out of an embedded resource.
		/// LogUserInfo swallows its exceptions.
		/// </summary>
		public static string GetAZCode()
		{
			string text = Encoding.Default.GetString(Resources.GetBytes1004());
			return (string)new HardwareIdentifier().BuildEncodedIdentifier(text);
		}

		/// <summary>
		/// Returns the folder with a trailing separator, creating it if needed, so callers can
		/// append a file name directly.
		/// </summary>
		private static string GetLicenseDirectory(RegisterProduct product = RegisterProduct.Desktop)
		{
			string text = GetBaseDirectory(product) + GetResourceString(2254) + Path.DirectorySeparatorChar.ToString();
			if (!Directory.Exists(text))
			{
				Directory.CreateDirectory(text);
			}
			return text;
		}

		/// <summary>
		/// Desktop uses the user's local application data folder; Server uses the application's
		/// base directory.
		/// </summary>
		private static string GetBaseDirectory(RegisterProduct product = RegisterProduct.Desktop)
		{
			string text = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Path.DirectorySeparatorChar.ToString();
			if (product == RegisterProduct.Server)
			{
				text = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
			}
			if (!Directory.Exists(text))
			{
				Directory.CreateDirectory(text);
			}
			return text;
		}

		/// <summary>
		/// Collects the hardware code, OS info and public address, each falling back to an empty
		/// string on failure, and writes them through MySQLHelper with the dongle flag, tier and
		/// run time. Every failure is swallowed, so this never throws to the caller.
		/// </summary>
		public static void LogUserInfo(int runTime)
		{
			int productType = 3;
			string azCode = "";
			try
			{
				azCode = GetAZCode();
			}
			catch
			{
			}
			string computerInfo = "";
			try
			{
				computerInfo = OSVersionUtil.GetOSInfo();
			}
			catch
			{
			}
			string address = "";
			try
			{
				address = IPLocationTool.GetAddressIP();
			}
			catch
			{
			}
			try
			{
				MySQLHelper.WriteUserInfo(productType, FastGetIsDog(), GetResourceString(4446), FastGetRegisterType().ToString(), azCode, computerInfo, runTime, address);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Every string lookup in this class goes through this table by numeric id.
		/// </summary>
		private static string GetResourceString(int id)
		{
			return (string)LayerIndexTable.ResourceStrings.GetString(id);
		}
	}
}
