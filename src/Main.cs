/*
 * Main form with three parts: a playlist list view, a search-result list view and a Windows Media
 * Player control. A background TaskDown worker fills the search list, reaching the UI through the
 * UpdateDown and UpdateSearch callbacks, which marshal with Invoke. The playlist is read from
 * List.music in the application directory on load and written back on export or close, one
 * "name◆url" line per track. musicList holds one duplicate key per playlist row. playIndex names
 * the playlist row that PlayStateChange starts when the current track ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Media;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace MusicPlay
{
	public partial class Main : Form
	{
		/// <summary>
		/// Has the signature of UpdateSearch, which is handed to TaskDown.upLink.
		/// </summary>
		public delegate void UpdateLink(bool status);

		/// <summary>
		/// Has the signature of UpdateDown, which is handed to TaskDown.update.
		/// </summary>
		public delegate void UpdateListDown(ListViewItem item);

		/// <summary>
		/// Holds the latest search thread; each search click replaces it with a new one.
		/// </summary>
		private Thread thread;

		private Thread threadPlay;

		/// <summary>
		/// Duplicate keys of the playlist rows: for an http address the text after its last '/', so
		/// a link ending in "/abc.flac" gives "abc.flac"; any other path is kept whole.
		/// </summary>
		private List<string> musicList = new List<string>();

		/// <summary>
		/// Row of lv_MusicList to start when the current track ends; PlayStateChange wraps it to 0
		/// once it passes the last row.
		/// </summary>
		private int playIndex;

		/// <summary>
		/// Track name that PlayStateChange writes into the window title.
		/// </summary>
		private string playName = "";

		private IContainer components;

		private ColumnHeader columnHeader1;

		private ColumnHeader columnHeader2;

		private ImageList imageList1;

		private ColumnHeader columnHeader3;

		private ContextMenuStrip Menu_List;

		private ToolStripMenuItem tsm_musicListAdd;

		private ToolStripMenuItem tsm_musicListDel;

		private ToolStripMenuItem tsm_musicListUp;

		private ToolStripMenuItem tsm_musicListDown;

		private ToolStripMenuItem tsm_musicListInput;

		private ToolStripMenuItem tsm_musicListClear;

		private GroupBox groupBox2;

		private TextBox text_search;

		private Label label1;

		private ColumnHeader columnHeader4;

		private ColumnHeader columnHeader5;

		private ColumnHeader columnHeader6;

		private ColumnHeader columnHeader7;

		private ContextMenuStrip Menu_DownList;

		private ToolStripMenuItem tsl_downLoad;

		private ToolStripMenuItem tsl_addmusic;

		private ToolStripMenuItem tsl_clearDownList;

		private ToolStripMenuItem tsl_testMusic;

		private ToolStripMenuItem tsl_copyMusicUrl;

		private NotifyIcon notifyIcon_msg;

		private ToolStripMenuItem tsm_musicListExport;

		public GroupBox groupBox1;
		public ListView lv_MusicDown;
		public ListView lv_MusicList;
		public LinkLabel link_search;
        private AxWMPLib.AxWindowsMediaPlayer axPlayMp3;
        private ToolStripMenuItem tsm_musicListPlay;
        private System.Windows.Forms.Timer timer_scroll;

		public Main()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Called from the search thread when it finishes; Invoke runs the change on the UI thread.
		/// false does nothing, so the link stays disabled.
		/// </summary>
		public void UpdateSearch(bool status)
		{
			if (status)
			{
				Invoke(new ThreadStart(delegate
				{
					link_search.Text = "搜索(默认搜索酷狗无损音质)";
					link_search.Enabled = true;
				}));
			}
		}

		/// <summary>
		/// Called from the search thread once per result; Invoke blocks that thread until the row
		/// is added on the UI thread.
		/// </summary>
		public void UpdateDown(ListViewItem item)
		{
			Invoke(new ThreadStart(delegate
			{
				lv_MusicDown.Items.Add(item);
			}));
		}

		/// <summary>
		/// Rows are numbered by file line (i + 1), so a skipped duplicate leaves a gap in the
		/// numbers. An empty file leaves the group title unchanged.
		/// </summary>
		private void Main_Load(object sender, EventArgs e)
		{
			string listFile = "";
			if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\List.music"))
			{
				listFile = AppDomain.CurrentDomain.BaseDirectory + "\\List.music";
			}
			if (listFile != null && listFile != "")
			{
                string[] items = System.IO.File.ReadAllLines(listFile, Encoding.Default);
				if (items.Length > 0)
				{
					for (int i = 0; i < items.Length; i++)
					{
						string line = items[i];
						// Each line must be "name◆link"; a line without '◆' makes parts[1] throw
						// and stops the load.
						string[] parts = line.Split('◆');
						ListViewItem listViewItem = new ListViewItem((i + 1).ToString());
						listViewItem.SubItems.Add(parts[0]);
						listViewItem.SubItems.Add(parts[1]);
						// As on add and import, the duplicate key is the text after the last '/'.
						string key = parts[1];
						if (key.Contains("http"))
						{
							key = key.Substring(key.LastIndexOf("/")).Replace("/", string.Empty);
						}
						if (!musicList.Contains(key))
						{
							musicList.Add(key);
							// Each new track replaces the player's playlist with one holding only
							// itself and starts it, so after the loop the last unique line is the
							// one playing and playName holds its name.
							axPlayMp3.currentPlaylist = axPlayMp3.newPlaylist("酷狗列表", "");
							axPlayMp3.currentPlaylist.appendItem(axPlayMp3.newMedia(parts[1]));
							axPlayMp3.Ctlcontrols.play();
							playName = parts[0];
							lv_MusicList.Items.Add(listViewItem);
						}
					}
					groupBox1.Text = "播放列表(" + lv_MusicList.Items.Count + ")";
				}
			}
		}

		/// <summary>
		/// Clears the old results and runs the search on a background thread, so the window keeps
		/// responding while rows arrive.
		/// </summary>
		private void link_search_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			lv_MusicDown.Items.Clear();
			if (text_search.Text != "" && text_search.Text != null)
			{
				// Stays disabled until the worker calls UpdateSearch(true).
				link_search.Enabled = false;
				link_search.Text = "正在搜索中...";
				// The callbacks are set before the thread starts, so the worker can report back
				// from its first result.
				TaskDown.update = UpdateDown;
				TaskDown.upLink = UpdateSearch;
				thread = new Thread(delegate ()
				{
					new TaskDown(text_search.Text, 1);
				});
				thread.IsBackground = true;
				thread.Start();
			}
			else
			{
				MessageBox.Show("错误,请先输入曲名!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void tsl_clearDownList_Click(object sender, EventArgs e)
		{
			lv_MusicDown.Items.Clear();
		}

		private void tsl_copyMusicUrl_Click(object sender, EventArgs e)
		{
			// Copies the address column (sub-item 3) of the first selected result.
			if (lv_MusicDown.Items.Count > 0 && lv_MusicDown.SelectedIndices != null && lv_MusicDown.SelectedIndices.Count > 0)
			{
				string url = lv_MusicDown.Items[lv_MusicDown.SelectedIndices[0]].SubItems[3].Text;
				Clipboard.SetDataObject(url);
				// The notify icon must be visible for the balloon to show; showing it raises
				// BalloonTipShown, which plays the tip sound.
				notifyIcon_msg.Visible = true;
				string message = string.Format("地址已复制【{0}】", url);
				notifyIcon_msg.ShowBalloonTip(1500, "提示", message, ToolTipIcon.Info);
			}
		}

		private void notifyIcon_msg_BalloonTipShown(object sender, EventArgs e)
		{
			// The sound plays only if the file exists; SoundPlayer.Play returns without waiting
			// for it to finish.
			string soundFile = AppDomain.CurrentDomain.BaseDirectory + "\\TipShownMsg.wav";
			if (System.IO.File.Exists(soundFile))
			{
				new SoundPlayer(soundFile).Play();
			}
		}

		private void tsl_downLoad_Click(object sender, EventArgs e)
		{
			// MusicDown opens as a modal dialog owned by this form, and only when a result row is
			// selected.
			if (lv_MusicDown.SelectedItems.Count > 0)
			{
				new MusicDown
				{
					Owner = this
				}.ShowDialog();
			}
			else
			{
				MessageBox.Show("请先选中一行歌曲!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Adds the first selected result to the playlist, numbered after the existing rows. The
		/// group title is refreshed even when nothing is selected.
		/// </summary>
		private void tsl_addmusic_Click(object sender, EventArgs e)
		{
			if (lv_MusicDown.Items.Count > 0)
			{
				if (lv_MusicDown.SelectedIndices != null && lv_MusicDown.SelectedIndices.Count > 0)
				{
					string number = (lv_MusicList.Items.Count + 1).ToString();
					string name = lv_MusicDown.Items[lv_MusicDown.SelectedIndices[0]].SubItems[1].Text;
					string url = lv_MusicDown.Items[lv_MusicDown.SelectedIndices[0]].SubItems[3].Text;
					string key = url;
					if (key.Contains("http"))
					{
						key = key.Substring(key.LastIndexOf("/")).Replace("/", string.Empty);
					}
					if (!musicList.Contains(key))
					{
						musicList.Add(key);
						lv_MusicList.Items.Add(new ListViewItem(new string[3]
						{
							number,
							name,
							url
						}));
					}
					else
					{
						MessageBox.Show("添加的歌曲已经存在，无需重复添加！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
					}
				}
				groupBox1.Text = "播放列表(" + lv_MusicList.Items.Count + ")";
			}
		}

		private void tsm_musicListDel_Click(object sender, EventArgs e)
		{
			ListView.ListViewItemCollection items = lv_MusicList.Items;
			ListView.SelectedListViewItemCollection selectedItems = lv_MusicList.SelectedItems;
			// Loops over a copy of the rows, so each selected row can be removed together with its
			// duplicate key, and the track can be added again.
			foreach (ListViewItem item in new System.Collections.ArrayList(items))
			{
				if (selectedItems.Contains(item))
				{
					// Looked up on each pass, because earlier removals shift the indexes of the
					// rows after them.
					int index = items.IndexOf(item);
					if (selectedItems.Count != 0)
					{
						string key = item.SubItems[2].Text;
						if (key.Contains("http"))
						{
							key = key.Substring(key.LastIndexOf("/")).Replace("/", string.Empty);
						}
						musicList.Remove(key);
						items.RemoveAt(index);
						// Rows left behind keep their old numbers in column 0; nothing renumbers
						// them.
						groupBox1.Text = "播放列表(" + lv_MusicList.Items.Count + ")";
					}
				}
			}
		}

		/// <summary>
		/// Only the first selected row is checked against the top. SelectedItems runs in index
		/// order, so each selected row moves up one place and lands above the row it passes.
		/// Numbers in column 0 move with their rows.
		/// </summary>
		private void tsm_musicListUp_Click(object sender, EventArgs e)
		{
			if (lv_MusicList.SelectedItems.Count > 0 && lv_MusicList.SelectedItems[0].Index != 0)
			{
				lv_MusicList.BeginUpdate();
				foreach (ListViewItem selectedItem in lv_MusicList.SelectedItems)
				{
					int index = selectedItem.Index;
					lv_MusicList.Items.RemoveAt(index);
					lv_MusicList.Items.Insert(index - 1, selectedItem);
				}
				lv_MusicList.EndUpdate();
			}
			// Returns focus to the list so the moved rows still show as selected.
			lv_MusicList.Focus();
		}

		private void tsm_musicListDown_Click(object sender, EventArgs e)
		{
			// Moves rows only when the last selected row is not already at the bottom.
			if (lv_MusicList.SelectedItems.Count > 0 && lv_MusicList.SelectedItems[lv_MusicList.SelectedItems.Count - 1].Index < lv_MusicList.Items.Count - 1)
			{
				lv_MusicList.BeginUpdate();
				// The selected rows move from the bottom one up, each one place lower, so none
				// passes another.
				foreach (ListViewItem selectedItem in lv_MusicList.SelectedItems.Cast<ListViewItem>().Reverse())
				{
					int index = selectedItem.Index;
					lv_MusicList.Items.RemoveAt(index);
					lv_MusicList.Items.Insert(index + 1, selectedItem);
				}
				lv_MusicList.EndUpdate();
			}
			lv_MusicList.Focus();
		}

		private void tsm_musicListClear_Click(object sender, EventArgs e)
		{
			// Keys are cleared together with the rows, so every track can be added again.
			lv_MusicList.Items.Clear();
			musicList.Clear();
			groupBox1.Text = "播放列表(0)";
		}

		/// <summary>
		/// Rewrites List.music from scratch in the format Main_Load reads, using the same
		/// Encoding.Default. With an empty playlist nothing is written and an existing file is left
		/// as it is.
		/// </summary>
		private void tsm_musicListExport_Click(object sender, EventArgs e)
		{
			if (lv_MusicList.Items.Count > 0)
			{
				if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\List.music"))
				{
					System.IO.File.Delete(AppDomain.CurrentDomain.BaseDirectory + "\\List.music");
				}
				for (int i = 0; i < lv_MusicList.Items.Count; i++)
				{
					string name = lv_MusicList.Items[i].SubItems[1].Text;
					string url = lv_MusicList.Items[i].SubItems[2].Text;
                    System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "\\List.music", name + "◆" + url + "\r\n", Encoding.Default);
				}
				MessageBox.Show("导出歌曲列表完毕!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// A cancelled dialog leaves FileName empty, so nothing is read. Unlike Main_Load it never
		/// calls play, but each new track still replaces the player's current playlist.
		/// </summary>
		private void tsm_musicListInput_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "文本文档|*.music";
			openFileDialog.ShowDialog();
			string fileName = openFileDialog.FileName;
			if (fileName != null && fileName != "")
			{
                string[] items = System.IO.File.ReadAllLines(fileName, Encoding.Default);
				if (items.Length > 0)
				{
					for (int i = 0; i < items.Length; i++)
					{
						string line = items[i];
						string[] parts = line.Split('◆');
						// Numbers go on from the rows already in the list.
						ListViewItem listViewItem = new ListViewItem((lv_MusicList.Items.Count + 1).ToString());
						listViewItem.SubItems.Add(parts[0]);
						listViewItem.SubItems.Add(parts[1]);
						string key = parts[1];
						if (key.Contains("http"))
						{
							key = key.Substring(key.LastIndexOf("/")).Replace("/", string.Empty);
						}
						if (!musicList.Contains(key))
						{
							musicList.Add(key);
							axPlayMp3.currentPlaylist = axPlayMp3.newPlaylist("酷狗列表", "");
							axPlayMp3.currentPlaylist.appendItem(axPlayMp3.newMedia(parts[1]));
							playName = parts[0];
							lv_MusicList.Items.Add(listViewItem);
						}
					}
					groupBox1.Text = "播放列表(" + lv_MusicList.Items.Count + ")";
				}
			}
		}

		private void tsm_musicListAdd_Click(object sender, EventArgs e)
		{
			// MusicAdd opens as a modal dialog owned by this form.
			new MusicAdd
			{
				Owner = this
			}.ShowDialog();
		}

		/// <summary>
		/// Plays the selected result straight from its address. playIndex is left alone, so when
		/// this track ends the playlist goes on from where it was.
		/// </summary>
		private void tsl_testMusic_Click(object sender, EventArgs e)
		{
			if (lv_MusicDown.SelectedIndices != null && lv_MusicDown.SelectedIndices.Count > 0)
			{
				playName = lv_MusicDown.Items[lv_MusicDown.SelectedIndices[0]].SubItems[1].Text;
				string url = lv_MusicDown.Items[lv_MusicDown.SelectedIndices[0]].SubItems[3].Text;
				axPlayMp3.URL = url;
				axPlayMp3.Ctlcontrols.play();
			}
		}

        /// <summary>
        /// A click on the player while in full screen returns it to the window.
        /// </summary>
        private void axPlayMp3_MouseDownEvent(object sender, AxWMPLib._WMPOCXEvents_MouseDownEvent e)
        {
            if (axPlayMp3.fullScreen)
            {
                axPlayMp3.fullScreen = false;
            }
        }

		private void lv_MusicDown_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (lv_MusicDown.SelectedIndices != null && lv_MusicDown.SelectedIndices.Count > 0)
			{
				// Set from the row's index in the search list, though PlayStateChange reads
				// playIndex as a playlist row.
				playIndex = lv_MusicDown.SelectedItems[0].Index;
				playName = lv_MusicDown.Items[lv_MusicDown.SelectedIndices[0]].SubItems[1].Text;
				string url = lv_MusicDown.Items[lv_MusicDown.SelectedIndices[0]].SubItems[3].Text;
                axPlayMp3.URL = url;
                axPlayMp3.Ctlcontrols.play();
			}
		}

		private void tsm_musicListPlay_Click(object sender, EventArgs e)
		{
			if (lv_MusicList.SelectedIndices != null && lv_MusicList.SelectedIndices.Count > 0)
			{
				// One past the chosen row, so the following row plays next: choosing row 2 sets
				// playIndex to 3, and when the track ends row 3 starts and playIndex becomes 4.
				playIndex = lv_MusicList.SelectedItems[0].Index + 1;
				playName = lv_MusicList.Items[lv_MusicList.SelectedIndices[0]].SubItems[1].Text;
				string url = lv_MusicList.Items[lv_MusicList.SelectedIndices[0]].SubItems[2].Text;
                axPlayMp3.URL = url;
                axPlayMp3.Ctlcontrols.play();
			}
		}

        private void axPlayMp3_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            // The title is refreshed on every state change, through Invoke.
            Invoke(new ThreadStart(delegate
			{
				Text = "音乐播放器 V01 【 " + playName + " 】";
			}));
			// On end of media the row at playIndex plays, wrapping at the end: with 3 rows and
			// playIndex 3 it resets to 0, starts row 0 and moves to 1. With an empty playlist
			// nothing plays.
			if (axPlayMp3.playState == WMPLib.WMPPlayState.wmppsMediaEnded)
			{
				if (playIndex >= lv_MusicList.Items.Count)
				{
					playIndex = 0;
				}
				if (lv_MusicList.Items.Count > 0)
				{
					axPlayMp3.URL = lv_MusicList.Items[playIndex].SubItems[2].Text;
					playName = lv_MusicList.Items[playIndex].SubItems[1].Text;
					axPlayMp3.Ctlcontrols.play();
					playIndex++;
				}
			}
            else if (axPlayMp3.playState == WMPLib.WMPPlayState.wmppsReady)
			{
				// Once media is ready it is started, and any exception from play is ignored.
				try
				{
                    axPlayMp3.Ctlcontrols.play();
				}
				catch (Exception)
				{
				}
			}
        }

		private void lv_MusicList_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (lv_MusicList.SelectedIndices != null && lv_MusicList.SelectedIndices.Count > 0)
			{
				playIndex = lv_MusicList.SelectedItems[0].Index + 1;
				playName = lv_MusicList.Items[lv_MusicList.SelectedIndices[0]].SubItems[1].Text;
				string url = lv_MusicList.Items[lv_MusicList.SelectedIndices[0]].SubItems[2].Text;
                axPlayMp3.URL = url;
                axPlayMp3.Ctlcontrols.play();
			}
		}

		private void timer_scroll_Tick(object sender, EventArgs e)
		{
		}

		private void Main_FormClosed(object sender, FormClosedEventArgs e)
		{
			// This runs after the form has closed, so the prompt cannot keep it open. OK saves the
			// playlist in the export format when it has rows; Cancel exits the application without
			// saving.
			if (MessageBox.Show("窗口关闭后，播放列表将会消失！是否现在保存", "退出提醒", MessageBoxButtons.OKCancel) == DialogResult.OK)
			{
				if (lv_MusicList.Items.Count > 0)
				{
					if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\List.music"))
					{
						System.IO.File.Delete(AppDomain.CurrentDomain.BaseDirectory + "\\List.music");
					}
					for (int i = 0; i < lv_MusicList.Items.Count; i++)
					{
						string name = lv_MusicList.Items[i].SubItems[1].Text;
						string url = lv_MusicList.Items[i].SubItems[2].Text;
                        System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "\\List.music", name + "◆" + url + "\r\n", Encoding.Default);
					}
					MessageBox.Show("歌曲列表保存完毕!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			else
			{
				Application.Exit();
			}
		}
	}
}
