using System;

namespace ELTEST
{
    /// <summary>
    /// Reads and writes the settings file Config.xml beside the program.
    /// </summary>
    class CFileOperate : IDisposable
    {
        public string Read(string key, string defaultValue) { throw new NotImplementedException("issue 8"); }
        public void Write(string key, string value) { throw new NotImplementedException("issue 8"); }
        public void Dispose() { throw new NotImplementedException("issue 8"); }
    }
}
