using System.IO;

namespace Helpers
{
    public static class CryptoHelpers
    {
        /// <summary>Copies the stream into memory, from its start when rewind is set.</summary>
        public static MemoryStream CopyStreamToMemory(Stream input, bool rewind)
        {
            if (rewind)
                input.Position = 0;
            var memoryStream = new MemoryStream();
            input.CopyTo(memoryStream);
            memoryStream.Position = 0;
            return memoryStream;
        }
    }
}
