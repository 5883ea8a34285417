namespace FenneLia.Forms
{
	partial class EditRobaMultimedia
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblPic = new DevExpress.XtraEditors.LabelControl();
			this.lblDesc = new DevExpress.XtraEditors.LabelControl();
			this.btnImage = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.txtRedoslijed = new DevExpress.XtraEditors.TextEdit();
			this.picEdit = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblPath = new DevExpress.XtraEditors.LabelControl();
			this.memOpis = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.txtRedoslijed.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picEdit)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.memOpis.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblPic
			// 
			this.lblPic.Location = new System.Drawing.Point(22, 51);
			this.lblPic.Name = "lblPic";
			this.lblPic.Size = new System.Drawing.Size(21, 13);
			this.lblPic.TabIndex = 6;
			this.lblPic.Text = "Slika";
			// 
			// lblDesc
			// 
			this.lblDesc.Location = new System.Drawing.Point(22, 311);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(21, 13);
			this.lblDesc.TabIndex = 7;
			this.lblDesc.Text = "Opis";
			// 
			// btnImage
			// 
			this.btnImage.Location = new System.Drawing.Point(572, 51);
			this.btnImage.Name = "btnImage";
			this.btnImage.Size = new System.Drawing.Size(39, 23);
			this.btnImage.TabIndex = 75;
			this.btnImage.Text = "...";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(22, 503);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(49, 13);
			this.labelControl1.TabIndex = 76;
			this.labelControl1.Text = "Redoslijed";
			// 
			// txtRedoslijed
			// 
			this.txtRedoslijed.Location = new System.Drawing.Point(87, 500);
			this.txtRedoslijed.Name = "txtRedoslijed";
			this.txtRedoslijed.Size = new System.Drawing.Size(62, 20);
			this.txtRedoslijed.TabIndex = 77;
			// 
			// picEdit
			// 
			this.picEdit.Location = new System.Drawing.Point(-1, 0);
			this.picEdit.Name = "picEdit";
			this.picEdit.Size = new System.Drawing.Size(475, 215);
			this.picEdit.TabIndex = 78;
			this.picEdit.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.picEdit);
			this.panel1.Location = new System.Drawing.Point(87, 51);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(479, 216);
			this.panel1.TabIndex = 79;
			// 
			// lblPath
			// 
			this.lblPath.Location = new System.Drawing.Point(87, 273);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(21, 13);
			this.lblPath.TabIndex = 80;
			this.lblPath.Text = "Slika";
			// 
			// memOpis
			// 
			this.memOpis.Location = new System.Drawing.Point(87, 309);
			this.memOpis.MenuManager = this.barMgr;
			this.memOpis.Name = "memOpis";
			this.memOpis.Size = new System.Drawing.Size(479, 166);
			this.memOpis.TabIndex = 81;
			this.memOpis.TabStop = false;
			// 
			// EditRobaMultimedia
			// 
			this.Appearance.BackColor = System.Drawing.Color.White;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(644, 573);
			this.Controls.Add(this.memOpis);
			this.Controls.Add(this.lblPath);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.txtRedoslijed);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.btnImage);
			this.Controls.Add(this.lblDesc);
			this.Controls.Add(this.lblPic);
			this.Name = "EditRobaMultimedia";
			this.Text = "Dodaj multimediju";
			this.Controls.SetChildIndex(this.lblPic, 0);
			this.Controls.SetChildIndex(this.lblDesc, 0);
			this.Controls.SetChildIndex(this.btnImage, 0);
			this.Controls.SetChildIndex(this.labelControl1, 0);
			this.Controls.SetChildIndex(this.txtRedoslijed, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.lblPath, 0);
			this.Controls.SetChildIndex(this.memOpis, 0);
			((System.ComponentModel.ISupportInitialize)(this.txtRedoslijed.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picEdit)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.memOpis.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraEditors.LabelControl lblPic;
		private DevExpress.XtraEditors.LabelControl lblDesc;
		private DevExpress.XtraEditors.SimpleButton btnImage;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit txtRedoslijed;
		private System.Windows.Forms.PictureBox picEdit;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.LabelControl lblPath;
		private DevExpress.XtraEditors.MemoEdit memOpis;
	}
}
