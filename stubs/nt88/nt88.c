/* Stand-in for the NT88 dongle library (NT88.dll): a native libNT88.so that
 * exports the functions NT88API.cs declares and always answers that no
 * dongle is present.
 *
 * Return value: NT88_NO_DONGLE (1) from every call. LicenseGuard treats only
 * 0 as success (FindDog() != 0 means "no dongle"; LoginDog, VerifyDogData and
 * ReadDogLicenseType fail on num != 0), and 1 is the value those callers
 * already hold as "failed" before the call (int num = 1). Output buffers are
 * left untouched. On x86-64 Linux __stdcall does not exist; the C default
 * convention is what Mono uses there for CallingConvention.StdCall.
 */

#define NT88_NO_DONGLE 1

#if defined(__GNUC__)
#define NT88_EXPORT __attribute__((visibility("default")))
#else
#define NT88_EXPORT
#endif

NT88_EXPORT int NTFindFirst(const char *lpKeyValue)
{
    (void)lpKeyValue;
    return NT88_NO_DONGLE;
}

NT88_EXPORT int NTGetHardwareID(char *lpBuffer)
{
    (void)lpBuffer;
    return NT88_NO_DONGLE;
}

NT88_EXPORT int NTLogin(const char *lpPassword)
{
    (void)lpPassword;
    return NT88_NO_DONGLE;
}

NT88_EXPORT int NTRead(int AddrBlock, int AddrInblock, unsigned char *lpBuff)
{
    (void)AddrBlock; (void)AddrInblock; (void)lpBuff;
    return NT88_NO_DONGLE;
}

NT88_EXPORT int NTWrite(int AddrBlock, int AddrInblock, unsigned char *lpBuff)
{
    (void)AddrBlock; (void)AddrInblock; (void)lpBuff;
    return NT88_NO_DONGLE;
}

NT88_EXPORT int NT3DESCBCDecrypt(unsigned char *key, unsigned char *szIn, int lens)
{
    (void)key; (void)szIn; (void)lens;
    return NT88_NO_DONGLE;
}

NT88_EXPORT int NT3DESCBCEncrypt(unsigned char *key, unsigned char *szIn, int lens)
{
    (void)key; (void)szIn; (void)lens;
    return NT88_NO_DONGLE;
}

NT88_EXPORT int NTCheckLicense(int lpBuffer)
{
    (void)lpBuffer;
    return NT88_NO_DONGLE;
}

NT88_EXPORT int NTLogout(void)
{
    return NT88_NO_DONGLE;
}
