// Stand-in for the protector's runtime that the shipped build was run through (outside code, not
// a defect). An unprotected build has nothing for the startup hooks to do; the hidden string table
// is not decoded: every id gives the placeholder "#" + id.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Bootstrap2
{
    internal static class Bootstrapper
    {
        internal static void Initialize() { }

        internal static void s6hOqaKzXTQ1c() { }
    }
}

namespace Hooks
{
    internal static class Startup
    {
        internal static void Run() { }

        internal static void kLjw4iIsCLsZtxc4lksN0j() { }
    }
}

namespace RuntimeTokens
{
    internal static class TokenResolver
    {
        /// <summary>The type handle for a metadata token of the calling assembly.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle Resolve(int token)
        {
            return Assembly.GetCallingAssembly().ManifestModule.ResolveType(token).TypeHandle;
        }
    }
}

namespace LayerIndexTable
{
    internal static class ResourceStrings
    {
        internal static string GetString(int id)
        {
            return "#" + id;
        }

        internal static object GUXtjXpcDA(int id)
        {
            return GetString(id);
        }
    }
}
