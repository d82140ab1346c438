namespace MusicPlay {
	partial class MusicDown {
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.lbl_name = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lbl_singer = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.text_folder = new System.Windows.Forms.TextBox();
			this.btn_folder = new System.Windows.Forms.Button();
			this.progressBar_down = new System.Windows.Forms.ProgressBar();
			this.lbl_state = new System.Windows.Forms.Label();
			this.btn_down = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "曲名:";
			// 
			// lbl_name
			// 
			this.lbl_name.AutoSize = true;
			this.lbl_name.Location = new System.Drawing.Point(65, 15);
			this.lbl_name.Name = "lbl_name";
			this.lbl_name.Size = new System.Drawing.Size(0, 12);
			this.lbl_name.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "歌手:";
			// 
			// lbl_singer
			// 
			this.lbl_singer.AutoSize = true;
			this.lbl_singer.Location = new System.Drawing.Point(65, 40);
			this.lbl_singer.Name = "lbl_singer";
			this.lbl_singer.Size = new System.Drawing.Size(0, 12);
			this.lbl_singer.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(47, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "保存到:";
			// 
			// text_folder
			// 
			this.text_folder.Location = new System.Drawing.Point(65, 64);
			this.text_folder.Name = "text_folder";
			this.text_folder.Size = new System.Drawing.Size(260, 21);
			this.text_folder.TabIndex = 5;
			// 
			// btn_folder
			// 
			this.btn_folder.Location = new System.Drawing.Point(331, 63);
			this.btn_folder.Name = "btn_folder";
			this.btn_folder.Size = new System.Drawing.Size(60, 23);
			this.btn_folder.TabIndex = 6;
			this.btn_folder.Text = "浏览...";
			this.btn_folder.UseVisualStyleBackColor = true;
			this.btn_folder.Click += new System.EventHandler(this.btn_folder_Click);
			// 
			// progressBar_down
			// 
			this.progressBar_down.Location = new System.Drawing.Point(14, 97);
			this.progressBar_down.Name = "progressBar_down";
			this.progressBar_down.Size = new System.Drawing.Size(377, 18);
			this.progressBar_down.TabIndex = 7;
			// 
			// lbl_state
			// 
			this.lbl_state.AutoSize = true;
			this.lbl_state.Location = new System.Drawing.Point(12, 130);
			this.lbl_state.Name = "lbl_state";
			this.lbl_state.Size = new System.Drawing.Size(0, 12);
			this.lbl_state.TabIndex = 8;
			// 
			// btn_down
			// 
			this.btn_down.Location = new System.Drawing.Point(316, 125);
			this.btn_down.Name = "btn_down";
			this.btn_down.Size = new System.Drawing.Size(75, 23);
			this.btn_down.TabIndex = 9;
			this.btn_down.Text = "下载";
			this.btn_down.UseVisualStyleBackColor = true;
			this.btn_down.Click += new System.EventHandler(this.btn_down_Click);
			// 
			// MusicDown
			// 
			this.AcceptButton = this.btn_down;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(405, 160);
			this.Controls.Add(this.btn_down);
			this.Controls.Add(this.lbl_state);
			this.Controls.Add(this.progressBar_down);
			this.Controls.Add(this.btn_folder);
			this.Controls.Add(this.text_folder);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lbl_singer);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lbl_name);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MusicDown";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "下载音乐";
			this.Load += new System.EventHandler(this.MusicDown_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
