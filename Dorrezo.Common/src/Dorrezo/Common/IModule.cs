namespace Dorrezo.Common
{
    /// <summary>
    /// A client module named in the "dorrezo.modules" configuration section; the application
    /// creates it and calls InitializeModule at start.
    /// </summary>
    public interface IModule
    {
        void InitializeModule();
    }
}
