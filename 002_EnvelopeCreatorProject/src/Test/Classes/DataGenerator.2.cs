/*
 * Test data: two one-page PDFs that differ only in their text line, both built by GetOnePagePDF.
 */
using EnvelopeCreatorProject.DocusignAPI;
using EnvelopeCreatorProject.Models;
using EnvelopeCreatorProject.Models.Signers;
using System.Configuration;
using System.Text;

namespace EnvelopeCreatorProject.Test.Classes
{
    partial class DataGenerator
    {
        public DataGenerator()
        {
            
        } 

        /// <summary>
        /// The signing service host the tests talk to, from the test assembly's App.config.
        /// </summary>
        public static string EnvironmentURL => ConfigurationManager.AppSettings["DocusignEnvironmentURL"];

        public byte[] GetFirstCorrectPDF()
        {
            return GetOnePagePDF("IRA Application");
        }

        public byte[] GetSecondCorrectPDF()
        {
            return GetOnePagePDF("New Account Form");
        }

        /// <summary>
        /// Writes a one-page PDF that shows the given line of text, with a correct cross-reference
        /// table.
        /// </summary>
        private static byte[] GetOnePagePDF(string text)
        {
            // Draws the text in 24-point Helvetica, 72 points from the left and 720 from the
            // bottom of the 612 by 792 page. The text goes into a PDF literal string as given.
            string stream = "BT /F1 24 Tf 72 720 Td (" + text + ") Tj ET";
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + stream.Length + " >>\nstream\n" + stream + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            // Entry 0 is the free-list head, so objects.Length + 1 counts it along with the five
            // objects.
            var xref = new StringBuilder("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
            for (int i = 0; i < objects.Length; i++)
            {
                // The offset is read before the object is appended, so it points at the object's
                // "n 0 obj" line, and ASCII text keeps characters equal to bytes. The first object
                // starts at 9, after "%PDF-1.4\n", giving the 20-byte entry "0000000009 00000 n
                // \n".
                xref.Append(pdf.Length.ToString("D10") + " 00000 n \n");
                pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            int xrefOffset = pdf.Length;
            // startxref must hold the byte offset of the xref keyword, which was recorded before
            // the table was appended.
            pdf.Append(xref).Append("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xrefOffset + "\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}
