// Replacement for the iText 7 kernel types that PdfWorker calls (iText 7 is served by no
// registry here). Reading and page geometry are handed on to iTextSharp.LGPLv2.Core.
using System;

namespace iText.Commons.Actions
{
    public static class EventManager
    {
        /// <summary>
        /// iTextSharp shows no licence notice, so there is nothing to switch off.
        /// </summary>
        public static void AcknowledgeAgplUsageDisableWarningMessage()
        {
        }
    }
}

namespace iText.Kernel.Geom
{
    public class Rectangle
    {
        private readonly float x, y, width, height;

        public Rectangle(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public float GetX() { return x; }
        public float GetY() { return y; }
        public float GetWidth() { return width; }
        public float GetHeight() { return height; }

        internal iTextSharp.text.Rectangle ToITextSharp()
        {
            return new iTextSharp.text.Rectangle(x, y, x + width, y + height);
        }
    }
}

namespace iText.Kernel.Pdf
{
    using iText.Kernel.Geom;

    public class PdfReader
    {
        internal readonly iTextSharp.text.pdf.PdfReader Inner;

        public PdfReader(string filename)
        {
            Inner = new iTextSharp.text.pdf.PdfReader(filename);
        }

        public void Close()
        {
            Inner.Close();
        }
    }

    public class PdfDocument : IDisposable
    {
        internal readonly iTextSharp.text.pdf.PdfReader Reader;

        public PdfDocument(PdfReader reader)
        {
            Reader = reader.Inner;
        }

        public int GetNumberOfPages()
        {
            return Reader.NumberOfPages;
        }

        public PdfPage GetPage(int pageNum)
        {
            return new PdfPage(Reader.GetPageSize(pageNum));
        }

        public void Dispose()
        {
            Reader.Close();
        }
    }

    public class PdfPage
    {
        private readonly iTextSharp.text.Rectangle mediaBox;

        internal PdfPage(iTextSharp.text.Rectangle mediaBox)
        {
            this.mediaBox = mediaBox;
        }

        public Rectangle GetPageSize()
        {
            return new Rectangle(mediaBox.Left, mediaBox.Bottom, mediaBox.Width, mediaBox.Height);
        }
    }

    public class StampingProperties
    {
        internal bool AppendMode;

        public StampingProperties UseAppendMode()
        {
            AppendMode = true;
            return this;
        }
    }

    /// <summary>
    /// A rectangle array of a PDF object: llx, lly, urx, ury.
    /// </summary>
    public class PdfArray
    {
        private readonly float[] values;

        internal PdfArray(float[] values)
        {
            this.values = values;
        }

        public Rectangle ToRectangle()
        {
            float llx = Math.Min(values[0], values[2]);
            float lly = Math.Min(values[1], values[3]);
            return new Rectangle(llx, lly, Math.Abs(values[2] - values[0]), Math.Abs(values[3] - values[1]));
        }
    }
}

namespace iText.Kernel.Pdf.Xobject
{
    public class PdfFormXObject
    {
        internal readonly iTextSharp.text.pdf.PdfTemplate Template;

        internal PdfFormXObject(iTextSharp.text.pdf.PdfTemplate template)
        {
            Template = template;
        }
    }
}

namespace iText.Kernel.Pdf.Annot
{
    using iText.Kernel.Pdf;

    public class PdfWidgetAnnotation
    {
        private readonly float[] rect;

        internal PdfWidgetAnnotation(float[] rect)
        {
            this.rect = rect;
        }

        public PdfArray GetRectangle()
        {
            return new PdfArray(rect);
        }
    }
}

namespace iText.Forms
{
    using iText.Forms.Fields;
    using iText.Kernel.Pdf;

    public class PdfAcroForm
    {
        private readonly iTextSharp.text.pdf.AcroFields fields;

        private PdfAcroForm(iTextSharp.text.pdf.AcroFields fields)
        {
            this.fields = fields;
        }

        /// <summary>
        /// Gives null when the document has no form and none is to be created.
        /// </summary>
        public static PdfAcroForm GetAcroForm(PdfDocument document, bool createIfNotExist)
        {
            if (document.Reader.AcroForm == null && !createIfNotExist)
                return null;
            // With createIfNotExist true and no form in the document, nothing is added to the
            // document, unlike iText 7, which creates the form; this object only reads the fields
            // the reader already has.
            return new PdfAcroForm(document.Reader.AcroFields);
        }

        /// <summary>
        /// Gives null when no field has that name.
        /// </summary>
        public PdfFormField GetField(string name)
        {
            float[] positions = fields.GetFieldPositions(name);
            return positions == null ? null : new PdfFormField(positions);
        }
    }
}

namespace iText.Forms.Fields
{
    using System.Collections.Generic;
    using iText.Kernel.Pdf.Annot;

    public class PdfFormField
    {
        // five numbers a widget: page, llx, lly, urx, ury
        private readonly float[] positions;

        internal PdfFormField(float[] positions)
        {
            this.positions = positions;
        }

        public IList<PdfWidgetAnnotation> GetWidgets()
        {
            List<PdfWidgetAnnotation> widgets = new List<PdfWidgetAnnotation>();
            for (int i = 0; i + 4 < positions.Length; i += 5)
            {
                // Each widget keeps only its rectangle and the page number at positions[i] is
                // dropped, whereas an iText 7 widget can tell its page.
                widgets.Add(new PdfWidgetAnnotation(new float[] { positions[i + 1], positions[i + 2], positions[i + 3], positions[i + 4] }));
            }
            return widgets;
        }
    }
}
