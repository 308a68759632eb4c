/*
 * Declares a named plugin that receives a Host and FileDescripter through Initialize.
 */
namespace ICSAPlugin
{
    public interface Plugin
    {
        string Name { get; }

        void Run();

        void Initialize(Host host, FileDescripter fd);

        void Dispose();
    }
}
