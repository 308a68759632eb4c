/*
 * Declares what a host offers plugins: creating and destroying FileDescripter objects, reading
 * float x,y pairs from them, seeking or resetting, and a window handle.
 */
using System;

namespace ICSAPlugin
{
    public interface Host
    {
        bool getNextData(FileDescripter fd, ref float x,ref float y);
        void resetStream(FileDescripter fd);
        void seekStream(FileDescripter fd, long sec);
        long getDataSize(FileDescripter fd);
        long getReadedData(FileDescripter fd);
        FileDescripter createFileDescripter(String path);
        void destroyFileDescripter(FileDescripter fd);

        IntPtr MdiContainerHandle { get; }
    }
}
