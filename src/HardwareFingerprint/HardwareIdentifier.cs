/*
 * Reads processor, memory, network adapter and operating system properties through WMI and turns
 * some of them into identifier strings. Each query method opens its own ManagementClass, walks the
 * instances, disposes each one, and keeps no state between calls, so the methods can be called in
 * any order. The processor ID lookup falls back to the UniqueId lookup when it throws, and that in
 * turn falls back to a fixed string. BuildEncodedIdentifier and ComputeMd5Fingerprint join the
 * processor ID and the OS description into one string, then Base64-encode it or MD5-hash it to
 * hex. EncryptWithRsaXmlKey encrypts a string with an RSA key given as XML.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Management;
using System.Runtime.CompilerServices;

namespace HardwareFingerprint
{
    internal class HardwareIdentifier
    {

        #region Fields

        /// <summary>
        /// Scans every Win32_Processor instance without stopping, so when several processors report
        /// a value the last one wins. It returns an empty string when no instance has a non-null
        /// Processorid. Any exception is handled by GetFallbackWmiValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetFirstValidWmiValue()
        {
            try
            {
                string cpuInfo = string.Empty;
                using (ManagementClass mc = new ManagementClass((("Win32_Processor"))))
                using (ManagementObjectCollection.ManagementObjectEnumerator moc = mc.GetInstances().GetEnumerator())
                {
                    while (moc.MoveNext())
                    {
                        ManagementObject mo = (ManagementObject)moc.Current;
                        if (mo.Properties[("Processorid")].Value != null)
                        {
                            cpuInfo = mo.Properties[("Processorid")].Value.ToString();
                        }
                        // Each instance is disposed as soon as it has been read, while the using
                        // blocks release the enumerator and the class.
                        mo.Dispose();
                    }
                }
                return cpuInfo;
            }
            catch
            {
                return GetFallbackWmiValue();
            }
        }

        /// <summary>
        /// Works like the processor ID lookup but reads Name. On an exception it returns the string
        /// resolved for id 11208 and does not fall back to another query.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetWmiValueOrDefault()
        {
            try
            {
                string cpuInfo = string.Empty;
                using (ManagementClass mc = new ManagementClass((("Win32_Processor"))))
                using (ManagementObjectCollection.ManagementObjectEnumerator moc = mc.GetInstances().GetEnumerator())
                {
                    while (moc.MoveNext())
                    {
                        ManagementObject mo = (ManagementObject)moc.Current;
                        if (mo.Properties[("Name")].Value != null)
                        {
                            cpuInfo = mo.Properties[("Name")].Value.ToString();
                        }
                        mo.Dispose();
                    }
                }
                return cpuInfo;
            }
            catch (Exception)
            {
                return (string)ResolveLiteral(11208);
            }
        }

        /// <summary>
        /// Reads UniqueId and keeps the last non-null value. On an exception it returns the literal
        /// text "UniqueId", so callers get a non-empty string even when WMI fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetFallbackWmiValue()
        {
            try
            {
                string cpuInfo = string.Empty;
                using (ManagementClass mc = new ManagementClass((("Win32_Processor"))))
                using (ManagementObjectCollection.ManagementObjectEnumerator moc = mc.GetInstances().GetEnumerator())
                {
                    while (moc.MoveNext())
                    {
                        ManagementObject mo = (ManagementObject)moc.Current;
                        if (mo.Properties[("UniqueId")].Value != null)
                        {
                            cpuInfo = mo.Properties[("UniqueId")].Value.ToString();
                        }
                        mo.Dispose();
                    }
                }
                return cpuInfo;
            }
            catch (Exception)
            {
                return ("UniqueId");
            }
        }
        /// <summary>
        /// Reads ProcessorId the same way but has no try block, so WMI exceptions reach the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetCPUInfoByCmd3()
        {
            string cpuInfo = string.Empty;
            ManagementClass mc = null;
            if (cpuInfo.Equals(string.Empty))
            {
                using (mc = new System.Management.ManagementClass(("Win32_Processor")))
                using (ManagementObjectCollection.ManagementObjectEnumerator moc = mc.GetInstances().GetEnumerator())
                {
                    while (moc.MoveNext())
                    {
                        ManagementObject mo = (ManagementObject)moc.Current;
                        if (mo.Properties["ProcessorId"].Value != null)
                        {
                            cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
                        }
                        mo.Dispose();
                    }
                }
            }
            return cpuInfo;
        }

        /// <summary>
        /// Adds up every Win32_PhysicalMemory module's Capacity, converted to gigabytes and rounded
        /// to one decimal per module before summing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetTotalMemoryGb()
        {
            try
            {
                double memorySize = 0;
                using (ManagementClass mc = new ManagementClass((("Win32_PhysicalMemory"))))
                using (ManagementObjectCollection.ManagementObjectEnumerator moc = mc.GetInstances().GetEnumerator())
                {
                    while (moc.MoveNext())
                    {
                        ManagementObject mo = (ManagementObject)moc.Current;
                        if (mo.Properties[("Capacity")].Value != null)
                        {
                            // The two long divisions truncate to whole mebibytes before the
                            // floating division. For example, 8589934592 bytes gives 8192, then
                            // 8.0, and a second 17179869184-byte module adds 16.0, for a result of
                            // "24".
                            memorySize += Math.Round(long.Parse(mo.Properties[("Capacity")].Value.ToString()) / 1024L / 1024L / 1024d, 1);
                        }
                        mo.Dispose();
                    }
                }
                return memorySize.ToString();
            }
            catch (Exception)
            {
                // Any failure, including long.Parse rejecting a Capacity value, discards the
                // partial sum and returns "64".
                return ("64");
            }
        }

        /// <summary>
        /// Returns the MacAddress of the last adapter configuration that has one, or empty if none
        /// does. There is no try block, so exceptions propagate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetWmiValueFromQuery()
        {
            string os = string.Empty;
            ManagementClass mc;
            using (mc = new ManagementClass((("Win32_NetworkAdapterConfiguration"))))
            using (ManagementObjectCollection.ManagementObjectEnumerator moc = mc.GetInstances().GetEnumerator())
            {
                while (moc.MoveNext())
                {
                    ManagementObject mo = (ManagementObject)moc.Current;
                    if (mo.Properties[("MacAddress")].Value != null)
                    {
                        os = mo[("MacAddress")].ToString();
                    }
                    mo.Dispose();
                }
            }
            return os;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetWmiValueByClassName()
        {
            string strPrivateKeyContainer = string.Empty;
            using (ManagementClass mc = new ManagementClass((("Win32_OperatingSystem"))))
            using (ManagementObjectCollection.ManagementObjectEnumerator moc = mc.GetInstances().GetEnumerator())
            {
                while (moc.MoveNext())
                {
                    ManagementObject mo = (ManagementObject)moc.Current;
                    if (mo.Properties[("MUILanguages")].Value != null)
                    {
                        strPrivateKeyContainer = mo.Properties[("MUILanguages")].Value.ToString();
                    }
                    mo.Dispose();
                    // The loop always stops after the first operating system instance, whether or
                    // not MUILanguages was set.
                    break;
                }
            }
            return strPrivateKeyContainer;
        }

        /// <summary>
        /// Returns the Description of the first OS instance whose Name is present and does not
        /// equal the string resolved for id 11474. It returns empty if none qualifies, and it has
        /// no exception handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetNonDefaultWmiValue()
        {
            string os = string.Empty;
            object strTemp = null;
            object name = null;
            ManagementClass mc = null;
            if (os.Equals(string.Empty))
            {
                using (mc = new System.Management.ManagementClass(("Win32_OperatingSystem")))
                using (ManagementObjectCollection.ManagementObjectEnumerator moc = mc.GetInstances().GetEnumerator())
                {
                    while (moc.MoveNext())
                    {
                        ManagementObject mo = (ManagementObject)moc.Current;
                        // An instance with a null Description ends the whole scan at once, so
                        // later instances are never checked.
                        if ((mo.Properties["Description"].Value) == null)
                        {
                            mo.Dispose();
                            break;
                        }
                        name = mo.Properties["Name"].Value;
                        // Instances with a missing Name, or a Name equal to the resolved literal,
                        // are skipped without being disposed here.
                        if (name == null || (string)name == (string)ResolveLiteral(11474))
                            continue;
                        strTemp = mo.Properties["Description"].Value;
                        if (strTemp == null)
                            continue;
                        os = (string)strTemp;
                        mo.Dispose();
                        break;
                    }
                }
            }
            if (os != null)
                os.ToString();
            return os;
        }
        #endregion
        #region Method

        /// <summary>
        /// The format string uses placeholders 0, 1 and 3 only. With a processor ID of "ABC" and an
        /// OS description of "X", the string is "1ABCd+n=nj7BdX", and its UTF-8 bytes are returned
        /// as Base64.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string BuildEncodedIdentifier(string value)
        {
            string str;
            str = string.Format(("{0}{1}d+n=nj7Bd{3}"), (1), GetFirstValidWmiValue(), ResolveLiteral(11598), GetNonDefaultWmiValue());
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(str));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string ComputeMd5Fingerprint()
        {
            string str = "";
            MD5 md5Hash = null;

            // This builds the same layout as BuildEncodedIdentifier, so both results come from the
            // same processor ID and OS description.
            str = String.Format(("{0}{1}d+n=nj7Bd{3}"), (1), GetFirstValidWmiValue(), ("z4ssgm"), GetNonDefaultWmiValue());
            using (md5Hash = new MD5CryptoServiceProvider())
            {
                byte[] bytValue, bytHash;
                bytValue = Encoding.UTF8.GetBytes(str);
                bytHash = md5Hash.ComputeHash(bytValue);

                // The capacity of 32 fits two hex characters for each of the 16 bytes in an MD5
                // hash.
                StringBuilder sBuilder = new StringBuilder(32);
                for (int i = 0; i < bytHash.Length; i++)
                {
                    // PadLeft keeps every byte at least two characters wide, so a byte that
                    // formats to a single digit does not shift later bytes.
                    sBuilder.Append(bytHash[i].ToString((string)ResolveLiteral(11670)).PadLeft(2, '0'));
                }

                return sBuilder.ToString();
            }
        }


        /// <summary>
        /// With PKCS#1 v1.5 padding, the UTF-8 form of src can be at most the key size in bytes
        /// minus 11. For a 2048-bit key that is 245 bytes, and longer input makes Encrypt throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string EncryptWithRsaXmlKey(string src, string pubKey)
        {
            byte[] PlainText = null;
            // Create a new instance of RSACryptoServiceProvider.
            using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider())
            {
                // Import the RSA Key information. This only needs
                // toinclude the public key information.
                RSA.FromXmlString(pubKey);

                // Encrypt the passed byte array with PKCS#1 v1.5 padding.
                PlainText = RSA.Encrypt(Encoding.UTF8.GetBytes(src), false);
            }
            // The ciphertext is as long as the key modulus, 256 bytes for a 2048-bit key, before
            // Base64 encoding.
            return Convert.ToBase64String(PlainText);

        }

        /// <summary>
        /// Returns the object stored under the given id in LayerIndexTable.ResourceStrings. Every
        /// caller here casts the result to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveLiteral(int id)
        {
            return LayerIndexTable.ResourceStrings.GUXtjXpcDA(id);
        }
        #endregion
    }
}
