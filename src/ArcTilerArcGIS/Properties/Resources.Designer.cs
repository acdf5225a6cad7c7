namespace ArcTilerArcGIS.Properties
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal partial class Resources
    {
        internal Resources()
        {
            InitializeEnvironment();
            InitializeInstance(this);
        }

        internal static void InitializeEnvironment()
        {
            Bootstrap2.Bootstrapper.Initialize();
        }

        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            return RuntimeTokens.TokenResolver.Resolve(token);
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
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

        internal static object GetResourceManager()
        {
            return ResourceManager;
        }

        internal static object GetResourceKey(int index)
        {
            return LayerIndexTable.ResourceStrings.GetString(index);
        }

        internal static CultureInfo GetCulture()
        {
            return (CultureInfo)resourceCulture;
        }

        internal static void SetCulture(object culture)
        {
            resourceCulture = culture;
        }

        internal static object GetObjectFromManager(object manager, object name, object culture)
        {
            return ((ResourceManager)manager).GetObject((string)name, (CultureInfo)culture);
        }

        internal static object GetStringFromManager(object manager, object name, object culture)
        {
            return ((ResourceManager)manager).GetString((string)name, (CultureInfo)culture);
        }

        internal static Bitmap GetBitmap662()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x296), resourceCulture);
        }

        internal static Bitmap GetBitmap716()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x2cc), resourceCulture);
        }

        internal static Bitmap GetBitmap736()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x2e0), resourceCulture);
        }

        internal static Bitmap GetBitmap748()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x2ec), resourceCulture);
        }

        internal static Bitmap GetBitmap780()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x30c), resourceCulture);
        }

        internal static Bitmap GetBitmap808()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x328), resourceCulture);
        }

        internal static Bitmap GetBitmap828()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x33c), resourceCulture);
        }

        internal static Bitmap GetBitmap844()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x34c), resourceCulture);
        }

        internal static Bitmap GetBitmap858()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x35a), resourceCulture);
        }

        internal static Bitmap GetBitmap888()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x378), resourceCulture);
        }

        internal static Bitmap GetBitmap934()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x3a6), resourceCulture);
        }

        internal static string GetString944()
        {
            return (string)GetStringFromManager(GetResourceManager(), GetResourceKey(0x3b0), resourceCulture);
        }

        internal static Bitmap GetBitmap964()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x3c4), resourceCulture);
        }

        internal static Bitmap GetBitmap984()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x3d8), resourceCulture);
        }

        internal static byte[] GetBytes1004()
        {
            return (byte[])GetObjectFromManager(GetResourceManager(), GetResourceKey(0x3ec), resourceCulture);
        }

        internal static Bitmap GetBitmap1012()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x3f4), resourceCulture);
        }

        internal static Bitmap GetBitmap1020()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x3fc), resourceCulture);
        }

        internal static Bitmap GetBitmap1030()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x406), resourceCulture);
        }

        internal static Bitmap GetBitmap1042()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x412), resourceCulture);
        }

        internal static Bitmap GetBitmap1052()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x41c), resourceCulture);
        }

        internal static Bitmap GetBitmap1068()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x42c), resourceCulture);
        }

        internal static Bitmap GetBitmap1084()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x43c), resourceCulture);
        }

        internal static Bitmap GetBitmap1116()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x45c), resourceCulture);
        }

        internal static Bitmap GetBitmap1132()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x46c), resourceCulture);
        }

        internal static Bitmap GetBitmap1142()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x476), resourceCulture);
        }

        internal static Bitmap GetBitmap1152()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x480), resourceCulture);
        }

        internal static Bitmap GetBitmap1166()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x48e), resourceCulture);
        }

        internal static Bitmap GetBitmap1180()
        {
            return (Bitmap)GetObjectFromManager(GetResourceManager(), GetResourceKey(0x49c), resourceCulture);
        }

        static Resources()
        {
            RunStaticInit();
        }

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
