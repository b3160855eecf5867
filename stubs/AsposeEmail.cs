// Stand-in for the paid Aspose.Email package: only the members PDFEmailAddExtractor calls, handing on to MimeKit.
// EWSClient stands in for an Exchange server, which can't be had here: it serves a mailbox from a folder on this
// machine, each sub-folder a mail folder and each .eml file in it a message. It checks no credentials.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MimeKit;

namespace Aspose.Email
{
	public class MailMessage
	{
		internal readonly MimeMessage Mime;

		internal MailMessage(MimeMessage mime)
		{
			Mime = mime;
		}

		public MailAddress From => new MailAddress(Mime.From.Mailboxes.First().Name ?? string.Empty);

		public DateTime Date => Mime.Date.LocalDateTime;
	}

	public class MailAddress
	{
		internal MailAddress(string displayName)
		{
			DisplayName = displayName;
		}

		public string DisplayName { get; }
	}
}

namespace Aspose.Email.Mapi
{
	public class MapiMessage
	{
		private readonly MimeMessage mime;

		private MapiMessage(MimeMessage mime)
		{
			this.mime = mime;
			// Only MimePart attachments are kept, so an attached message is dropped here, while
			// Aspose's MapiMessage lists embedded messages among its attachments.
			Attachments = mime.Attachments.OfType<MimePart>().Select(part => new MapiAttachment(part)).ToList();
		}

		public static MapiMessage FromMailMessage(MailMessage message) => new MapiMessage(message.Mime);

		public DateTime DeliveryTime => mime.Date.LocalDateTime;
		public string Subject => mime.Subject;
		public string Body => mime.TextBody;
		public string SenderEmailAddress => mime.From.Mailboxes.FirstOrDefault()?.Address;
		public string DisplayTo => Names(mime.To);
		public string DisplayCc => Names(mime.Cc);
		public List<MapiAttachment> Attachments { get; }

		private static string Names(InternetAddressList list) =>
			string.Join("; ", list.Mailboxes.Select(mailbox => string.IsNullOrEmpty(mailbox.Name) ? mailbox.Address : mailbox.Name));
	}

	public class MapiAttachment
	{
		private readonly MimePart part;

		internal MapiAttachment(MimePart part)
		{
			this.part = part;
		}

		public string LongFileName => part.FileName;
		public string DisplayName => part.FileName;
		public string FileName => part.FileName;

		public void Save(string path)
		{
			using (FileStream stream = File.Create(path))
				part.Content.DecodeTo(stream);
		}
	}
}

namespace Aspose.Email.Clients.Exchange
{
	public class ExchangeFolderInfo
	{
		public string DisplayName { get; internal set; }
		public string Uri { get; internal set; }
	}

	public class ExchangeMessageInfo
	{
		public string UniqueUri { get; internal set; }
	}

	public class ExchangeMailboxInfo
	{
		public string RootUri { get; internal set; }
	}
}

namespace Aspose.Email.Clients.Exchange.WebService
{
	public interface IEWSClient
	{
		ExchangeMailboxInfo MailboxInfo { get; }
		List<ExchangeFolderInfo> ListSubFolders(string folderUri);
		List<ExchangeMessageInfo> ListMessages(string folderUri);
		MailMessage FetchMessage(string uri);
	}

	public class EWSClient : IEWSClient
	{
		private EWSClient(string rootUri)
		{
			MailboxInfo = new ExchangeMailboxInfo { RootUri = rootUri };
		}

		public static IEWSClient GetEWSClient(string mailboxUri, string username, string password)
		{
			// Unlike Aspose, which connects to an Exchange Web Services URL, a path that is no
			// existing directory throws DirectoryNotFoundException here.
			if (!Directory.Exists(mailboxUri))
				throw new DirectoryNotFoundException("No mailbox folder at '" + mailboxUri + "'.");
			return new EWSClient(mailboxUri);
		}

		public ExchangeMailboxInfo MailboxInfo { get; }

		public List<ExchangeFolderInfo> ListSubFolders(string folderUri) =>
			Directory.GetDirectories(folderUri).OrderBy(path => path)
				.Select(path => new ExchangeFolderInfo { DisplayName = Path.GetFileName(path), Uri = path }).ToList();

		public List<ExchangeMessageInfo> ListMessages(string folderUri) =>
			Directory.GetFiles(folderUri, "*.eml").OrderBy(path => path).Select(path => new ExchangeMessageInfo { UniqueUri = path }).ToList();

		public MailMessage FetchMessage(string uri) => new MailMessage(MimeMessage.Load(uri));
	}
}
