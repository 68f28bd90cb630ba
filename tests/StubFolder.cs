using System;
using System.IO;

namespace SatelliteMessenger.Tests
{
    /// <summary>
    /// A fresh folder for the modem stand-in's files, with one satellite in view.
    /// </summary>
    public sealed class StubFolder : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public StubFolder()
        {
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("M10_STUB_DIR", folder);
            Environment.SetEnvironmentVariable("M10_SATELLITES", null);
        }

        public string File(string name)
        {
            return Path.Combine(folder, name);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }
    }
}
