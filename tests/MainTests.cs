/*
 * xUnit tests drive real Main windows on the test thread. SearchService starts the Python search
 * service once for the whole class, and each test deletes the saved list file and opens a fresh
 * Main. A 50 ms timer sends every newly visible form other than Main to Answer, which records
 * message box text and presses OK, or else hands the form to the test's dialog handler. Until
 * pumps messages between its checks, so modal dialogs, downloads and the player's timer-raised
 * events keep running while a test waits.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AxWMPLib;
using Xunit;

namespace MusicPlay.Tests
{
	// Runs the search service stand-in from stubs/ on the port that the SearchUrl setting names.
	public sealed class SearchService : IDisposable
	{
		/// <summary>
		/// This is read once, when the class is first used, so SearchUrl must hold an absolute URL.
		/// </summary>
		public static readonly Uri Url = new Uri(ConfigurationManager.AppSettings["SearchUrl"]);

		/// <summary>
		/// The constructor sets this to the stubs folder path, and tests compare downloaded bytes
		/// with song files under it.
		/// </summary>
		public static string Stubs;

		private readonly Process process;

		public SearchService()
		{
			DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			// Walks up from the build folder, so the build folder or one of its ancestors must
			// contain a stubs folder.
			while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
			{
				dir = dir.Parent;
			}
			Stubs = Path.Combine(dir.FullName, "stubs");
			process = Process.Start(new ProcessStartInfo("python3", $"\"{Stubs}/search_service.py\" {Url.Port}") { UseShellExecute = false });
			// Blocks until a TCP connection to the service's port succeeds; if that takes longer
			// than Until's 15 seconds, the fixture fails.
			MainTests.Until(delegate
			{
				try
				{
					new TcpClient(Url.Host, Url.Port).Close();
					return true;
				}
				catch (SocketException)
				{
					return false;
				}
			});
		}

		public void Dispose()
		{
			// The service lives for the whole test class and is stopped here after the class's
			// last test.
			if (!process.HasExited)
			{
				process.Kill();
			}
		}
	}

	// Each test drives the main window as the program joins it: its menus, its dialogs and its player.
	public sealed class MainTests : IClassFixture<SearchService>, IDisposable
	{
		/// <summary>
		/// The file is deleted before every test, so each Main starts without a saved list, and
		/// tests can read back what was saved or exported.
		/// </summary>
		private static readonly string listFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "List.music");

		private static readonly string song = "一百万个可能";

		private readonly Main main;

		/// <summary>
		/// Holds every Main a test opens, including restarts, so that Dispose releases all of them.
		/// </summary>
		private readonly List<Main> mains = new List<Main>();

		private readonly List<string> messages = new List<string>();

		/// <summary>
		/// Holds the forms already handed to Answer; because Add returns false for a repeat, no
		/// dialog is answered on two ticks.
		/// </summary>
		private readonly HashSet<Form> answered = new HashSet<Form>();

		/// <summary>
		/// This is a Forms timer, so its ticks run on the UI thread, including inside a modal
		/// dialog's own loop.
		/// </summary>
		private readonly System.Windows.Forms.Timer answerTimer = new System.Windows.Forms.Timer { Interval = 50 };

		/// <summary>
		/// Handles dialogs other than message boxes; a test must set it before it opens such a
		/// dialog.
		/// </summary>
		private Action<Form> dialog;

		public MainTests()
		{
			File.Delete(listFile);
			main = Start();
			answerTimer.Tick += delegate
			{
				// ToArray takes a snapshot, because answering can close forms and change OpenForms
				// during enumeration.
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !(f is Main) && f.Visible && answered.Add(f)).ToArray())
				{
					// BeginInvoke lets the tick return first, so Answer runs later from whatever
					// loop is pumping, including the loop of a modal dialog.
					form.BeginInvoke(new Action(() => Answer(form)));
				}
			};
			answerTimer.Start();
		}

		public void Dispose()
		{
			answerTimer.Dispose();
			mains.ForEach(m => m.Dispose());
		}

		/// <summary>
		/// Polls done while pumping messages, and fails the test after 15 seconds.
		/// </summary>
		internal static void Until(Func<bool> done)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!done())
			{
				Assert.True(watch.ElapsedMilliseconds < 15000, "timed out");
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		// A message box's text is kept and its OK pressed; any other dialog goes to the test's handler.
		private void Answer(Form form)
		{
			// Only message boxes are taken to have a private msgbox_text field; any other form
			// goes to dialog.
			FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			if (text == null)
			{
				dialog(form);
				return;
			}
			messages.Add((string)text.GetValue(form));
			Press(form, "OK");
		}

		private Main Start()
		{
			Main started = new Main();
			mains.Add(started);
			started.Show();
			return started;
		}

		/// <summary>
		/// Lists every descendant depth-first, each parent before its children.
		/// </summary>
		private static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

		/// <summary>
		/// Takes the first control with that Name among all descendants and throws if none has it.
		/// </summary>
		private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

		private static void Press(Control form, string text) => All(form).OfType<Button>().First(b => b.Text == text).PerformClick();

		private static AxWindowsMediaPlayer Player(Main form) => Find<AxWindowsMediaPlayer>(form, "axPlayMp3");

		/// <summary>
		/// Chooses a context menu item by its text, as a right-click choice would.
		/// </summary>
		private static void Click(ListView list, string text) => list.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();

		/// <summary>
		/// Selecting a row does not clear earlier selections, so two calls leave two rows selected,
		/// which the delete test relies on.
		/// </summary>
		private static void Select(ListView list, int index)
		{
			list.Items[index].Selected = true;
			list.Items[index].Focused = true;
		}

		/// <summary>
		/// Column 1 of each playlist row holds the song name.
		/// </summary>
		private static string[] Names(Main form) => form.lv_MusicList.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();

		/// <summary>
		/// For example, Link("稻香") gives /music/稻香.flac.
		/// </summary>
		private static string Link(string name) => "/music/" + name + ".flac";

		private void Playlist(params string[] names)
		{
			foreach (string name in names)
			{
				// Adds rows directly, without the add dialog, using the same number, name and
				// address columns that the dialog writes.
				main.lv_MusicList.Items.Add(new ListViewItem(new[] { (main.lv_MusicList.Items.Count + 1).ToString(), name, Link(name) }));
			}
		}

		// Types the keyword and presses Enter, then waits for the search link to come back.
		private void Search(string keyword)
		{
			Find<TextBox>(main, "text_search").Text = keyword;
			main.AcceptButton.PerformClick();
			// The search is over once link_search is enabled again, after TaskDown has called
			// upLink.
			Until(() => main.link_search.Enabled);
		}

		private static void PlaysNow(Main form, string name, string link)
		{
			// The title shows the playing song's name inside brackets after a fixed prefix.
			Until(() => form.Text == "音乐播放器 V01 【 " + name + " 】");
			Assert.Equal(link, Player(form).URL);
		}

		[Fact]
		public void PlaylistSavedOnCloseIsLoadedAndPlayedAtNextStart()
		{
			Playlist("晴天", "稻香");
			main.Close();
			// Closing first asks whether to save; Answer presses OK, and a confirmation that the
			// list was saved follows.
			Assert.Equal(new[] { "窗口关闭后，播放列表将会消失！是否现在保存", "歌曲列表保存完毕!" }, messages);
			Main next = Start();
			Assert.Equal(new[] { "晴天", "稻香" }, Names(next));
			Assert.Equal("播放列表(2)", next.groupBox1.Text);
			// The restarted window plays the last loaded row, 稻香.
			PlaysNow(next, "稻香", Link("稻香"));
		}

		[Fact]
		public void SearchListsTheMatchesAndGivesTheLinkBack()
		{
			Search(song);
			ListViewItem row = main.lv_MusicDown.Items.Cast<ListViewItem>().Single();
			// The first three columns are number, title and singer; column 3 holds the download
			// link.
			Assert.Equal(new[] { "1", song, "克丽丝汀" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));
			// The returned link must serve the same bytes as the service's song file.
			Assert.Equal(File.ReadAllBytes(Path.Combine(SearchService.Stubs, "songs", "yibaiwan.flac")), new WebClient().DownloadData(row.SubItems[3].Text));
			Assert.Equal("搜索(默认搜索酷狗无损音质)", main.link_search.Text);
			// A keyword with no match leaves the results empty and raises no message.
			Search("没有这首歌");
			Assert.Empty(main.lv_MusicDown.Items);
			// An empty keyword is refused with a message box.
			Search("");
			Assert.Equal(new[] { "错误,请先输入曲名!" }, messages);
		}

		[Fact]
		public void ClearEmptiesTheResults()
		{
			Search(song);
			Click(main.lv_MusicDown, "清空列表");
			Assert.Empty(main.lv_MusicDown.Items);
		}

		[Fact]
		public void CopyPutsTheLinkOnTheClipboard()
		{
			Search(song);
			Select(main.lv_MusicDown, 0);
			Click(main.lv_MusicDown, "复制地址");
			Assert.Equal(main.lv_MusicDown.Items[0].SubItems[3].Text, Clipboard.GetText());
		}

		[Fact]
		public void DownloadSavesTheSelectedSong()
		{
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			string state = null;
			dialog = delegate (Form form)
			{
				Assert.Equal(song, Find<Label>(form, "lbl_name").Text);
				Find<TextBox>(form, "text_folder").Text = folder;
				Press(form, "下载");
				// The download runs asynchronously, so this waits until the state label no longer
				// shows the in-progress text, which catches both success and failure.
				Until(() => !Find<Label>(form, "lbl_state").Text.StartsWith("正在"));
				state = Find<Label>(form, "lbl_state").Text;
				form.Close();
			};
			Search(song);
			Click(main.lv_MusicDown, "下载音乐");
			// With no row selected, the menu only shows a message and opens no dialog.
			Assert.Equal(new[] { "请先选中一行歌曲!" }, messages);
			Select(main.lv_MusicDown, 0);
			Click(main.lv_MusicDown, "下载音乐");
			Assert.Equal("下载完成!", state);
			Assert.Equal(File.ReadAllBytes(Path.Combine(SearchService.Stubs, "songs", "yibaiwan.flac")), File.ReadAllBytes(Path.Combine(folder, song + ".flac")));
		}

		[Fact]
		public void AddResultAppendsItOnceToThePlaylist()
		{
			Search(song);
			Select(main.lv_MusicDown, 0);
			Click(main.lv_MusicDown, "添加音乐");
			// A second add of the same result is refused with a message instead of adding a
			// duplicate row.
			Click(main.lv_MusicDown, "添加音乐");
			Assert.Equal(new[] { song }, Names(main));
			Assert.Equal(main.lv_MusicDown.Items[0].SubItems[3].Text, main.lv_MusicList.Items[0].SubItems[2].Text);
			Assert.Equal("播放列表(1)", main.groupBox1.Text);
			Assert.Equal(new[] { "添加的歌曲已经存在，无需重复添加！" }, messages);
		}

		[Fact]
		public void AuditionPlaysTheResult()
		{
			Search(song);
			Select(main.lv_MusicDown, 0);
			Click(main.lv_MusicDown, "试听音乐");
			PlaysNow(main, song, main.lv_MusicDown.Items[0].SubItems[3].Text);
		}

		[Fact]
		public void AddSongByHandAppendsTheRowAndRefusesAnEmptyName()
		{
			int rowsAfterEmpty = -1;
			dialog = delegate (Form form)
			{
				// The first press has an address but no name, so it must be refused and leave one
				// row. The second press, with the name filled in, adds the row and closes the
				// dialog.
				Find<TextBox>(form, "text_address").Text = Link("夜曲");
				Press(form, "确定");
				rowsAfterEmpty = main.lv_MusicList.Items.Count;
				Find<TextBox>(form, "text_name").Text = "夜曲";
				Press(form, "确定");
			};
			Playlist("晴天");
			Click(main.lv_MusicList, "添加歌曲");
			Assert.Equal(new[] { "错误,请先输入歌名和地址!" }, messages);
			Assert.Equal(1, rowsAfterEmpty);
			Assert.Equal(new[] { "2", "夜曲", Link("夜曲") }, main.lv_MusicList.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
			Assert.Equal("播放列表(2)", main.groupBox1.Text);
		}

		[Fact]
		public void DeleteRemovesTheSelectedRowsAndTheTrackCanBeAddedAgain()
		{
			Playlist("晴天", "稻香", "小情歌");
			Search(song);
			Select(main.lv_MusicDown, 0);
			Click(main.lv_MusicDown, "添加音乐");
			Select(main.lv_MusicList, 0);
			// Rows 0 and 3 are removed together, and removing the added result lets it be added
			// again without a duplicate message.
			Select(main.lv_MusicList, 3);
			Click(main.lv_MusicList, "删除歌曲");
			Assert.Equal(new[] { "稻香", "小情歌" }, Names(main));
			Assert.Equal("播放列表(2)", main.groupBox1.Text);
			Click(main.lv_MusicDown, "添加音乐");
			Assert.Equal(new[] { "稻香", "小情歌", song }, Names(main));
			Assert.Empty(messages);
		}

		[Fact]
		public void UpAndDownMoveTheSelectedRowOnePlace()
		{
			Playlist("晴天", "稻香", "小情歌");
			Select(main.lv_MusicList, 2);
			// Moving row 2 up swaps it with row 1; the moved row stays selected, so the move down
			// puts it back.
			Click(main.lv_MusicList, "上移歌曲");
			Assert.Equal(new[] { "晴天", "小情歌", "稻香" }, Names(main));
			Click(main.lv_MusicList, "下移歌曲");
			Assert.Equal(new[] { "晴天", "稻香", "小情歌" }, Names(main));
		}

		[Fact]
		public void ImportAppendsTheNewTracksAndCancelImportsNothing()
		{
			string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".music");
			File.WriteAllText(file, "晴天◆" + Link("晴天") + "\r\n稻香◆" + Link("稻香") + "\r\n", Encoding.Default);
			dialog = delegate (Form form)
			{
				// Types the path into the open-file dialog's name box, which is the plain ComboBox
				// whose text is still empty.
				All(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = file;
				Press(form, "Open");
			};
			Playlist("小情歌");
			Click(main.lv_MusicList, "导入歌曲列表");
			Assert.Equal(new[] { "小情歌", "晴天", "稻香" }, Names(main));
			Assert.Equal("播放列表(3)", main.groupBox1.Text);
			// Cancel must leave the three rows unchanged.
			dialog = form => Press(form, "Cancel");
			Click(main.lv_MusicList, "导入歌曲列表");
			Assert.Equal(3, main.lv_MusicList.Items.Count);
		}

		[Fact]
		public void ExportWritesOneLineARow()
		{
			Playlist("晴天", "稻香");
			Click(main.lv_MusicList, "导出音乐列表");
			// Each row becomes a name◆address line in the default encoding.
			Assert.Equal(new[] { "晴天◆" + Link("晴天"), "稻香◆" + Link("稻香") }, File.ReadAllLines(listFile, Encoding.Default));
			Assert.Equal(new[] { "导出歌曲列表完毕!" }, messages);
		}

		[Fact]
		public void ClearEmptiesThePlaylist()
		{
			Playlist("晴天", "稻香");
			Click(main.lv_MusicList, "清空歌曲");
			Assert.Empty(main.lv_MusicList.Items);
			Assert.Equal("播放列表(0)", main.groupBox1.Text);
		}

		[Fact]
		public void PlayPlaysTheSelectedSong()
		{
			Playlist("晴天", "稻香");
			Select(main.lv_MusicList, 1);
			Click(main.lv_MusicList, "播放歌曲");
			PlaysNow(main, "稻香", Link("稻香"));
		}

		[Fact]
		public void EndOfASongPlaysTheNextAndAfterTheLastTheFirst()
		{
			List<string> next = new List<string>();
			// Main's own handler is subscribed first, so each recorded URL is the song it has
			// already moved on to.
			Player(main).PlayStateChange += delegate (object sender, _WMPOCXEvents_PlayStateChangeEvent e)
			{
				if (e.newState == (int)WMPLib.WMPPlayState.wmppsMediaEnded)
				{
					next.Add(Player(main).URL);
				}
			};
			Playlist("晴天", "稻香");
			Select(main.lv_MusicList, 0);
			Click(main.lv_MusicList, "播放歌曲");
			Until(() => next.Count == 2);
			PlaysNow(main, "晴天", Link("晴天"));
			// Raises a left double click on the playlist through Control's protected
			// OnMouseDoubleClick.
			typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main.lv_MusicList, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });
			Until(() => next.Count == 3);
			// 晴天 plays and its end moves on to 稻香; 稻香's end wraps back to 晴天; the song started by
			// the double click then ends into 稻香.
			Assert.Equal(new[] { Link("稻香"), Link("晴天"), Link("稻香") }, next);
		}

		[Fact]
		public void MousePressOnThePlayerLeavesFullScreen()
		{
			AxWindowsMediaPlayer player = Player(main);
			player.fullScreen = true;
			// Raises the protected OnMouseDown, so the player fires MouseDownEvent as a real press
			// would, and the window is expected to turn fullScreen off.
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(player, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
			Assert.False(player.fullScreen);
		}
	}
}
