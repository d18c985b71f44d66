using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(CollectionBehavior.CollectionPerAssembly)]

namespace Tests
{
    /// <summary>
    /// Keeps a file beside the program as it was: a test may rewrite it, and Dispose puts the
    /// shipped content back.
    /// </summary>
    public sealed class KeptFile : IDisposable
    {
        private readonly string path;
        private readonly byte[] saved;

        public KeptFile(string relative)
        {
            path = Path.Combine(Application.StartupPath, relative);
            saved = File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        public string FullPath { get { return path; } }

        public void Dispose()
        {
            if (saved == null) File.Delete(path); else File.WriteAllBytes(path, saved);
        }
    }
}
