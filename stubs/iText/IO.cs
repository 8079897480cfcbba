// Replacement for the iText 7 font, image and colour types that PdfWorker calls. Fonts and
// images are built by iTextSharp.LGPLv2.Core.
namespace iText.IO.Font
{
    public class FontProgram
    {
        internal readonly byte[] Data;

        internal FontProgram(byte[] data)
        {
            Data = data;
        }
    }

    public static class FontProgramFactory
    {
        public static FontProgram CreateFont(byte[] fontProgram)
        {
            // The bytes are only stored here, not parsed, so a bad font fails later in
            // PdfFontFactory.CreateFont, unlike iText 7, which reads the font at this call and
            // throws.
            return new FontProgram(fontProgram);
        }
    }

    public static class PdfEncodings
    {
        public const string IDENTITY_H = "Identity-H";
    }
}

namespace iText.Kernel.Font
{
    using iText.IO.Font;
    using iTextSharp.text.pdf;

    public class PdfFont
    {
        internal readonly BaseFont Inner;

        internal PdfFont(BaseFont inner)
        {
            Inner = inner;
        }
    }

    public static class PdfFontFactory
    {
        public enum EmbeddingStrategy
        {
            FORCE_EMBEDDED
        }

        /// <summary>
        /// The program is read as a TrueType font; its subset is embedded in the document.
        /// </summary>
        public static PdfFont CreateFont(FontProgram fontProgram, string encoding, EmbeddingStrategy embeddingStrategy)
        {
            return new PdfFont(BaseFont.CreateFont("font.ttf", encoding, embeddingStrategy == EmbeddingStrategy.FORCE_EMBEDDED, false, fontProgram.Data, null));
        }
    }
}

namespace iText.IO.Image
{
    public class ImageData
    {
        internal readonly iTextSharp.text.Image Inner;

        internal ImageData(iTextSharp.text.Image inner)
        {
            Inner = inner;
        }
    }

    public static class ImageDataFactory
    {
        public static ImageData Create(byte[] bytes)
        {
            return new ImageData(iTextSharp.text.Image.GetInstance(bytes));
        }
    }
}

namespace iText.Kernel.Colors
{
    using iTextSharp.text;

    public class Color
    {
        internal readonly BaseColor Inner;

        internal Color(BaseColor inner)
        {
            Inner = inner;
        }
    }

    public static class ColorConstants
    {
        public static readonly Color GRAY = new Color(BaseColor.Gray);
    }
}
