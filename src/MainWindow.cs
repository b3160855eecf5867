/*
 * Connects to an Exchange mailbox over EWS, lists the subfolders of its root, and processes each
 * checked folder by fetching every message that ListMessages returns. Each message is converted to
 * a MAPI message and kept only if it passes the subject, sender, To and date filters. For a kept
 * message the code can append a CSV row, save attachments into folders named by subject or sender,
 * save attachments whose names end in ".pdf" to the output folder, pull addresses out of the PDF
 * text, and copy the PDF into a folder named after the mailbox folder. Connect must succeed before
 * Start, since Start uses the client it sets; Start also sets rootFolder and logFolder before any
 * saving or logging. Addresses gathered across all folders of one run collect in
 * cd20f32d25f64820569544476b9356e60 and fill the results box at the end.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Aspose.Email.Clients.Exchange;
using Aspose.Email;
using System.Text.RegularExpressions;
using System.IO;
using Aspose.Email.Mapi;
using Aspose.Email.Clients.Exchange.WebService;

namespace PDFEmailAddExtractor
{
	public partial class MainWindow : Form
	{
		/// <summary>
		/// Set to the output folder on each Start; WriteErrorLog adds its file name to it.
		/// </summary>
		private string logFolder;
		/// <summary>
		/// Base folder for the per-subject, per-sender and per-folder directories made by
		/// SaveAttachments and CopySourceFile.
		/// </summary>
		private string rootFolder;
		/// <summary>
		/// Addresses gathered in the current run, in the order found; cleared by ResetState,
		/// checked by ExtractEmailsFromPdf for duplicates and the five-entry cap, and shown when
		/// Start ends.
		/// </summary>
		private List<string> cd20f32d25f64820569544476b9356e60 = new List<string>();
		/// <summary>
		/// While this is true, and nothing shown sets it false, ExtractEmailsFromPdf stops adding
		/// new addresses once the list holds five.
		/// </summary>
		private bool c7f78858b8fb3f45fd221bb20627d1ed2 = true;
		/// <summary>
		/// Set by ConnectButton_Click and used by ProcessExchangeFolder for every listing and
		/// fetch.
		/// </summary>
		private IEWSClient client;

		public MainWindow()
		{
			InitializeComponent();
		}

		private void ConnectButton_Click(object sender, EventArgs e)
		{
			try
			{
				// If this call throws, client and the folder list keep their earlier values and
				// only the error text is shown.
				client = EWSClient.GetEWSClient(mailboxUrlTextBox.Text, userNameTextBox.Text, passwordTextBox.Text);
				folderList.Items.Clear();
				// Only direct subfolders of the mailbox root are listed; the items are the
				// ExchangeFolderInfo objects themselves, which StartButton_Click casts back.
				foreach (ExchangeFolderInfo folder in client.ListSubFolders(client.MailboxInfo.RootUri))
					folderList.Items.Add(folder);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void BrowseButton_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				// On cancel the text box keeps whatever path it had.
				if (dialog.ShowDialog() == DialogResult.OK)
					outputFolderTextBox.Text = dialog.SelectedPath;
			}
		}

		private void StartButton_Click(object sender, EventArgs e)
		{
			string outputFolder = outputFolderTextBox.Text;
			if (outputFolder.Length == 0)
			{
				MessageBox.Show("Choose an output folder first.");
				return;
			}

			// Both are set here so that saving and logging during this run go to the chosen
			// folder.
			rootFolder = outputFolder;
			logFolder = outputFolder;
			// Clearing before the loop means addresses from an earlier run are neither treated as
			// duplicates nor counted against the five-entry cap.
			ResetState();
			// Options are read by position in the order ProcessExchangeFolder takes them: CSV,
			// save by subject, save by sender, extract addresses, copy PDFs, include subfolders,
			// so optionCheckBoxes needs at least six boxes.
			bool[] options = Array.ConvertAll(optionCheckBoxes, box => box.Checked);
			foreach (int i in folderList.CheckedIndices)
			{
				ExchangeFolderInfo folder = (ExchangeFolderInfo)folderList.Items[i];
				// The list index is passed so the folder being worked on is selected in the list;
				// the ".pdf" suffix decides which attachments are saved and scanned.
				ProcessExchangeFolder(i, folder.DisplayName, folder, outputFolder, ".pdf", options[0], options[1], options[2], options[3], options[4], options[5]);
			}
			// The results appear only after every checked folder is done, since the loop runs
			// inside the click handler.
			resultsTextBox.Lines = cd20f32d25f64820569544476b9356e60.ToArray();
		}

		/// <summary>
		/// Builds one CSV row of eight quoted fields: delivery time, subject, body, sender address,
		/// To, Cc, attachment names, and the folder attachments were saved to. Each field has its
		/// own try, so a property that throws gives an empty quoted field and the columns stay
		/// aligned. Every field ends with a comma, so addresses that ProcessExchangeFolder appends
		/// later form further columns. Building the last field also saves the attachments as a side
		/// effect.
		/// </summary>
		private string BuildCsvLine(MapiMessage message, MailMessage mailMessage, String outputFolder)
		{
			string line = string.Empty;
			try
			{
				char quote = '"';
				char comma = ',';

				try
				{
					line = line + quote + message.DeliveryTime.ToString() + quote + comma;
				}
				catch
				{
					line = line + quote + quote + comma;
				}

				try
				{
					// Double quotes in the subject are doubled so the quoted field stays whole.
					line = line + quote + message.Subject.Replace("\"", "\"\"") + quote + comma;
				}
				catch
				{
					line = line + quote + quote + comma;
				}

				try
				{
					// so trim the quotations from the body
					string body = message.Body;
					// Quotes in the body are removed rather than doubled, unlike in the subject.
					body = body.Replace("'", "");
					body = body.Replace("\"", "");

					// look to see if max characters exceeded
					if (body.Length > 32500)
						body = body.Remove(32500);

					// A body of 40000 characters keeps only its first 32500 here.
					line = line + quote + body + quote + comma;
				}
				catch
				{
					line = line + quote + quote + comma;
				}

				try
				{
					// Single quotes are dropped and each slash becomes the string
					// A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30337)
					// returns; double quotes are not removed from the sender, unlike To and Cc.
					string address = message.SenderEmailAddress;
					address = address.Replace("'", "");
					address = address.Replace("/", A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30337));

					line = line + quote + address + quote + comma;
				}
				catch
				{
					line = line + quote + quote + comma;
				}

				try
				{
					string address = message.DisplayTo;
					address = address.Replace("'", "");
					address = address.Replace("\"", "");
					address = address.Replace("/", A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30337));

					line = line + quote + address + quote + comma;
				}
				catch
				{
					line = line + quote + quote + comma;
				}

				try
				{
					string address = message.DisplayCc;
					address = address.Replace("'", "");
					address = address.Replace("\"", "");
					address = address.Replace("/", A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30337));

					line = line + quote + address + quote + comma;
				}
				catch
				{
					line = line + quote + quote + comma;
				}

				try
				{
					// Each name is picked from LongFileName, then DisplayName, then FileName; each
					// non-empty name is followed by the same string used for slashes, so the list
					// also ends with it.
					string attachmentNames = string.Empty;

					foreach (MapiAttachment attachment in message.Attachments)
					{
						string name = string.Empty;
						if (null != attachment.LongFileName)
							name = attachment.LongFileName;
						else if (null != attachment.DisplayName)
							name = attachment.DisplayName;
						else if (null != attachment.FileName)
							name = attachment.FileName;

						if (name.Length > 0)
						{
							attachmentNames += name;
							attachmentNames += A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30337);
						}
					}

					line = line + quote + attachmentNames + quote + comma;
				}
				catch
				{
					line = line + quote + quote + comma;
				}

				try
				{
					// Attachments go into outputFolder joined directly, with no backslash, to the
					// string from
					// A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30340);
					// the field holds that folder only if at least one save succeeded.
					string savedFolder = string.Empty;

					foreach (MapiAttachment attachment in message.Attachments)
					{
						string name = string.Empty;
						if (null != attachment.LongFileName)
							name = attachment.LongFileName;
						else if (null != attachment.DisplayName)
							name = attachment.DisplayName;
						else if (null != attachment.FileName)
							name = attachment.FileName;

						// A failed save is skipped silently and the loop moves on to the next
						// attachment.
						try
						{
							if (null != name)
							{
								string folder = outputFolder + A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30340);
								if (!Directory.Exists(folder))
								{
									Directory.CreateDirectory(folder);
								}
								attachment.Save(folder + @"\" + Path.GetFileName(name));
								savedFolder = folder;
							}
						}
						catch
						{
						}
					}

					line = line + quote + savedFolder + quote + comma;
				}
				catch
				{
					line = line + quote + quote + comma;
				}
			}
			catch
			{
			}
			return line;
		}

		/// <summary>
		/// Appends one line to iSuiteAddExtractErrorLog.txt in logFolder, creating the file on
		/// first use; any failure is ignored so logging cannot stop processing.
		/// </summary>
		private void WriteErrorLog(String message)
		{
			try
			{
				FileInfo fileInfo;
				FileStream fs = null;
				string filename = logFolder + @"\iSuiteAddExtractErrorLog.txt";

				fileInfo = new FileInfo(filename);

				if (!fileInfo.Exists)
					fs = fileInfo.Create();
				else
					fs = new FileStream(filename, FileMode.Append);

				StreamWriter writer = new StreamWriter(fs);
				writer.WriteLine(message);

				// Closing the writer flushes the line and closes the underlying stream.
				writer.Close();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Each checked filter adds one to filterCount and, if it matches, one to matchCount; the
		/// result is true when no filter is checked or every checked filter matched. Example:
		/// subject and date checked, subject matches, date does not, giving 2 against 1, so false.
		/// A check that throws counts as unmatched, and a checked filter with an empty text box
		/// never matches, so it rejects every message.
		/// </summary>
		private bool MatchesFilter(MapiMessage message, String sender, DateTime date)
		{
			string subject = message.Subject;

			string displayTo = string.Empty;
			try
			{
				displayTo = message.DisplayTo;
			}
			catch
			{
			}

			// messageDate stays the passed date unless that date's text equals the string from
			// A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30365), in
			// which case the delivery date is used.
			DateTime messageDate = date;

			// look to see if user has specified any date
			if (date.ToString() == A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30365))
				messageDate = message.DeliveryTime.Date;

			int filterCount = 0;
			int matchCount = 0;

			try
			{
				// A null subject throws inside this try after filterCount is raised, so the filter
				// counts as checked but unmatched.
				if (subjectFilterCheckBox.Checked)
				{
					filterCount++;
					// Characters that are not allowed in file names are turned into underscores in
					// both the subject and the search text before matching.
					if (subject.Length > 0)
					{
						subject = subject.Replace(':', '_');
						subject = subject.Replace('*', '_');
						subject = subject.Replace('?', '_');
						subject = subject.Replace('>', '_');
						subject = subject.Replace('<', '_');
						subject = subject.Replace('|', '_');
						subject = subject.Replace('"', '_');
						subject = subject.Replace("\\", "_");
						subject = subject.Replace("/", "_");
						subject = subject.Replace("\t", "_");
						subject = subject.Replace("\n", "_");
					}

					String text = subjectFilterTextBox.Text;
					// Example: search text "a:b" becomes "a_b" and matches subject "RE: A:B
					// report", which becomes "re_ a_b report" in lower case.
					foreach (char c in ":*?><|\"\\/\t\n")
						text = text.Replace(c, '_');
					if (subject.Length > 0 && text.Length > 0)
					{
						if (subject.ToLower().IndexOf(text.ToLower(), 0) != -1)
						{
							matchCount++;
						}
					}
				}
			}
			catch
			{
			}

			try
			{
				if (senderFilterCheckBox.Checked)
				{
					filterCount++;
					// sender is the From display name passed in by ProcessExchangeFolder.
					if (sender.Length > 0)
					{
						sender = sender.Replace(':', '_');
						sender = sender.Replace('*', '_');
						sender = sender.Replace('?', '_');
						sender = sender.Replace('>', '_');
						sender = sender.Replace('<', '_');
						sender = sender.Replace('|', '_');
						sender = sender.Replace('"', '_');
						sender = sender.Replace("\\", "_");
						sender = sender.Replace("/", "_");
						sender = sender.Replace("\t", "_");
						sender = sender.Replace("\n", "_");
					}

					String text = senderFilterTextBox.Text;
					foreach (char c in ":*?><|\"\\/\t\n")
						text = text.Replace(c, '_');
					// The sender is checked the same way as the subject: a case-insensitive
					// substring match after the same underscore replacement on both sides.
					if (sender.Length > 0 && text.Length > 0)
					{
						if (sender.ToLower().IndexOf(text.ToLower(), 0) != -1)
						{
							matchCount++;
						}
					}
				}
			}
			catch
			{
			}

			try
			{
				if (toFilterCheckBox.Checked)
				{
					filterCount++;
					// displayTo is still empty if reading DisplayTo failed above, so the To filter
					// then cannot match.
					if (displayTo.Length > 0)
					{
						displayTo = displayTo.Replace(':', '_');
						displayTo = displayTo.Replace('*', '_');
						displayTo = displayTo.Replace('?', '_');
						displayTo = displayTo.Replace('>', '_');
						displayTo = displayTo.Replace('<', '_');
						displayTo = displayTo.Replace('|', '_');
						displayTo = displayTo.Replace('"', '_');
						displayTo = displayTo.Replace("\\", "_");
						displayTo = displayTo.Replace("/", "_");
						displayTo = displayTo.Replace("\t", "_");
						displayTo = displayTo.Replace("\n", "_");
					}

					String text = toFilterTextBox.Text;
					foreach (char c in ":*?><|\"\\/\t\n")
						text = text.Replace(c, '_');
					if (displayTo.Length > 0 && text.Length > 0)
					{
						if (displayTo.ToLower().IndexOf(text.ToLower(), 0) != -1)
						{
							matchCount++;
						}
					}
				}
			}
			catch
			{
			}

			try
			{
				if (dateFilterCheckBox.Checked)
				{
					filterCount++;
					// check if the message date lies between the from date
					// and the to date chosen by the user
					DateTime fromValue = fromDatePicker.Value;
					DateTime toValue = toDatePicker.Value;
					// Time of day is dropped from all three values so only calendar days are
					// compared; with from on day 3 at 18:00 and to on day 5 at 09:00, a message on
					// day 5 at 23:00 still matches.
					DateTime fromDate = new DateTime(fromValue.Year, fromValue.Month, fromValue.Day);
					DateTime day = new DateTime(messageDate.Year, messageDate.Month, messageDate.Day);
					// The range includes both the from day and the to day.
					if (DateTime.Compare(day, fromDate) >= 0)
					{
						DateTime toDate = new DateTime(toValue.Year, toValue.Month, toValue.Day);
						if (DateTime.Compare(day, toDate) <= 0)
						{
							matchCount++;
						}
					}
				}
			}
			catch
			{
			}

			if (filterCount == 0)
				return true;
			if (matchCount > 0 && filterCount == matchCount)
				return true;

			return false;
		}

		/// <summary>
		/// Empties the gathered address list and the results box.
		/// </summary>
		private void ResetState()
		{
			cd20f32d25f64820569544476b9356e60.Clear();
			resultsTextBox.Clear();
		}

		/// <summary>
		/// For each message it fetches, converts, filters, optionally builds a CSV row, saves
		/// attachments, scans matching attachments, and appends the row to path\name.csv. An
		/// exception on one message is logged with its URI, and the loop goes on to the next. With
		/// includeSubfolders it recurses into each subfolder using the same index and options, so a
		/// subfolder's rows go to a CSV named after that subfolder.
		/// </summary>
		private void ProcessExchangeFolder(int index, String name, ExchangeFolderInfo folderInfo, String path, String filter, bool exportCsv, bool saveBySubject, bool saveBySender, bool extractAddresses, bool copyPdfs, bool includeSubfolders)
		{
			folderList.SelectedIndex = index;
			foreach (ExchangeMessageInfo info in client.ListMessages(folderInfo.Uri))
			{
				try
				{
					MailMessage mailMessage = client.FetchMessage(info.UniqueUri);
					MapiMessage message = MapiMessage.FromMailMessage(mailMessage);
					// The sender filter uses the From display name and the date filter uses the
					// header date; a message whose From is missing throws here and is logged.
					if (!MatchesFilter(message, mailMessage.From.DisplayName, mailMessage.Date))
						continue;

					// The row is built before the PDF loop so that extracted addresses land after
					// its trailing comma.
					string line = exportCsv ? BuildCsvLine(message, mailMessage, path) : string.Empty;
					if (saveBySubject)
						SaveAttachments(message, message.Subject);
					if (saveBySender)
						SaveAttachments(message, mailMessage.From.DisplayName);

					foreach (MapiAttachment attachment in message.Attachments)
					{
						// Uses the same name preference as elsewhere, but gives null when no name
						// is set, which skips the attachment.
						string attachmentName = attachment.LongFileName ?? attachment.DisplayName ?? attachment.FileName;
						if ((extractAddresses || copyPdfs) && attachmentName != null && attachmentName.EndsWith(filter, StringComparison.OrdinalIgnoreCase))
						{
							// PDFs from every folder are saved straight into the output folder, so
							// attachments with the same name share one path.
							string pdfPath = path + @"\" + Path.GetFileName(attachmentName);
							attachment.Save(pdfPath);
							if (extractAddresses)
								line += ExtractEmailsFromPdf(pdfPath);
							if (copyPdfs)
								CopySourceFile(name, pdfPath);
						}
					}

					if (exportCsv)
						File.AppendAllText(path + @"\" + name + ".csv", line + Environment.NewLine);
				}
				catch (Exception ex)
				{
					WriteErrorLog(info.UniqueUri + ": " + ex.Message);
				}
			}

			if (includeSubfolders)
			{
				foreach (ExchangeFolderInfo subFolder in client.ListSubFolders(folderInfo.Uri))
				{
					ProcessExchangeFolder(index, subFolder.DisplayName, subFolder, path, filter, exportCsv, saveBySubject, saveBySender, extractAddresses, copyPdfs, includeSubfolders);
				}
			}
		}

		/// <summary>
		/// Saves every attachment of the message into rootFolder\folderName after turning
		/// characters not allowed in file names into underscores. If that folder cannot be created,
		/// it falls back to the folder named by
		/// A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30404). An empty
		/// folderName puts the files straight into rootFolder.
		/// </summary>
		private void SaveAttachments(MapiMessage message, string folderName)
		{
			try
			{
				try
				{
					if (folderName.Length > 0)
					{
						folderName = folderName.Replace(':', '_');
						folderName = folderName.Replace('*', '_');
						folderName = folderName.Replace('?', '_');
						folderName = folderName.Replace('>', '_');
						folderName = folderName.Replace('<', '_');
						folderName = folderName.Replace('|', '_');
						folderName = folderName.Replace('"', '_');
						folderName = folderName.Replace("\\", "_");
						folderName = folderName.Replace("/", "_");
						folderName = folderName.Replace("\t", "_");
						folderName = folderName.Replace("\n", "_");
					}
				}
				catch
				{
				}

				foreach (MapiAttachment attachment in message.Attachments)
				{
					string name = string.Empty;
					if (null != attachment.LongFileName)
						name = attachment.LongFileName;
					else if (null != attachment.DisplayName)
						name = attachment.DisplayName;
					else if (null != attachment.FileName)
						name = attachment.FileName;

					// The folder is worked out and checked again for every attachment.
					string folder = rootFolder + @"\" + folderName;
					try
					{
						if (!Directory.Exists(folder))
							Directory.CreateDirectory(folder);
					}
					catch
					{
						folder = rootFolder + @"\" + A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30404);
						if (!Directory.Exists(folder))
						{
							Directory.CreateDirectory(folder);
						}
					}

					string path = folder + @"\" + Path.GetFileName(name);
					// An existing file with the same name is never overwritten, so the first
					// attachment saved under a name keeps it. A failed save of one attachment is
					// swallowed so the rest are still tried.
					try
					{
						if (!File.Exists(path))
						{
							attachment.Save(path);
						}
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Copies the saved PDF into rootFolder\folderName, creating the folder if needed and
		/// overwriting a file with the same name; any failure is ignored.
		/// </summary>
		private void CopySourceFile(string folderName, string sourcePath)
		{
			try
			{
				string folder = rootFolder + @"\" + folderName;
				if (!System.IO.Directory.Exists(folder))
				{
					// create a directory if it does not exist
					System.IO.Directory.CreateDirectory(folder);
				}

				if (System.IO.Directory.Exists(folder))
				{
					string fileName = string.Empty;

					// The file name is the text after the last backslash; with no backslash it
					// stays empty and the copy fails silently.
					int index = sourcePath.LastIndexOf('\\');
					if (index != -1)
					{
						fileName = sourcePath.Substring(index + 1);
					}
					folder = folder + @"\" + fileName;
					try
					{
						System.IO.File.Copy(sourcePath, folder, true);
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Collects each match of the pattern from
		/// A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30427), ignoring
		/// case, once each in order of first appearance. When the two characters before a match are
		/// a quote followed by the string from
		/// A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(24407), the text
		/// from the previous quote up to the match is put in front of it.
		/// </summary>
		public List<string> ExtractEmails(string textToScrape)
		{
			List<String> emails = new List<String>();

			// Set up regular expression the match
			Regex regex = new Regex(A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30427), RegexOptions.IgnoreCase);

			Match match = regex.Match(textToScrape);

			while (match.Success)
			{
				String prefix = string.Empty;
				try
				{
					// The position is where the current match starts.
					int position = match.Index;
					// The prefix check needs at least two characters before the match.
					if (position - 2 >= 0)
					{
						char quote = '"';
						string before = textToScrape.Substring(position - 2, 2);
						if (before == quote.ToString() + A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(24407))
						{
							// The search starts before the quote at position - 2, so it finds the
							// quote that opens the quoted span.
							int start = textToScrape.LastIndexOf(quote.ToString(), position - 3);
							// A quote at index 0 is excluded by 0 < start, and spans of 100
							// characters or more are not used as a prefix.
							if (0 < start && position - start < 100)
							{
								prefix = textToScrape.Substring(start, position - start);
							}
						}
					}
				}
				catch
				{
				}

				string email;
				if (prefix.Length > 0)
					email = prefix + match.Value;
				else
					email = match.Value;

				// Only exact, case-sensitive duplicates are dropped here; looser checks happen in
				// ExtractEmailsFromPdf.
				if (!emails.Contains(email))
				{
					emails.Add(email);
				}

				// next match
				match = match.NextMatch();
			}

			return emails;
		}

		/// <summary>
		/// Reads the text of all pages, runs ExtractEmails on it, then filters the entries and
		/// removes duplicates against the run's list. Each new entry is added to that list and to
		/// the returned string, followed by the separator string from
		/// A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30504). If the PDF
		/// cannot be read, the result is an empty string.
		/// </summary>
		private string ExtractEmailsFromPdf(String pdfPath)
		{
			string separator = A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30504);
			string result = string.Empty;
			string text = string.Empty;
			try
			{
				using (Aspose.Pdf.Document document = new Aspose.Pdf.Document(pdfPath))
				{
					// Instantiate Text Absorber object
					Aspose.Pdf.Text.TextAbsorber absorber = new Aspose.Pdf.Text.TextAbsorber();

					// Visit all pages
					document.Pages.Accept(absorber);

					text = absorber.Text;  // extract the text
				}

				List<string> emails = ExtractEmails(text);

				for (int index = 0; index < emails.Count; index++)
				{
					try
					{
						string email = emails[index];

						char quote = '"';
						// An entry that starts with a quote becomes one CSV field: "a"b turns into
						// """a""b"; other entries only lose their single quotes.
						if (email.Substring(0, 1) == quote.ToString())
						{
							email = email.Replace(quote.ToString(), quote.ToString() + quote.ToString());
							email = string.Concat(quote.ToString(), email, quote.ToString());
						}
						else
							email = email.Replace("'", "");

						// Entries ending in any of the four strings from
						// A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3,
						// ignoring case, are dropped.
						bool skip = email.Length <= 0 ||
							email.EndsWith(A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30509), StringComparison.OrdinalIgnoreCase) ||
							email.EndsWith(A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30518), StringComparison.OrdinalIgnoreCase) ||
							email.EndsWith(A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30527), StringComparison.OrdinalIgnoreCase) ||
							email.EndsWith(A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30536), StringComparison.OrdinalIgnoreCase);

						if (!skip)
						{
							string firstWord = string.Empty;
							// firstWord is the text before the first space; the string built from
							// it is removed from the entry wherever it appears.
							int space = email.IndexOf(' ');
							if (-1 != space)
							{
								firstWord = email.Substring(0, space);
								string repeated = A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(30547) + firstWord + A.cee154428c32a03aaf8d5ec4ebca0fc5c.c00417074476f5c82ed32ddc27091d6a3(28912);
								if (email.IndexOf(repeated, 0, StringComparison.OrdinalIgnoreCase) != -1)
								{
									email = email.Replace(repeated, "");
								}
							}

							bool found = false;
							// Each new entry is checked against every held address, with one regex
							// test per address.
							for (int i = 0; i < cd20f32d25f64820569544476b9356e60.Count; i++)
							{
								string existing = cd20f32d25f64820569544476b9356e60[i];
								// An entry counts as a duplicate when an address already held
								// contains it as a whole address, or contains its first word,
								// ignoring case.
								if (Regex.IsMatch(existing, @"(?<![\w.%+-])" + Regex.Escape(email) + @"(?![\w.-])", RegexOptions.IgnoreCase))
								{
									found = true;
									break;
								}
								else if (firstWord.Length > 0 && existing.IndexOf(firstWord, 0, StringComparison.OrdinalIgnoreCase) != -1)
								{
									found = true;
									break;
								}
							}

							if (!found)
							{
								// With the cap flag set, the first new entry found once five are
								// held ends the scan and returns what this PDF has added so far.
								if (c7f78858b8fb3f45fd221bb20627d1ed2 && cd20f32d25f64820569544476b9356e60.Count >= 5)
									return result;
								cd20f32d25f64820569544476b9356e60.Add(email);
								// The result ends with the separator and is appended to the
								// message's CSV row.
								result = result + email + separator;
							}
						}
					}
					catch
					{
					}
				}
			}
			catch (Exception)
			{
			}
			return result;
		}
	}
}
