// Stand-in for System.Management (WMI), which throws NotImplementedException under Mono: only
// the members HardwareIdentifier calls. The four WMI classes it reads are answered from this
// Linux machine (/proc, /sys, /etc). Class and property names are case-insensitive, as in WMI.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class PropertyData
    {
        internal PropertyData(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; }
    }

    public class PropertyDataCollection
    {
        private readonly IDictionary<string, object> values;

        internal PropertyDataCollection(IDictionary<string, object> values)
        {
            this.values = values;
        }

        /// <summary>A property the class does not have throws, as WMI does ("Not found").</summary>
        public PropertyData this[string propertyName]
        {
            get
            {
                if (!values.TryGetValue(propertyName, out object value))
                    throw new ArgumentException("Not found: " + propertyName, nameof(propertyName));
                return new PropertyData(propertyName, value);
            }
        }
    }

    public class ManagementBaseObject : IDisposable
    {
        internal ManagementBaseObject(IDictionary<string, object> values)
        {
            Properties = new PropertyDataCollection(values);
        }

        public PropertyDataCollection Properties { get; }

        public object this[string propertyName] => Properties[propertyName].Value;

        /// <summary>
        /// This is empty here, while the real object releases its underlying WMI COM object.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(IDictionary<string, object> values) : base(values)
        {
        }
    }

    public class ManagementClass : ManagementObject
    {
        private readonly string className;

        /// <summary>
        /// The class object itself gets an empty property set, so reading any property from it
        /// throws. An unknown class name only fails at GetInstances, as NotSupportedException
        /// rather than WMI's ManagementException with ErrorCode InvalidClass.
        /// </summary>
        public ManagementClass(string path) : base(LinuxFacts.Props())
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(LinuxFacts.Instances(className).Select(v => new ManagementObject(v)).ToList());
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public ManagementObjectEnumerator GetEnumerator() => new ManagementObjectEnumerator(objects);

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private readonly List<ManagementObject> objects;
            private int index = -1;

            internal ManagementObjectEnumerator(List<ManagementObject> objects)
            {
                this.objects = objects;
            }

            public ManagementBaseObject Current => objects[index];

            object IEnumerator.Current => Current;

            public bool MoveNext() => ++index < objects.Count;

            public void Reset() => index = -1;

            public void Dispose()
            {
            }
        }
    }

    /// <summary>The WMI classes and properties HardwareIdentifier reads, from Linux.</summary>
    internal static class LinuxFacts
    {
        // CPUID leaf 1 EDX bits in the order Linux prints them first in /proc/cpuinfo "flags"
        // (null: reserved bit).
        private static readonly string[] EdxFlags =
        {
            "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", null, "sep", "mtrr", "pge", "mca", "cmov",
            "pat", "pse36", "pn", "clflush", null, "dts", "acpi", "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe",
        };

        internal static IEnumerable<IDictionary<string, object>> Instances(string className)
        {
            switch (className.ToLowerInvariant())
            {
                case "win32_processor": return Processors();
                case "win32_physicalmemory": return PhysicalMemory();
                case "win32_networkadapterconfiguration": return NetworkAdapterConfigurations();
                case "win32_operatingsystem": return OperatingSystems();
                default: throw new NotSupportedException("Invalid class: " + className);
            }
        }

        internal static IDictionary<string, object> Props(params object[] namesAndValues)
        {
            var props = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < namesAndValues.Length; i += 2)
                props[(string)namesAndValues[i]] = namesAndValues[i + 1];
            return props;
        }

        /// <summary>One instance a socket ("physical id" in /proc/cpuinfo).</summary>
        private static IEnumerable<IDictionary<string, object>> Processors()
        {
            return (Read("/proc/cpuinfo") ?? "").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries)
                .Select(block => KeyValues(block, ':'))
                .Where(cpu => cpu.ContainsKey("processor"))
                .GroupBy(cpu => Get(cpu, "physical id") ?? "0")
                .Select(socket => socket.First())
                .Select(cpu => Props("Name", Get(cpu, "model name"), "ProcessorId", ProcessorId(cpu), "UniqueId", null))
                .ToList();
        }

        /// <summary>
        /// What Windows shows as ProcessorId: CPUID leaf 1 EDX then EAX, 16 hex digits. EAX (the
        /// signature) is rebuilt from family, model and stepping, EDX from the flags.
        /// </summary>
        private static string ProcessorId(IDictionary<string, string> cpu)
        {
            if (!int.TryParse(Get(cpu, "cpu family"), out int family) || !int.TryParse(Get(cpu, "model"), out int model)
                || !int.TryParse(Get(cpu, "stepping"), out int stepping))
                return null;
            // The ID is rebuilt rather than read from CPUID, so processor-type bits 12–13 stay
            // zero and an EDX bit is set only if the kernel lists its flag. For example, family 6,
            // model 158 and stepping 10 give EAX 000906EA: A, then E<<4, 6<<8 and 9<<16.
            uint eax = (uint)(stepping & 0xF) | (uint)(model & 0xF) << 4 | (uint)Math.Min(family, 0xF) << 8
                | (uint)((model >> 4) & 0xF) << 16 | (uint)(Math.Max(family - 0xF, 0) & 0xFF) << 20;
            var flags = new HashSet<string>((Get(cpu, "flags") ?? "").Split(' '));
            uint edx = 0;
            for (int bit = 0; bit < 32; bit++)
                if (EdxFlags[bit] != null && flags.Contains(EdxFlags[bit]))
                    edx |= 1u << bit;
            return edx.ToString("X8") + eax.ToString("X8");
        }

        /// <summary>One module holding MemTotal of /proc/meminfo, in bytes (UInt64, as WMI).</summary>
        private static IEnumerable<IDictionary<string, object>> PhysicalMemory()
        {
            string memTotal = Get(KeyValues(Read("/proc/meminfo") ?? "", ':'), "MemTotal");
            // WMI gives one instance per memory module with its installed size, but here a single
            // instance carries MemTotal, which leaves out memory the firmware and kernel reserve.
            // "MemTotal: 16318412 kB" gives a Capacity of 16710053888.
            object capacity = ulong.TryParse(memTotal?.Split(' ')[0], out ulong kb) ? (object)(kb * 1024UL) : null;
            return new[] { Props("Capacity", capacity) };
        }

        /// <summary>
        /// One instance an interface of /sys/class/net, in ifindex order; MacAddress as Windows
        /// writes it ("02:FC:00:00:00:01"), null when the interface has none (loopback).
        /// </summary>
        private static IEnumerable<IDictionary<string, object>> NetworkAdapterConfigurations()
        {
            var interfaces = Directory.Exists("/sys/class/net") ? Directory.GetDirectories("/sys/class/net") : new string[0];
            return interfaces
                .OrderBy(dir => int.TryParse(Read(Path.Combine(dir, "ifindex")), out int index) ? index : int.MaxValue)
                .Select(dir => Read(Path.Combine(dir, "address")))
                .Select(mac => string.IsNullOrEmpty(mac) || mac.Trim('0', ':').Length == 0 ? null : mac.ToUpperInvariant())
                .Select(mac => Props("MacAddress", mac))
                .ToList();
        }

        /// <summary>
        /// One instance: Name and Description are the system's own name for itself (PRETTY_NAME
        /// of os-release, else the kernel's type and release); MUILanguages (string[]) from the
        /// locale, "en-US" for C/POSIX.
        /// </summary>
        private static IEnumerable<IDictionary<string, object>> OperatingSystems()
        {
            var osRelease = KeyValues(Read("/etc/os-release") ?? Read("/usr/lib/os-release") ?? "", '=');
            string name = Get(osRelease, "PRETTY_NAME") ?? Get(osRelease, "NAME")
                ?? (Read("/proc/sys/kernel/ostype") + " " + Read("/proc/sys/kernel/osrelease")).Trim();
            return new[] { Props("Name", name, "Description", name, "MUILanguages", new[] { Language() }) };
        }

        private static string Language()
        {
            string locale = new[] { "LC_ALL", "LC_MESSAGES", "LANG" }.Select(Environment.GetEnvironmentVariable)
                .FirstOrDefault(value => !string.IsNullOrEmpty(value))
                ?? Get(KeyValues(Read("/etc/default/locale") ?? "", '='), "LANG") ?? "";
            locale = locale.Split('.', '@')[0];
            return locale.Length == 0 || locale == "C" || locale == "POSIX" ? "en-US" : locale.Replace('_', '-');
        }

        private static string Read(string path)
        {
            try
            {
                return File.ReadAllText(path).Trim();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>"key: value" lines (cpuinfo, meminfo) or KEY="value" lines (os-release).</summary>
        private static IDictionary<string, string> KeyValues(string text, char separator)
        {
            var values = new Dictionary<string, string>();
            foreach (string line in text.Split('\n'))
            {
                int at = line.IndexOf(separator);
                if (at > 0 && !line.StartsWith("#"))
                    values[line.Substring(0, at).Trim()] = line.Substring(at + 1).Trim().Trim('"');
            }
            return values;
        }

        private static string Get(IDictionary<string, string> values, string key)
        {
            return values.TryGetValue(key, out string value) && value.Length > 0 ? value : null;
        }
    }
}
