/*
 * Declares a pool that hands out buffers by requested size and takes them back through Release.
 */
namespace ManagedLzma.LZMA
{
    interface IBufferPool
    {
        P<byte> Allocate(int size);
        void Release(P<byte> buffer);
    }
}
