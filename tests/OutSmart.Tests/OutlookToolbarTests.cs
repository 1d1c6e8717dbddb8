// OutSmart's toolbars as the stand-in Outlook loads the add-in (OutlookFixture): the start, the
// explorer's selection change and folder switch, a mail inspector, and the shutdown.
using System;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OutlookHost;
using QuasaRa.Addins.Common;
using Xunit;

namespace OutSmart.Tests
{
	[Collection("QuasaRa service")]
	public class OutlookToolbarTests
	{
		[Fact]
		public void Start_adds_the_explorer_toolbar_and_a_mail_inspector_gets_its_own_unless_Word_edits_the_mail()
		{
			OutlookFixture.Run(outlook =>
			{
				CommandBar bar = outlook.Bar();
				Assert.True(bar.Visible && bar.Enabled);
				Assert.Equal(MsoBarPosition.msoBarTop, bar.Position);
				Assert.Equal(3, bar.Controls.Count);
				CommandBarButton add = outlook.BarControl<CommandBarButton>(bar, 1);
				Assert.Equal("Add E-mail(s) to QuasaRa...", add.Caption);
				Assert.Equal("Add the selected e-mail(s) to QuasaRa", add.TooltipText);
				CommandBarButton book = outlook.BarControl<CommandBarButton>(bar, 2);
				Assert.True(book.BeginGroup);
				Assert.Equal("Open the QuasaRa address book.", book.TooltipText);
				Assert.Equal(MsoControlType.msoControlComboBox, outlook.BarControl<CommandBarComboBox>(bar, 3).Type);

				Inspector inspector = outlook.Open(outlook.Mail("Support contract renewal"));
				CommandBar mailBar = outlook.Bar(OutlookFixture.InspectorBarName, inspector);
				Assert.True(mailBar.Visible);
				Assert.Equal("Send and Add to QuasaRa...", outlook.BarControl<CommandBarButton>(mailBar, 1).Caption);
				Assert.Equal("Open the QuasaRa Address Book", outlook.BarControl<CommandBarButton>(mailBar, 2).TooltipText);
				Assert.Equal(MsoControlType.msoControlComboBox, outlook.BarControl<CommandBarComboBox>(mailBar, 3).Type);

				Inspector word = outlook.Open(outlook.Mail("Website relaunch: kick-off meeting"));
				Assert.False(outlook.Bar(OutlookFixture.InspectorBarName, word).Visible);
			});
		}

		[Fact]
		public void An_add_in_connected_after_startup_shows_its_explorer_toolbar()
		{
			OutlookFixture.Run(outlook =>
			{
				COMAddIn addIn = outlook.Application.COMAddIns.Cast<COMAddIn>().Single();
				addIn.Connect = false;
				Assert.Throws<ArgumentException>(() => outlook.Bar());

				addIn.Connect = true;
				Assert.True(outlook.Bar().Visible);
				Assert.Equal("Add E-mail(s) to QuasaRa...", outlook.BarControl<CommandBarButton>(outlook.Bar(), 1).Caption);
			});
		}

		[Fact]
		public void Selection_change_sets_the_Add_button_for_none_one_and_several_mails()
		{
			OutlookFixture.Run(outlook =>
			{
				CommandBarButton add = outlook.BarControl<CommandBarButton>(outlook.Bar(), 1);
				object[] mails = outlook.GetFolder("Inbox").Items.ToArray();

				outlook.Explorer.Select(mails);
				Assert.Equal(new object[] { "Add 3 E-mails to QuasaRa...", MsoButtonStyle.msoButtonIconAndCaption, true }, new object[] { add.Caption, add.Style, add.Enabled });
				outlook.Explorer.Select(new[] { mails[1] });
				Assert.Equal(new object[] { "Add E-mail to QuasaRa...", MsoButtonStyle.msoButtonIconAndCaption, true }, new object[] { add.Caption, add.Style, add.Enabled });
				outlook.Explorer.Select(new object[0]);
				Assert.Equal(new object[] { "Add E-mail(s) to QuasaRa...", MsoButtonStyle.msoButtonCaption, false }, new object[] { add.Caption, add.Style, add.Enabled });
			});
		}

		[Fact]
		public void Folder_switch_reads_the_selection_again_and_disables_the_bar_on_a_folder_without_view()
		{
			OutlookFixture.Run(outlook =>
			{
				CommandBar bar = outlook.Bar();
				CommandBarButton add = outlook.BarControl<CommandBarButton>(bar, 1);
				Assert.True(add.Enabled);

				outlook.Explorer.CurrentFolder = outlook.GetFolder("Sent Items");
				Assert.Equal(new object[] { MsoButtonStyle.msoButtonCaption, false }, new object[] { add.Style, add.Enabled });
				Assert.True(bar.Enabled);

				outlook.Explorer.CurrentFolder = outlook.Application.Session.Store.Root;
				Assert.False(bar.Enabled);

				outlook.Explorer.CurrentFolder = outlook.GetFolder("Inbox");
				Assert.True(bar.Enabled);
			});
		}

		[Fact]
		public void Shutdown_closes_the_QuasaRa_windows_and_disconnects_the_add_in()
		{
			OutlookFixture.Run(outlook =>
			{
				outlook.OnDialog(f => f is QuasaRa.Addins.Common.XtraFormLogin, f =>
				{
					OutlookFixture.Find<TextBox>(f, "textEmailAddress").Text = "anna.berg@example.com";
					OutlookFixture.Find<TextBox>(f, "textPassword").Text = "secret1";
					OutlookFixture.Find<Button>(f, "btnLogin").PerformClick();
				});
				outlook.BarControl<CommandBarButton>(outlook.Bar(), 2).Execute();
				Form book = (Form)WindowManager.WindowList["Address Book"];
				Assert.True(book.Visible);
				ConnectionPointContainer[] sources = { outlook.Application, outlook.Application.Session, outlook.Application.Explorers, outlook.Application.Inspectors, outlook.Application.Reminders };
				Assert.NotEmpty(Sinks(sources));

				outlook.Application.Quit();

				Assert.True(book.IsDisposed);
				Assert.Empty(WindowManager.WindowList);
				Assert.Empty(Sinks(sources));
			});
		}

		/// <summary>
		/// The add-in's sinks advised on the host objects' connection points.
		/// </summary>
		private static object[] Sinks(ConnectionPointContainer[] sources)
		{
			ArrayList sinks = new ArrayList();
			foreach (ConnectionPointContainer source in sources)
			{
				UCOMIEnumConnectionPoints points;
				source.EnumConnectionPoints(out points);
				UCOMIConnectionPoint[] point = new UCOMIConnectionPoint[1];
				int fetched;
				while (points.Next(1, point, out fetched) == 0)
				{
					UCOMIEnumConnections connections;
					point[0].EnumConnections(out connections);
					CONNECTDATA[] connection = new CONNECTDATA[1];
					while (connections.Next(1, connection, out fetched) == 0)
					{
						if (!(connection[0].pUnk is EventDelegate))
						{
							sinks.Add(connection[0].pUnk);
						}
					}
				}
			}
			return sinks.ToArray();
		}
	}
}
