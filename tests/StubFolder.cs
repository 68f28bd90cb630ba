using System;
using System.IO;

namespace SatelliteMessenger.Tests
{
    /// <summary>
    /// A fresh folder for the modem stand-in's files, with one satellite in view.
    /// </summary>
    public sealed class StubFolder : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());

        public StubFolder()
        {
            Directory.CreateDirectory(Path);
            Environment.SetEnvironmentVariable("M10_STUB_DIR", Path);
            Environment.SetEnvironmentVariable("M10_SATELLITES", null);
        }

        public string File(string name)
        {
            return System.IO.Path.Combine(Path, name);
        }

        public void Dispose()
        {
            Directory.Delete(Path, true);
        }
    }
}
