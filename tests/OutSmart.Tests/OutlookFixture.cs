// Runs OutSmart in the stand-in Outlook (stubs/OutlookHost) in the test process: Outlook opens the
// shipped mailbox (OutlookHost.xml) in an explorer on the Inbox, loads the class with the ProgID
// OutSmart.AddinModule as it loads an add-in, starts (OnConnection ... OnStartupComplete) and quits
// at the end. Everything runs on one STA thread of its own, so that the add-in's windows get their
// messages; a test that does not finish in time fails instead of hanging the run. Dialogs the
// add-in opens are answered by the handlers a test gives (OnDialog); any other modal dialog is
// closed and counts as a failure. The add-ins' settings file is put back as it was at the end.
//
// Tests that use it belong to the "QuasaRa service" collection: the add-in's commands reach the
// QuasaRa service stand-in through QuasaRaManager, which reads WsUrl once per process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OutlookHost;

namespace OutSmart.Tests
{
	public sealed class OutlookFixture : IDisposable
	{
		public const string ProgId = "OutSmart.AddinModule";
		public const string ExplorerBarName = "QuasaRa OutSmart";
		public const string InspectorBarName = "QuasaRa OutSmart for E-Mail";

		private readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> handlers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
		private readonly HashSet<Form> handled = new HashSet<Form>();
		private readonly HashSet<Form> seen = new HashSet<Form>();
		private readonly System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer();
		private readonly string settingsFile = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "QuasaRa"), "Settings.xml");
		private readonly string savedSettings;

		/// <summary>
		/// Starts Outlook with OutSmart on the current thread; <see cref="Run"/> gives it a thread.
		/// </summary>
		public OutlookFixture()
		{
			savedSettings = File.Exists(settingsFile) ? File.ReadAllText(settingsFile) : null;
			watcher.Interval = 50;
			watcher.Tick += delegate { WatchDialogs(); };
			watcher.Start();
			string data = Path.Combine(Path.GetDirectoryName(new Uri(typeof(OutlookApplication).Assembly.CodeBase).LocalPath), "OutlookHost.xml");
			Application = new OutlookApplication(data);
			Explorer = Application.Explorers.Add(Application.Session.GetDefaultFolder(6));
			Application.COMAddIns.Load(typeof(AddinModule).Assembly.Location, ProgId);
			Application.Start();
			DoEvents();
		}

		public OutlookApplication Application { get; private set; }
		public Explorer Explorer { get; private set; }

		/// <summary>
		/// "Caption: text" of every dialog seen, answered or closed, in order.
		/// </summary>
		public List<string> Dialogs { get; } = new List<string>();

		/// <summary>
		/// The modal dialogs no handler answered (closed with Cancel).
		/// </summary>
		public List<string> UnexpectedDialogs { get; } = new List<string>();

		/// <summary>
		/// Runs a test against a freshly started Outlook with OutSmart on an STA thread of its own
		/// and quits Outlook at the end; fails after the timeout (seconds) rather than hang.
		/// </summary>
		public static void Run(Action<OutlookFixture> test, int timeout = 120)
		{
			Exception failure = null;
			Thread thread = new Thread(delegate()
			{
				try
				{
					using (OutlookFixture outlook = new OutlookFixture())
					{
						test(outlook);
						outlook.DoEvents();
						if (outlook.UnexpectedDialogs.Count > 0)
						{
							throw new InvalidOperationException("Unexpected dialogs: " + String.Join(" | ", outlook.UnexpectedDialogs));
						}
					}
				}
				catch (Exception e)
				{
					failure = e;
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			if (!thread.Join(TimeSpan.FromSeconds(timeout)))
			{
				throw new TimeoutException("The Outlook test did not finish in " + timeout + " s.");
			}
			if (failure != null)
			{
				throw new Exception(failure.Message, failure);
			}
		}

		/// <summary>
		/// A mail of a folder (the Inbox if none is given) by its subject.
		/// </summary>
		public Microsoft.Office.Interop.Outlook.MailItemClass Mail(string subject, Folder folder = null)
		{
			return (folder ?? Application.Session.GetDefaultFolder(6)).Items.Cast<Microsoft.Office.Interop.Outlook.MailItemClass>().Single(m => m.Subject == subject);
		}

		/// <summary>
		/// A folder by its path below the mailbox ("Inbox", "Sent Items" ...).
		/// </summary>
		public Folder GetFolder(string path)
		{
			return Application.Session.Store.GetFolder(path);
		}

		/// <summary>
		/// The add-in's bar in a window (the explorer if none is given).
		/// </summary>
		public CommandBar Bar(string name = ExplorerBarName, Window window = null)
		{
			return (window ?? Explorer).CommandBars[name];
		}

		/// <summary>
		/// The control at a 1-based position of a bar: on both bars 1 is the Add button, 2 the
		/// Address Book button, 3 the contact search combo box.
		/// </summary>
		public T BarControl<T>(CommandBar bar, int index) where T : CommandBarControl
		{
			return (T)bar.Controls[index];
		}

		/// <summary>
		/// Opens an item in an inspector, as a double-click on it does.
		/// </summary>
		public Inspector Open(object item)
		{
			Inspector inspector = Application.Inspectors.Add(item);
			DoEvents();
			return inspector;
		}

		/// <summary>
		/// Answers the next dialog that matches: when it shows, the action runs (posted to the
		/// dialog, so that it may open further dialogs). Give the handlers before the action that
		/// opens the dialogs.
		/// </summary>
		public void OnDialog(Func<Form, bool> match, Action<Form> action)
		{
			handlers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(match, action));
		}

		/// <summary>
		/// Answers the next MessageBox whose text contains the given text with OK.
		/// </summary>
		public void OnMessage(string text)
		{
			OnDialog(f => DialogText(f).Contains(text), f => f.DialogResult = DialogResult.OK);
		}

		/// <summary>
		/// The text a dialog shows: a MessageBox's message, else the caption.
		/// </summary>
		public static string DialogText(Form form)
		{
			FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			return message != null ? (string)message.GetValue(form) : form.Text;
		}

		/// <summary>
		/// A control of a form by its name, e.g. Find&lt;TextBox&gt;(form, "textPassword").
		/// </summary>
		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// Lets the windows handle their pending messages.
		/// </summary>
		public void DoEvents()
		{
			for (int i = 0; i < 5; i++)
			{
				System.Windows.Forms.Application.DoEvents();
			}
		}

		/// <summary>
		/// Quits Outlook (if the test did not) and puts the settings file back.
		/// </summary>
		public void Dispose()
		{
			try
			{
				Application.Quit();
				DoEvents();
			}
			finally
			{
				watcher.Stop();
				watcher.Dispose();
				foreach (Form form in OwnForms())
				{
					form.Dispose();
				}
				if (savedSettings != null)
				{
					File.WriteAllText(settingsFile, savedSettings);
				}
				else if (File.Exists(settingsFile))
				{
					File.Delete(settingsFile);
				}
			}
		}

		/// <summary>
		/// The open forms of this thread, the one Outlook runs on.
		/// </summary>
		private static Form[] OwnForms()
		{
			return System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToArray();
		}

		private void WatchDialogs()
		{
			foreach (Form form in OwnForms())
			{
				if (!form.Visible || form.IsDisposed || handled.Contains(form))
				{
					continue;
				}
				int index = handlers.FindIndex(h => h.Key(form));
				if (index >= 0)
				{
					Action<Form> action = handlers[index].Value;
					handlers.RemoveAt(index);
					handled.Add(form);
					Dialogs.Add(form.Text + ": " + DialogText(form));
					form.BeginInvoke(action, form);
				}
				else if (form.Modal && !seen.Add(form))
				{
					handled.Add(form);
					Dialogs.Add(form.Text + ": " + DialogText(form));
					UnexpectedDialogs.Add(form.Text + ": " + DialogText(form));
					form.DialogResult = DialogResult.Cancel;
				}
			}
		}
	}
}
