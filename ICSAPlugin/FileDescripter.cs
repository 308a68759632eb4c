/*
 * Opens an existing file read-only and pairs its stream with a long ptr that starts at zero.
 */
using System;
using System.IO;

namespace ICSAPlugin
{
    public class FileDescripter : IDisposable
    {
        public long ptr;
        public FileStream stream;

        public FileDescripter(String path)
        {
            // FileMode.Open throws if the path does not exist.
            stream = new FileStream(path, FileMode.Open, FileAccess.Read);
            ptr = 0L;
        }

        public void Dispose()
        {
            stream.Close();
            stream.Dispose();
        }
    }
}
