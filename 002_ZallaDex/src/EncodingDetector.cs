using System.Text;
using UtfUnknown;

namespace ZallaDex
{
    public static class EncodingDetector
    {
        /// <summary>
        /// The file's encoding as UtfUnknown detects it; when it finds none, code page 1254, the
        /// one the program writes its files in.
        /// </summary>
        public static Encoding DetectOrGuessEncoding(string path)
        {
            DetectionResult result = CharsetDetector.DetectFromFile(path);
            if (result.Detected != null && result.Detected.Encoding != null) return result.Detected.Encoding;
            return Encoding.GetEncoding(1254);
        }
    }
}
