// Stand-in for the paid Aspose.PDF package: only the members PDFEmailAddExtractor calls.
// The text of every page is read with PdfPig.
using System;
using UglyToad.PdfPig;

namespace Aspose.Pdf
{
	public class Document : IDisposable
	{
		public Document(string path)
		{
			Pages = new PageCollection(PdfDocument.Open(path));
		}

		public PageCollection Pages { get; }

		public void Dispose()
		{
			Pages.Pdf.Dispose();
		}
	}

	public class PageCollection
	{
		internal readonly PdfDocument Pdf;

		internal PageCollection(PdfDocument pdf)
		{
			Pdf = pdf;
		}

		public void Accept(Text.TextAbsorber absorber)
		{
			foreach (UglyToad.PdfPig.Content.Page page in Pdf.GetPages())
				absorber.Text += page.Text + Environment.NewLine;
		}
	}
}

namespace Aspose.Pdf.Text
{
	public class TextAbsorber
	{
		public string Text { get; internal set; } = string.Empty;
	}
}
