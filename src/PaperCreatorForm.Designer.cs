namespace PaperCreator
{
	partial class PaperCreatorForm
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBoxTensou = new System.Windows.Forms.PictureBox();
			this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
			this.pictureBoxMin = new System.Windows.Forms.PictureBox();
			this.pictureBoxExit = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTensou)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExit)).BeginInit();
			this.SuspendLayout();
			//
			// pictureBoxTensou
			//
			this.pictureBoxTensou.Image = global::PaperCreator.Properties.Resources.icon_tensou;
			this.pictureBoxTensou.Location = new System.Drawing.Point(12, 12);
			this.pictureBoxTensou.Name = "pictureBoxTensou";
			this.pictureBoxTensou.Size = new System.Drawing.Size(96, 96);
			this.pictureBoxTensou.TabIndex = 0;
			this.pictureBoxTensou.TabStop = false;
			//
			// pictureBoxHelp
			//
			this.pictureBoxHelp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxHelp.Image = global::PaperCreator.Properties.Resources.help_off;
			this.pictureBoxHelp.Location = new System.Drawing.Point(120, 12);
			this.pictureBoxHelp.Name = "pictureBoxHelp";
			this.pictureBoxHelp.Size = new System.Drawing.Size(24, 24);
			this.pictureBoxHelp.TabIndex = 1;
			this.pictureBoxHelp.TabStop = false;
			this.pictureBoxHelp.Click += new System.EventHandler(this.pictureBoxHelp_Click);
			this.pictureBoxHelp.MouseEnter += new System.EventHandler(this.pictureBoxHelp_MouseEnter);
			this.pictureBoxHelp.MouseLeave += new System.EventHandler(this.pictureBoxHelp_MouseLeave);
			//
			// pictureBoxMin
			//
			this.pictureBoxMin.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxMin.Image = global::PaperCreator.Properties.Resources.min_off;
			this.pictureBoxMin.Location = new System.Drawing.Point(150, 12);
			this.pictureBoxMin.Name = "pictureBoxMin";
			this.pictureBoxMin.Size = new System.Drawing.Size(24, 24);
			this.pictureBoxMin.TabIndex = 2;
			this.pictureBoxMin.TabStop = false;
			this.pictureBoxMin.Click += new System.EventHandler(this.pictureBoxMin_Click);
			this.pictureBoxMin.MouseEnter += new System.EventHandler(this.pictureBoxMin_MouseEnter);
			this.pictureBoxMin.MouseLeave += new System.EventHandler(this.pictureBoxMin_MouseLeave);
			//
			// pictureBoxExit
			//
			this.pictureBoxExit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxExit.Image = global::PaperCreator.Properties.Resources.exit_off;
			this.pictureBoxExit.Location = new System.Drawing.Point(180, 12);
			this.pictureBoxExit.Name = "pictureBoxExit";
			this.pictureBoxExit.Size = new System.Drawing.Size(24, 24);
			this.pictureBoxExit.TabIndex = 3;
			this.pictureBoxExit.TabStop = false;
			this.pictureBoxExit.Click += new System.EventHandler(this.pictureBoxExit_Click);
			this.pictureBoxExit.MouseEnter += new System.EventHandler(this.pictureBoxExit_MouseEnter);
			this.pictureBoxExit.MouseLeave += new System.EventHandler(this.pictureBoxExit_MouseLeave);
			//
			// PaperCreatorForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(216, 120);
			this.Controls.Add(this.pictureBoxTensou);
			this.Controls.Add(this.pictureBoxHelp);
			this.Controls.Add(this.pictureBoxMin);
			this.Controls.Add(this.pictureBoxExit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = global::PaperCreator.Properties.Resources.icon_tensou_defoult;
			this.MaximizeBox = false;
			this.Name = "PaperCreatorForm";
			this.Text = "PaperCreator";
			this.Load += new System.EventHandler(this.PaperCreatorForm_Load);
			this.Shown += new System.EventHandler(this.PaperCreatorForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTensou)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExit)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.PictureBox pictureBoxTensou;
		private System.Windows.Forms.PictureBox pictureBoxHelp;
		private System.Windows.Forms.PictureBox pictureBoxMin;
		private System.Windows.Forms.PictureBox pictureBoxExit;
	}
}
