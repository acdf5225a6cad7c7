namespace ArcTilerArcGIS.Properties
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal partial class Resources
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Resources()
        {
            InitializeEnvironment();
            InitializeInstance(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeEnvironment()
        {
            Bootstrap2.Bootstrapper.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            return RuntimeTokens.TokenResolver.Resolve(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("ArcTilerArcGIS.Properties.Resources", GetTypeFromHandle(GetTypeHandle(0x2000006))
                                                                                                        .Assembly);
                }
                return (ResourceManager)resourceManager;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceManager()
        {
            return ResourceManager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceKey(int index)
        {
            return LayerIndexTable.ResourceStrings.GetString(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static CultureInfo GetCulture()
        {
            return (CultureInfo)resourceCulture;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCulture(object culture)
        {
            resourceCulture = culture;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetObjectFromManager(object manager, object name, object culture)
        {
            return ((ResourceManager)manager).GetObject((string)name, (CultureInfo)culture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStringFromManager(object manager, object name, object culture)
        {
            return ((ResourceManager)manager).GetString((string)name, (CultureInfo)culture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap662()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x296), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap716()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x2cc), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap736()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x2e0), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap748()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x2ec), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap780()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x30c), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap808()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x328), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap828()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x33c), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap844()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x34c), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap858()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x35a), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap888()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x378), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap934()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x3a6), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetString944()
        {
            object obj2 = GetStringFromManager(GetResourceManager(), GetResourceKey(0x3b0), resourceCulture);
            return (string)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap964()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x3c4), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap984()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x3d8), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] GetBytes1004()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x3ec), resourceCulture);
            return (byte[])obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap1012()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x3f4), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap1020()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x3fc), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap1030()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x406), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap1042()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x412), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap1052()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x41c), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap1068()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x42c), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap1084()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x43c), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap1116()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x45c), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap1132()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x46c), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap1142()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x476), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap1152()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x480), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap1166()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x48e), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBitmap1180()
        {
            object obj2 = GetObjectFromManager(GetResourceManager(), GetResourceKey(0x49c), resourceCulture);
            return (Bitmap)obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Resources()
        {
            RunStaticInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStaticInit()
        {
            Hooks.Startup.Run();
        }

        partial void InitializeInstance(Resources instance);

        internal static Bitmap qq
        {
            get { return (Bitmap)GetObjectFromManager(GetResourceManager(), "qq", resourceCulture); }
        }

        internal static Bitmap taobao
        {
            get { return (Bitmap)GetObjectFromManager(GetResourceManager(), "taobao", resourceCulture); }
        }

        internal static Bitmap login_plugin_20150525
        {
            get { return (Bitmap)GetObjectFromManager(GetResourceManager(), "login_plugin_20150525", resourceCulture); }
        }

        private static object resourceManager;
        private static object resourceCulture;
    }
}
