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
		private CheckBox c1818ee8097b363b0410c51f1e3b11507;
		private TextBox ce05b829de815260e2fc70b4f6e40ecc0;
		private CheckBox cd35a64015a1f2075cc0f4eb5b168a062;
		private TextBox cab31499bd775bc06d779d534da6f3de9;
		private CheckBox c265d61f016743edaf5a8dd7269296ace;
		private TextBox cd3099a7fa60b1ea77dc153dcbc8427c9;
		private CheckBox ce97f39c6e0fe2ef2a109a6402208556e;
		private DateTimePicker ced8b5bebcdf9660f120b515b9bb93dd4;
		private DateTimePicker c1ef1484198a323dab7ae50bfa7fc1d9f;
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

			c1818ee8097b363b0410c51f1e3b11507 = Add(new CheckBox { Text = "Subject contains:" }, "c1818ee8097b363b0410c51f1e3b11507", 280, 95, 130);
			ce05b829de815260e2fc70b4f6e40ecc0 = Add(new TextBox(), "ce05b829de815260e2fc70b4f6e40ecc0", 415, 95, 200);
			cd35a64015a1f2075cc0f4eb5b168a062 = Add(new CheckBox { Text = "Sender contains:" }, "cd35a64015a1f2075cc0f4eb5b168a062", 280, 125, 130);
			cab31499bd775bc06d779d534da6f3de9 = Add(new TextBox(), "cab31499bd775bc06d779d534da6f3de9", 415, 125, 200);
			c265d61f016743edaf5a8dd7269296ace = Add(new CheckBox { Text = "To contains:" }, "c265d61f016743edaf5a8dd7269296ace", 280, 155, 130);
			cd3099a7fa60b1ea77dc153dcbc8427c9 = Add(new TextBox(), "cd3099a7fa60b1ea77dc153dcbc8427c9", 415, 155, 200);
			ce97f39c6e0fe2ef2a109a6402208556e = Add(new CheckBox { Text = "Date from:" }, "ce97f39c6e0fe2ef2a109a6402208556e", 280, 185, 130);
			ced8b5bebcdf9660f120b515b9bb93dd4 = Add(new DateTimePicker { Format = DateTimePickerFormat.Short }, "ced8b5bebcdf9660f120b515b9bb93dd4", 415, 185, 200);
			AddLabel("to:", 380, 218);
			c1ef1484198a323dab7ae50bfa7fc1d9f = Add(new DateTimePicker { Format = DateTimePickerFormat.Short }, "c1ef1484198a323dab7ae50bfa7fc1d9f", 415, 215, 200);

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
