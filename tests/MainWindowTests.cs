/*
 * Drives MainWindow through its named controls against a temporary mailbox folder that the
 * Aspose.Email stub serves as Exchange. Each test writes two messages to Inbox and one to
 * Inbox/Sub. It then runs the window and checks the CSV, saved attachments or error log in the
 * output folder, and Dispose deletes the tree.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MimeKit;
using Xunit;

namespace PDFEmailAddExtractor.Tests
{
	public class MainWindowTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
		private readonly string inbox;
		private readonly string output;

		public MainWindowTests()
		{
			inbox = Path.Combine(root, "mailbox", "Inbox");
			output = Path.Combine(root, "out");
			Directory.CreateDirectory(Path.Combine(inbox, "Sub"));
			Directory.CreateDirectory(output);
			WriteMessage(inbox, "1.eml", "Report: \"Q1\"", "Ann Lee <ann@example.com>", "Bob Stone <bob@example.com>", "Say \"hi\" it's", 1, true);
			WriteMessage(inbox, "2.eml", "Lunch", "Dan Moss <dan@example.com>", "Eve Hall <eve@example.com>", new string('x', 40000), 2, false);
			WriteMessage(Path.Combine(inbox, "Sub"), "3.eml", "Note", "Fay <fay@example.com>", "Bob Stone <bob@example.com>", "sub", 3, false);
		}

		public void Dispose()
		{
			Directory.Delete(root, true);
		}

		private static void WriteMessage(string folder, string file, string subject, string from, string to, string body, int day, bool pdf)
		{
			BodyBuilder builder = new BodyBuilder { TextBody = body };
			if (pdf)
			{
				((MimePart)builder.Attachments.Add("unnamed", new byte[1])).FileName = null;
				builder.Attachments.Add("report.pdf", Encoding.ASCII.GetBytes("%PDF-1.4 new"));
			}
			MimeMessage message = new MimeMessage { Subject = subject, Date = new DateTime(2026, 3, day, 12, 0, 0), Body = builder.ToMessageBody() };
			message.From.Add(MailboxAddress.Parse(from));
			message.To.Add(MailboxAddress.Parse(to));
			if (pdf)
				message.Cc.Add(MailboxAddress.Parse("\"Cat \\\"Kit\\\"\" <cat@example.com>"));
			message.WriteTo(Path.Combine(folder, file));
		}

		private static T Find<T>(Control window, string name) where T : Control
		{
			// Searches nested controls too; indexing [0] throws when no control has the name.
			return (T)window.Controls.Find(name, true)[0];
		}

		// Runs the program from the window as a user does and returns the lines of Inbox.csv.
		private string[] Run(Action<MainWindow> setup, params int[] options)
		{
			Directory.Delete(output, true);
			Directory.CreateDirectory(output);
			using (MainWindow window = new MainWindow())
			{
				// Button.PerformClick does nothing unless the button can be selected, which needs
				// the window shown.
				window.Show();
				Find<TextBox>(window, "mailboxUrlTextBox").Text = Path.Combine(root, "mailbox");
				Find<Button>(window, "connectButton").PerformClick();
				// The mailbox root holds only Inbox, so the first folder item is taken to be
				// Inbox.
				Find<CheckedListBox>(window, "folderList").SetItemChecked(0, true);
				foreach (int option in options)
					Find<CheckBox>(window, "option" + option + "CheckBox").Checked = true;
				Find<TextBox>(window, "outputFolderTextBox").Text = output;
				// Runs after the output folder is cleared, so files it creates are still there
				// when Start runs.
				setup?.Invoke(window);
				Find<Button>(window, "startButton").PerformClick();
			}
			string csv = Path.Combine(output, "Inbox.csv");
			return File.Exists(csv) ? File.ReadAllLines(csv) : new string[0];
		}

		private static Action<MainWindow> Filter(string checkBox, string textBox, string text)
		{
			return window =>
			{
				Find<CheckBox>(window, checkBox).Checked = true;
				Find<TextBox>(window, textBox).Text = text;
			};
		}

		private static Action<MainWindow> Dates(int fromDay, int toDay)
		{
			return window =>
			{
				Find<CheckBox>(window, "dateFilterCheckBox").Checked = true;
				Find<DateTimePicker>(window, "fromDatePicker").Value = new DateTime(2026, 3, fromDay);
				Find<DateTimePicker>(window, "toDatePicker").Value = new DateTime(2026, 3, toDay);
			};
		}

		[Fact]
		public void ExportsMessagesAndSavesAttachmentsBySubject()
		{
			string[] lines = Run(null, 1, 2, 6);

			Assert.Equal(2, lines.Length);
			// The date uses the current culture, quotes in the subject are doubled, and quotes and
			// apostrophes vanish from the body.
			Assert.StartsWith("\"" + new DateTime(2026, 3, 1, 12, 0, 0) + "\",\"Report: \"\"Q1\"\"\",\"Say hi its", lines[0]);
			Assert.Contains("\",\"ann@example.com\",\"Bob Stone\",\"Cat Kit\",", lines[0]);
			// The colon and quotes in the subject become underscores in the folder name.
			Assert.True(File.Exists(Path.Combine(output, "Report_ _Q1_", "report.pdf")));
			Assert.Contains("\"Note\"", File.ReadAllText(Path.Combine(output, "Sub.csv")));

			// Without option 6 no Sub.csv appears; Run cleared the earlier one first.
			Run(null, 1);
			Assert.False(File.Exists(Path.Combine(output, "Sub.csv")));
		}

		[Fact]
		public void TickedFiltersMustAllMatch()
		{
			Assert.Single(Run(Filter("subjectFilterCheckBox", "subjectFilterTextBox", "REPORT: \"Q1\""), 1));
			Assert.Contains("Lunch", Run(Filter("senderFilterCheckBox", "senderFilterTextBox", "dan"), 1)[0]);
			Assert.Contains("Lunch", Run(Filter("toFilterCheckBox", "toFilterTextBox", "EVE"), 1)[0]);
			// Delegates joined with + run both setups, so two filters are ticked and no message
			// passes both.
			Assert.Empty(Run(Filter("subjectFilterCheckBox", "subjectFilterTextBox", "report")
				+ Filter("senderFilterCheckBox", "senderFilterTextBox", "dan"), 1));
			// Days 1 to 1 still take the noon message, so the end day counts whole.
			Assert.Contains("Report", Assert.Single(Run(Dates(1, 1), 1)));
			Assert.Contains("Lunch", Assert.Single(Run(Dates(2, 5), 1)));
		}

		[Fact]
		public void CsvLineCutsLongBodiesAndKeepsEmptyFields()
		{
			string[] lines = Run(null, 1);

			// The second line is 2.eml; its 40000-character body is cut to exactly 32500, and the
			// empty Cc stays a quoted empty field.
			Assert.Contains("\",\"" + new string('x', 32500) + "\",\"dan@example.com\",\"Eve Hall\",\"\",", lines[1]);
		}

		[Fact]
		public void SavedAttachmentIsNotOverwritten()
		{
			string saved = Path.Combine(output, "Report_ _Q1_", "report.pdf");
			Run(window => { Directory.CreateDirectory(Path.GetDirectoryName(saved)); File.WriteAllText(saved, "old"); }, 2);

			Assert.Equal("old", File.ReadAllText(saved));
		}

		[Fact]
		public void CopiesPdfAttachmentsByFolder()
		{
			Run(null, 5);

			Assert.Equal("%PDF-1.4 new", File.ReadAllText(Path.Combine(output, "Inbox", "report.pdf")));
		}

		[Fact]
		public void UnreadableMessageIsLoggedAndTheOthersWritten()
		{
			// An empty file that cannot be read as a message sorts first, yet both other messages
			// are still exported.
			File.WriteAllText(Path.Combine(inbox, "0.eml"), "");

			Assert.Equal(2, Run(null, 1).Length);
			Assert.Contains("0.eml", File.ReadAllText(Path.Combine(output, "iSuiteAddExtractErrorLog.txt")));
		}
	}
}
