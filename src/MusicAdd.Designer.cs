namespace MusicPlay {
	partial class MusicAdd {
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.text_name = new System.Windows.Forms.TextBox();
			this.text_address = new System.Windows.Forms.TextBox();
			this.btn_ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "歌名:";
			// 
			// text_name
			// 
			this.text_name.Location = new System.Drawing.Point(53, 15);
			this.text_name.Name = "text_name";
			this.text_name.Size = new System.Drawing.Size(300, 21);
			this.text_name.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "地址:";
			// 
			// text_address
			// 
			this.text_address.Location = new System.Drawing.Point(53, 45);
			this.text_address.Name = "text_address";
			this.text_address.Size = new System.Drawing.Size(300, 21);
			this.text_address.TabIndex = 3;
			// 
			// btn_ok
			// 
			this.btn_ok.Location = new System.Drawing.Point(278, 78);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.TabIndex = 4;
			this.btn_ok.Text = "确定";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// MusicAdd
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(368, 113);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.text_address);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.text_name);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MusicAdd";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "添加歌曲";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
