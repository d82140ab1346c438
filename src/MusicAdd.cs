/*
 * Appends the typed name and address as a new numbered row to the owning Main form's playlist and
 * refreshes the count in its title. If either box is empty it only shows an error and stays open.
 */
using System;
using System.Windows.Forms;

namespace MusicPlay
{
	public partial class MusicAdd : Form
	{
		private Label label1;

		private Label label2;

		private TextBox text_name;

		private TextBox text_address;

		private Button btn_ok;

		public MusicAdd()
		{
			InitializeComponent();
		}

		private void btn_ok_Click(object sender, EventArgs e)
		{
			if (text_name.Text != "" && text_address.Text != "")
			{
				// The owner must be a Main, or this cast throws.
				Main main = (Main)Owner;
				// With three rows listed, the new row is numbered 4.
				string number = (main.lv_MusicList.Items.Count + 1).ToString();
				main.lv_MusicList.Items.Add(new ListViewItem(new string[3]
				{
					number,
					text_name.Text,
					text_address.Text
				}));
				main.groupBox1.Text = "播放列表(" + main.lv_MusicList.Items.Count + ")";
				Close();
			}
			else
			{
				MessageBox.Show("错误,请先输入歌名和地址!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
