using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObroVik.MSO
{
	/// <summary>
	/// Shows an error to the user in a modal dialog: the message with the error's own text, an
	/// explanation, and a "Details" section with the full exception.
	/// </summary>
	internal sealed class OBDELIXExceptionManager
	{
		/// <summary>
		/// Which of the dialog's buttons is the default one; Default is the first button.
		/// </summary>
		public enum UserErrorDefaultButton
		{
			Default = 0
		}

		private OBDELIXExceptionManager()
		{
		}

		/// <summary>
		/// Shows the dialog modally and returns the button the user chose.
		/// </summary>
		public static DialogResult ShowDialog(string message, string details, Exception exception, MessageBoxButtons buttons, MessageBoxIcon icon, UserErrorDefaultButton defaultButton)
		{
			using (ExceptionForm form = new ExceptionForm(message, details, exception, buttons, icon))
			{
				return form.ShowDialog();
			}
		}

		private sealed class ExceptionForm : Form
		{
			private TextBox detailsBox;
			private Button detailsButton;
			private Button focusButton;

			public ExceptionForm(string message, string details, Exception exception, MessageBoxButtons buttons, MessageBoxIcon icon)
			{
				this.Text = (exception != null && exception.Source != null && exception.Source != string.Empty) ? exception.Source : "Error";
				this.FormBorderStyle = FormBorderStyle.FixedDialog;
				this.StartPosition = FormStartPosition.CenterScreen;
				this.MinimizeBox = false;
				this.MaximizeBox = false;
				this.ShowInTaskbar = false;
				this.TopMost = true;
				this.AutoSize = true;
				this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
				this.Padding = new Padding(10);

				TableLayoutPanel layout = new TableLayoutPanel();
				layout.AutoSize = true;
				layout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
				layout.ColumnCount = 2;

				PictureBox picture = new PictureBox();
				picture.Size = new Size(32, 32);
				picture.Image = GetIcon(icon);
				layout.Controls.Add(picture, 0, 0);
				layout.SetRowSpan(picture, 2);

				// The innermost message is the one that names the cause; wrappers only say where
				// the error came from.
				Label messageLabel = new Label();
				messageLabel.AutoSize = true;
				messageLabel.MaximumSize = new Size(420, 0);
				messageLabel.Text = message + ((exception != null) ? exception.GetBaseException().Message : string.Empty);
				layout.Controls.Add(messageLabel, 1, 0);

				Label detailsLabel = new Label();
				detailsLabel.AutoSize = true;
				detailsLabel.MaximumSize = new Size(420, 0);
				detailsLabel.Margin = new Padding(3, 10, 3, 3);
				detailsLabel.Text = details;
				layout.Controls.Add(detailsLabel, 1, 1);

				this.detailsBox = new TextBox();
				this.detailsBox.Multiline = true;
				this.detailsBox.ReadOnly = true;
				this.detailsBox.ScrollBars = ScrollBars.Both;
				this.detailsBox.WordWrap = false;
				this.detailsBox.Size = new Size(460, 160);
				this.detailsBox.Text = (exception != null) ? exception.ToString() : string.Empty;
				this.detailsBox.Visible = false;
				layout.Controls.Add(this.detailsBox, 0, 2);
				layout.SetColumnSpan(this.detailsBox, 2);

				FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
				buttonPanel.AutoSize = true;
				buttonPanel.FlowDirection = FlowDirection.RightToLeft;
				buttonPanel.Anchor = AnchorStyles.Right;
				layout.Controls.Add(buttonPanel, 0, 3);
				layout.SetColumnSpan(buttonPanel, 2);

				DialogResult[] results = GetResults(buttons);
				Button[] dialogButtons = new Button[results.Length];
				for (int i = 0; i < results.Length; i++)
				{
					dialogButtons[i] = new Button();
					dialogButtons[i].Text = results[i].ToString();
					dialogButtons[i].DialogResult = results[i];
					if (results[i] == DialogResult.Cancel)
						this.CancelButton = dialogButtons[i];
				}
				// RightToLeft flow: added last to first so the first button stands on the left.
				for (int i = results.Length - 1; i >= 0; i--)
					buttonPanel.Controls.Add(dialogButtons[i]);
				// A single button also closes the dialog with Esc.
				if (this.CancelButton == null && dialogButtons.Length == 1)
					this.CancelButton = dialogButtons[0];

				this.detailsButton = new Button();
				this.detailsButton.Text = "Details >>";
				this.detailsButton.Click += new EventHandler(this.DetailsButtonClick);
				buttonPanel.Controls.Add(this.detailsButton);

				this.AcceptButton = dialogButtons[0];
				this.focusButton = dialogButtons[0];

				this.Controls.Add(layout);
			}

			protected override void OnShown(EventArgs e)
			{
				base.OnShown(e);
				this.focusButton.Focus();
			}

			private void DetailsButtonClick(object sender, EventArgs e)
			{
				this.detailsBox.Visible = !this.detailsBox.Visible;
				this.detailsButton.Text = this.detailsBox.Visible ? "Details <<" : "Details >>";
			}

			private static DialogResult[] GetResults(MessageBoxButtons buttons)
			{
				switch (buttons)
				{
					case MessageBoxButtons.OKCancel:
						return new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
					case MessageBoxButtons.AbortRetryIgnore:
						return new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
					case MessageBoxButtons.YesNoCancel:
						return new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
					case MessageBoxButtons.YesNo:
						return new DialogResult[] { DialogResult.Yes, DialogResult.No };
					case MessageBoxButtons.RetryCancel:
						return new DialogResult[] { DialogResult.Retry, DialogResult.Cancel };
					default:
						return new DialogResult[] { DialogResult.OK };
				}
			}

			private static Image GetIcon(MessageBoxIcon icon)
			{
				switch (icon)
				{
					case MessageBoxIcon.Error:
						return SystemIcons.Error.ToBitmap();
					case MessageBoxIcon.Question:
						return SystemIcons.Question.ToBitmap();
					case MessageBoxIcon.Warning:
						return SystemIcons.Warning.ToBitmap();
					case MessageBoxIcon.Information:
						return SystemIcons.Information.ToBitmap();
					default:
						return null;
				}
			}
		}
	}
}
