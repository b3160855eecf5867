using System.Drawing;
using System.Windows.Forms;

namespace PDFEmailAddExtractor
{
	partial class MainWindow
	{
		private TextBox mailboxUrlTextBox;
		private TextBox userNameTextBox;
		private TextBox passwordTextBox;
		private Button connectButton;
		private CheckedListBox folderList;
		private CheckBox subjectFilterCheckBox;
		private TextBox subjectFilterTextBox;
		private CheckBox senderFilterCheckBox;
		private TextBox senderFilterTextBox;
		private CheckBox toFilterCheckBox;
		private TextBox toFilterTextBox;
		private CheckBox dateFilterCheckBox;
		private DateTimePicker fromDatePicker;
		private DateTimePicker toDatePicker;
		private CheckBox[] optionCheckBoxes = new CheckBox[6];
		private TextBox outputFolderTextBox;
		private Button browseButton;
		private Button startButton;
		private TextBox resultsTextBox;

		private void InitializeComponent()
		{
			SuspendLayout();
			AddLabel("Mailbox URL:", 12, 15);
			mailboxUrlTextBox = Add(new TextBox(), "mailboxUrlTextBox", 110, 12, 400);
			AddLabel("User name:", 12, 43);
			userNameTextBox = Add(new TextBox(), "userNameTextBox", 110, 40, 150);
			AddLabel("Password:", 280, 43);
			passwordTextBox = Add(new TextBox { UseSystemPasswordChar = true }, "passwordTextBox", 360, 40, 150);
			connectButton = Add(new Button { Text = "Connect" }, "connectButton", 525, 39, 90);
			connectButton.Click += ConnectButton_Click;

			AddLabel("Folders:", 12, 75);
			folderList = Add(new CheckedListBox { DisplayMember = "DisplayName", Height = 150, CheckOnClick = true }, "folderList", 12, 95, 250);

			subjectFilterCheckBox = Add(new CheckBox { Text = "Subject contains:" }, "subjectFilterCheckBox", 280, 95, 130);
			subjectFilterTextBox = Add(new TextBox(), "subjectFilterTextBox", 415, 95, 200);
			senderFilterCheckBox = Add(new CheckBox { Text = "Sender contains:" }, "senderFilterCheckBox", 280, 125, 130);
			senderFilterTextBox = Add(new TextBox(), "senderFilterTextBox", 415, 125, 200);
			toFilterCheckBox = Add(new CheckBox { Text = "To contains:" }, "toFilterCheckBox", 280, 155, 130);
			toFilterTextBox = Add(new TextBox(), "toFilterTextBox", 415, 155, 200);
			dateFilterCheckBox = Add(new CheckBox { Text = "Date from:" }, "dateFilterCheckBox", 280, 185, 130);
			fromDatePicker = Add(new DateTimePicker { Format = DateTimePickerFormat.Short }, "fromDatePicker", 415, 185, 200);
			AddLabel("to:", 380, 218);
			toDatePicker = Add(new DateTimePicker { Format = DateTimePickerFormat.Short }, "toDatePicker", 415, 215, 200);

			string[] options = { "Export messages to CSV", "Save attachments by subject", "Save attachments by sender",
				"Extract addresses from PDF attachments", "Copy PDF attachments by folder", "Include subfolders" };
			for (int i = 0; i < options.Length; i++)
				optionCheckBoxes[i] = Add(new CheckBox { Text = options[i] }, "option" + (i + 1) + "CheckBox", 12 + i / 3 * 300, 260 + i % 3 * 25, 290);

			AddLabel("Output folder:", 12, 345);
			outputFolderTextBox = Add(new TextBox(), "outputFolderTextBox", 110, 342, 400);
			browseButton = Add(new Button { Text = "Browse..." }, "browseButton", 525, 341, 90);
			browseButton.Click += BrowseButton_Click;
			startButton = Add(new Button { Text = "Start" }, "startButton", 12, 375, 90);
			startButton.Click += StartButton_Click;
			resultsTextBox = Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Height = 130 }, "resultsTextBox", 12, 410, 603);

			ClientSize = new Size(630, 555);
			Name = "MainWindow";
			Text = "PDF Email Address Extractor";
			ResumeLayout(false);
			PerformLayout();
		}

		private T Add<T>(T control, string name, int x, int y, int width) where T : Control
		{
			control.Name = name;
			control.Location = new Point(x, y);
			control.Width = width;
			Controls.Add(control);
			return control;
		}

		private void AddLabel(string text, int x, int y)
		{
			Controls.Add(new Label { Text = text, Location = new Point(x, y), AutoSize = true });
		}
	}
}
