// Replacement for the iText 7 layout types that PdfWorker calls. The laid-out elements are
// drawn on a form XObject through iTextSharp.LGPLv2.Core's own drawing (ColumnText, PdfPTable).
using System.Collections.Generic;
using iText.IO.Image;
using iText.Kernel.Colors;
using iText.Kernel.Font;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Xobject;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using ColumnText = iTextSharp.text.pdf.ColumnText;
using PdfContentByte = iTextSharp.text.pdf.PdfContentByte;
using PdfPCell = iTextSharp.text.pdf.PdfPCell;
using PdfPTable = iTextSharp.text.pdf.PdfPTable;
using PdfTemplate = iTextSharp.text.pdf.PdfTemplate;

namespace iText.Layout.Properties
{
    public enum TextAlignment
    {
        LEFT,
        RIGHT
    }

    public enum VerticalAlignment
    {
        MIDDLE
    }

    public class BorderRadius
    {
        internal readonly float Radius;

        public BorderRadius(float radius)
        {
            Radius = radius;
        }
    }
}

namespace iText.Layout.Borders
{
    public abstract class Border
    {
        public static readonly Border NO_BORDER = null;

        internal readonly Color Color;
        internal readonly float Width;

        protected Border(Color color, float width)
        {
            Color = color;
            Width = width;
        }
    }

    public class SolidBorder : Border
    {
        public SolidBorder(Color color, float width) : base(color, width)
        {
        }
    }
}

namespace iText.Layout
{
    /// <summary>
    /// The properties an element sets; those it leaves unset come from its parent.
    /// </summary>
    public abstract class ElementPropertyContainer<T> where T : ElementPropertyContainer<T>
    {
        internal Border Border;
        internal bool BorderSet;
        internal BorderRadius BorderRadius;
        internal PdfFont Font;
        internal float? FontSize;
        internal float PaddingLeft, PaddingRight, PaddingTop, PaddingBottom;
        internal float? MarginTop, MarginBottom;
        internal TextAlignment? TextAlign;
        internal VerticalAlignment? VerticalAlign;

        public T SetBorder(Border border) { Border = border; BorderSet = true; return (T)this; }
        public T SetBorderRadius(BorderRadius borderRadius) { BorderRadius = borderRadius; return (T)this; }
        public T SetFont(PdfFont font) { Font = font; return (T)this; }
        public T SetFontSize(float fontSize) { FontSize = fontSize; return (T)this; }
        public T SetPaddingLeft(float padding) { PaddingLeft = padding; return (T)this; }
        public T SetPaddingRight(float padding) { PaddingRight = padding; return (T)this; }
        public T SetPaddingTop(float padding) { PaddingTop = padding; return (T)this; }
        public T SetPaddingBottom(float padding) { PaddingBottom = padding; return (T)this; }
        public T SetMarginTop(float margin) { MarginTop = margin; return (T)this; }
        public T SetMarginBottom(float margin) { MarginBottom = margin; return (T)this; }
        public T SetTextAlignment(TextAlignment alignment) { TextAlign = alignment; return (T)this; }
        public T SetVerticalAlignment(VerticalAlignment alignment) { VerticalAlign = alignment; return (T)this; }

        internal Style Inherit(Style parent)
        {
            return new Style
            {
                Font = Font ?? parent.Font,
                FontSize = FontSize ?? parent.FontSize,
                TextAlign = TextAlign ?? parent.TextAlign
            };
        }
    }

    internal class Style
    {
        public PdfFont Font;
        public float FontSize = 12;
        public TextAlignment TextAlign = TextAlignment.LEFT;
    }

    public interface IBlockElement
    {
    }

    /// <summary>
    /// Lays its blocks out from the top of the form XObject down; the drawing is done on Close.
    /// </summary>
    public class Canvas : ElementPropertyContainer<Canvas>
    {
        private readonly PdfTemplate template;
        private readonly List<IBlockElement> children = new List<IBlockElement>();

        /// <summary>
        /// pdfDocument is ignored here, while iText 7 hands it to the canvas it builds on the form
        /// XObject.
        /// </summary>
        public Canvas(PdfFormXObject formXObject, PdfDocument pdfDocument)
        {
            template = formXObject.Template;
        }

        public Canvas Add(IBlockElement element)
        {
            children.Add(element);
            return this;
        }

        /// <summary>
        /// In iText 7, Add already renders each element; here nothing reaches the template until
        /// Close, so a Canvas that is never closed draws nothing.
        /// </summary>
        public void Close()
        {
            iTextSharp.text.Rectangle box = template.BoundingBox;
            float top = box.Top;
            Style style = Inherit(new Style());
            foreach (IBlockElement child in children)
            {
                top = Renderer.Draw(template, child, style, box.Left, box.Bottom, box.Right, top);
            }
        }
    }

    internal static class Renderer
    {
        /// <summary>
        /// Draws one block between left and right from top down and gives the y where it ends.
        /// </summary>
        public static float Draw(PdfContentByte canvas, IBlockElement element, Style parent, float left, float bottom, float right, float top)
        {
            Div div = element as Div;
            if (div == null)
            {
                ColumnText column = new ColumnText(canvas);
                column.SetSimpleColumn(left, bottom, right, top);
                column.AddElement(Convert(element, parent));
                column.Go();
                return column.YLine;
            }

            // a div draws its children inside its border, then the border round what they took
            Style style = div.Inherit(parent);
            // Padding and margins set on a div are ignored, unlike in iText 7, which lays them
            // out; only the border width insets the children here.
            float width = div.BorderSet && div.Border != null ? div.Border.Width : 0;
            float y = top - width;
            foreach (IBlockElement child in div.Children)
            {
                y = Draw(canvas, child, style, left + width, bottom, right - width, y);
            }
            y -= width;
            if (width > 0)
            {
                canvas.SaveState();
                canvas.SetColorStroke(div.Border.Color.Inner);
                canvas.SetLineWidth(width);
                float radius = div.BorderRadius == null ? 0 : div.BorderRadius.Radius;
                canvas.RoundRectangle(left + width / 2, y + width / 2, right - left - width, top - y - width, radius);
                canvas.Stroke();
                canvas.RestoreState();
            }
            return y;
        }

        public static iTextSharp.text.IElement Convert(IBlockElement element, Style parent)
        {
            Paragraph paragraph = element as Paragraph;
            if (paragraph != null)
                return Convert(paragraph, parent);
            return Convert((Table)element, parent);
        }

        private static iTextSharp.text.Paragraph Convert(Paragraph paragraph, Style parent)
        {
            // A border, border radius or vertical alignment set on a paragraph is not applied in
            // this conversion, unlike in iText 7, which draws a paragraph's border.
            Style style = paragraph.Inherit(parent);
            iTextSharp.text.Font font = style.Font == null ? new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, style.FontSize) : new iTextSharp.text.Font(style.Font.Inner, style.FontSize);
            iTextSharp.text.Paragraph result = new iTextSharp.text.Paragraph(paragraph.Text, font);
            // iText 7 spaces lines at 1.2 times the font size and gives a paragraph 4 pt above and below
            result.SetLeading(0, 1.2f);
            result.Alignment = style.TextAlign == TextAlignment.RIGHT ? iTextSharp.text.Element.ALIGN_RIGHT : iTextSharp.text.Element.ALIGN_LEFT;
            result.IndentationLeft = paragraph.PaddingLeft;
            result.IndentationRight = paragraph.PaddingRight;
            result.SpacingBefore = (paragraph.MarginTop ?? 4) + paragraph.PaddingTop;
            result.SpacingAfter = (paragraph.MarginBottom ?? 4) + paragraph.PaddingBottom;
            return result;
        }

        private static PdfPTable Convert(Table table, Style parent)
        {
            // Border, padding and margins set on the table itself are not passed on, unlike in
            // iText 7; only its font, size and alignment reach the cells through the style.
            Style style = table.Inherit(parent);
            PdfPTable result = new PdfPTable(table.ColumnWidths);
            if (table.AllAvailableWidth)
            {
                result.WidthPercentage = 100;
            }
            else
            {
                result.SetTotalWidth(table.ColumnWidths);
                result.LockedWidth = true;
            }
            foreach (Cell cell in table.Cells)
            {
                result.AddCell(Convert(cell, cell.Children, cell.Inherit(style)));
            }
            return result;
        }

        private static PdfPCell Convert(Cell cell, List<IElement> children, Style style)
        {
            // Padding and a border radius set on a cell are not copied, so the PdfPCell keeps
            // iTextSharp's own padding and square corners, whereas iText 7 applies both.
            PdfPCell result = new PdfPCell();
            if (cell.BorderSet)
            {
                if (cell.Border == null)
                {
                    result.Border = iTextSharp.text.Rectangle.NO_BORDER;
                }
                else
                {
                    result.BorderWidth = cell.Border.Width;
                    result.BorderColor = cell.Border.Color.Inner;
                }
            }
            if (cell.VerticalAlign == VerticalAlignment.MIDDLE)
            {
                result.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
            }
            foreach (IElement child in children)
            {
                Image image = child as Image;
                if (image != null && image.AutoScale)
                {
                    // the cell scales its image to fit the cell's width
                    result.Image = image.Data.Inner;
                }
                else if (image != null)
                {
                    result.AddElement(image.Data.Inner);
                }
                else
                {
                    result.AddElement(Convert((IBlockElement)child, style));
                }
            }
            return result;
        }
    }
}

namespace iText.Layout.Element
{
    public interface IElement
    {
    }

    public class Div : ElementPropertyContainer<Div>, IBlockElement, IElement
    {
        internal readonly List<IBlockElement> Children = new List<IBlockElement>();

        public Div Add(IBlockElement element)
        {
            Children.Add(element);
            return this;
        }
    }

    public class Paragraph : ElementPropertyContainer<Paragraph>, IBlockElement, IElement
    {
        internal readonly string Text;

        public Paragraph(string text)
        {
            Text = text;
        }
    }

    public class Table : ElementPropertyContainer<Table>, IBlockElement, IElement
    {
        internal readonly float[] ColumnWidths;
        internal readonly List<Cell> Cells = new List<Cell>();
        internal bool AllAvailableWidth;

        public Table(float[] pointColumnWidths)
        {
            ColumnWidths = pointColumnWidths;
        }

        /// <summary>
        /// The columns keep their proportions and together take the whole width.
        /// </summary>
        public Table UseAllAvailableWidth()
        {
            AllAvailableWidth = true;
            return this;
        }

        public Table AddCell(Cell cell)
        {
            Cells.Add(cell);
            return this;
        }
    }

    public class Cell : ElementPropertyContainer<Cell>, IElement
    {
        internal readonly List<IElement> Children = new List<IElement>();

        public Cell Add(IBlockElement element)
        {
            Children.Add((IElement)element);
            return this;
        }

        public Cell Add(Image element)
        {
            Children.Add(element);
            return this;
        }
    }

    public class Image : ElementPropertyContainer<Image>, IElement
    {
        internal readonly ImageData Data;
        internal bool AutoScale;

        public Image(ImageData img)
        {
            Data = img;
        }

        public Image SetAutoScale(bool autoScale)
        {
            AutoScale = autoScale;
            return this;
        }
    }
}
