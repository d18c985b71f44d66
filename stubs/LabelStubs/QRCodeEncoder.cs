// Stand-in for the ThoughtWorks.QRCode library that the label editor draws QR codes with: only
// the encoder the project calls, handing the work to the served QRCoder package.
using System.Drawing;
using System.IO;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        /// <summary>
        /// The QR code of the content, one pixel per module, black on white.
        /// </summary>
        public Bitmap Encode(string content)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, QRCodeGenerator.ECCLevel.M))
            {
                byte[] bmp = new BitmapByteQRCode(data).GetGraphic(1);
                return new Bitmap(new MemoryStream(bmp));
            }
        }
    }
}
