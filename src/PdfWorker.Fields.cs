using iText.Forms;
using iText.Kernel.Pdf;
using Rectangle = iText.Kernel.Geom.Rectangle;

namespace SeldaFen
{
    partial class PdfWorker
    {
        /// <summary>
        /// Функция получения координат подписи по её имени
        /// </summary>
        private static Rectangle GetSignatureRectangle(PdfDocument pdfDoc, string sigName)
        {
            // Прямоугольник первого виджета поля подписи на странице
            return PdfAcroForm.GetAcroForm(pdfDoc, false).GetField(sigName).GetWidgets()[0].GetRectangle().ToRectangle();
        }
    }
}
