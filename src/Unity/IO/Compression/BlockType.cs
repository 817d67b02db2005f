/*
 * Deflate block kinds, numbered as in the format: stored, fixed Huffman, dynamic Huffman.
 */
namespace Unity.IO.Compression
{
    internal enum BlockType
    {
        Uncompressed = 0,
        Static = 1,
        Dynamic = 2
    }
}
