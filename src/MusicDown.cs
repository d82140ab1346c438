/*
 * Downloads the song selected in the owner's search results into a chosen folder. Load reads the
 * name, singer and link from the selected row of the Main owner's result list, so a Main must open
 * the dialog while a row is selected. The download runs asynchronously, moving the progress bar
 * and reporting its outcome in the state label.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace MusicPlay
{
	public partial class MusicDown : Form
	{
		private string link = "";

		private Label label1;

		private Label label2;

		private Label label3;

		private Label lbl_name;

		private Label lbl_singer;

		private TextBox text_folder;

		private Button btn_folder;

		private ProgressBar progressBar_down;

		private Label lbl_state;

		private Button btn_down;

		public MusicDown()
		{
			InitializeComponent();
		}

		private void MusicDown_Load(object sender, EventArgs e)
		{
			ListViewItem item = ((Main)Owner).lv_MusicDown.SelectedItems[0];
			lbl_name.Text = item.SubItems[1].Text;
			lbl_singer.Text = item.SubItems[2].Text;
			link = item.SubItems[3].Text;
			text_folder.Text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Music");
		}

		private void btn_folder_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.SelectedPath = text_folder.Text;
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				text_folder.Text = folderBrowserDialog.SelectedPath;
			}
		}

		private void btn_down_Click(object sender, EventArgs e)
		{
			try
			{
				Directory.CreateDirectory(text_folder.Text);
				// The file is named after the song plus the extension of the link's path, so song
				// A at a link ending in x.flac is saved as A.flac.
				string fileName = Path.Combine(text_folder.Text, lbl_name.Text + Path.GetExtension(new Uri(link).AbsolutePath));
				WebClient webClient = new WebClient();
				webClient.DownloadProgressChanged += (o, args) => progressBar_down.Value = args.ProgressPercentage;
				webClient.DownloadFileCompleted += (o, args) =>
				{
					btn_down.Enabled = true;
					lbl_state.Text = args.Error == null ? "下载完成!" : "下载失败:" + args.Error.Message;
				};
				// The button is turned back on only by the completion handler, so a second
				// download cannot start while one is running.
				btn_down.Enabled = false;
				progressBar_down.Value = 0;
				lbl_state.Text = "正在下载...";
				webClient.DownloadFileAsync(new Uri(link), fileName);
			}
			catch (Exception ex)
			{
				// Only failures that occur before the download starts land here, such as a
				// malformed link or an unusable folder.
				lbl_state.Text = "下载失败:" + ex.Message;
			}
		}
	}
}
