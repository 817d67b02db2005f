/*
 * Chooses whether a compression stream decompresses (0) or compresses (1).
 */
namespace Unity.IO.Compression
{
    public enum CompressionMode
    {
        Decompress = 0,
        Compress = 1
    }
}
