namespace ElteRio.Media
{
    partial class UCMediaControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.vSbarGroup = new CSharpWin.VScrollBarEx();
            this.plGroup = new System.Windows.Forms.Panel();
            this.plDevice = new System.Windows.Forms.Panel();
            this.tBoxQuery = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.pbThumbnail = new System.Windows.Forms.PictureBox();
            this.pbListMode = new System.Windows.Forms.PictureBox();
            this.pbrRefresh = new System.Windows.Forms.PictureBox();
            this.pbSynchro = new System.Windows.Forms.PictureBox();
            this.pbDelete = new System.Windows.Forms.PictureBox();
            this.pbAdd = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.bwSendFile = new System.ComponentModel.BackgroundWorker();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.plLocalFile = new System.Windows.Forms.Panel();
            this.plDeviceFile = new System.Windows.Forms.Panel();
            this.vScrollBarDeviceFile = new CSharpWin.VScrollBarEx();
            this.plParent1 = new System.Windows.Forms.Panel();
            this.plParent2 = new System.Windows.Forms.Panel();
            this.plParent3 = new System.Windows.Forms.Panel();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.checkAllDevice = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkAllLocal = new System.Windows.Forms.CheckBox();
            this.plGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbThumbnail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbListMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbrRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSynchro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.plParent1.SuspendLayout();
            this.plParent2.SuspendLayout();
            this.plParent3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.SuspendLayout();
            // 
            // vSbarGroup
            // 
            this.vSbarGroup.Location = new System.Drawing.Point(185, 4);
            this.vSbarGroup.Name = "vSbarGroup";
            this.vSbarGroup.Size = new System.Drawing.Size(17, 495);
            this.vSbarGroup.TabIndex = 1;
            this.vSbarGroup.ValueChanged += new System.EventHandler(this.vSbarGroup_ValueChanged);
            // 
            // plGroup
            // 
            this.plGroup.Controls.Add(this.plDevice);
            this.plGroup.Location = new System.Drawing.Point(0, 25);
            this.plGroup.Name = "plGroup";
            this.plGroup.Size = new System.Drawing.Size(180, 386);
            this.plGroup.TabIndex = 2;
            // 
            // plDevice
            // 
            this.plDevice.Location = new System.Drawing.Point(0, 17);
            this.plDevice.Name = "plDevice";
            this.plDevice.Size = new System.Drawing.Size(179, 263);
            this.plDevice.TabIndex = 33;
            // 
            // tBoxQuery
            // 
            this.tBoxQuery.Location = new System.Drawing.Point(710, 17);
            this.tBoxQuery.Name = "tBoxQuery";
            this.tBoxQuery.Size = new System.Drawing.Size(108, 21);
            this.tBoxQuery.TabIndex = 11;
            this.tBoxQuery.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Location = new System.Drawing.Point(246, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "Add";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label2.Location = new System.Drawing.Point(298, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "删除";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label3.Location = new System.Drawing.Point(347, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "上传";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label4.Location = new System.Drawing.Point(399, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "刷新";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::ElteRio.Properties.Resources.WriteLine;
            this.pictureBox1.Location = new System.Drawing.Point(205, 493);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(675, 1);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // btnQuery
            // 
            this.btnQuery.Image = global::ElteRio.Properties.Resources.magnifier;
            this.btnQuery.Location = new System.Drawing.Point(817, 17);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(21, 21);
            this.btnQuery.TabIndex = 12;
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Visible = false;
            // 
            // pbThumbnail
            // 
            this.pbThumbnail.Image = global::ElteRio.Properties.Resources.thumbnail;
            this.pbThumbnail.Location = new System.Drawing.Point(654, 10);
            this.pbThumbnail.Name = "pbThumbnail";
            this.pbThumbnail.Size = new System.Drawing.Size(35, 35);
            this.pbThumbnail.TabIndex = 10;
            this.pbThumbnail.TabStop = false;
            this.pbThumbnail.Visible = false;
            // 
            // pbListMode
            // 
            this.pbListMode.Image = global::ElteRio.Properties.Resources.listMode;
            this.pbListMode.Location = new System.Drawing.Point(620, 10);
            this.pbListMode.Name = "pbListMode";
            this.pbListMode.Size = new System.Drawing.Size(35, 35);
            this.pbListMode.TabIndex = 9;
            this.pbListMode.TabStop = false;
            this.pbListMode.Visible = false;
            // 
            // pbrRefresh
            // 
            this.pbrRefresh.Image = global::ElteRio.Properties.Resources.reflesh;
            this.pbrRefresh.Location = new System.Drawing.Point(386, 10);
            this.pbrRefresh.Name = "pbrRefresh";
            this.pbrRefresh.Size = new System.Drawing.Size(51, 50);
            this.pbrRefresh.TabIndex = 7;
            this.pbrRefresh.TabStop = false;
            this.pbrRefresh.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbrRefresh_MouseUp);
            // 
            // pbSynchro
            // 
            this.pbSynchro.Image = global::ElteRio.Properties.Resources.synchro;
            this.pbSynchro.Location = new System.Drawing.Point(336, 10);
            this.pbSynchro.Name = "pbSynchro";
            this.pbSynchro.Size = new System.Drawing.Size(51, 50);
            this.pbSynchro.TabIndex = 6;
            this.pbSynchro.TabStop = false;
            this.pbSynchro.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbSynchro_MouseUp);
            // 
            // pbDelete
            // 
            this.pbDelete.Image = global::ElteRio.Properties.Resources.delete;
            this.pbDelete.Location = new System.Drawing.Point(286, 10);
            this.pbDelete.Name = "pbDelete";
            this.pbDelete.Size = new System.Drawing.Size(51, 50);
            this.pbDelete.TabIndex = 5;
            this.pbDelete.TabStop = false;
            this.pbDelete.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbDelete_MouseUp);
            // 
            // pbAdd
            // 
            this.pbAdd.Image = global::ElteRio.Properties.Resources.add;
            this.pbAdd.Location = new System.Drawing.Point(236, 10);
            this.pbAdd.Name = "pbAdd";
            this.pbAdd.Size = new System.Drawing.Size(51, 50);
            this.pbAdd.TabIndex = 4;
            this.pbAdd.TabStop = false;
            this.pbAdd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbAdd_MouseUp);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::ElteRio.Properties.Resources.WriteLine;
            this.pictureBox2.Location = new System.Drawing.Point(205, 60);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(675, 1);
            this.pictureBox2.TabIndex = 33;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::ElteRio.Properties.Resources.WriteLine;
            this.pictureBox3.Location = new System.Drawing.Point(205, 60);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(1, 434);
            this.pictureBox3.TabIndex = 34;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImage = global::ElteRio.Properties.Resources.WriteLine;
            this.pictureBox4.Location = new System.Drawing.Point(879, 60);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(1, 434);
            this.pictureBox4.TabIndex = 35;
            this.pictureBox4.TabStop = false;
            // 
            // bwSendFile
            // 
            this.bwSendFile.WorkerReportsProgress = true;
            this.bwSendFile.WorkerSupportsCancellation = true;
            this.bwSendFile.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSendFile_DoWork);
            this.bwSendFile.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwSendFile_ProgressChanged);
            this.bwSendFile.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSendFile_RunWorkerCompleted);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(205, 495);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(677, 10);
            this.pictureBox5.TabIndex = 36;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackgroundImage = global::ElteRio.Properties.Resources.WriteLine;
            this.pictureBox6.Location = new System.Drawing.Point(205, 109);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(675, 1);
            this.pictureBox6.TabIndex = 43;
            this.pictureBox6.TabStop = false;
            // 
            // plLocalFile
            // 
            this.plLocalFile.Location = new System.Drawing.Point(0, 0);
            this.plLocalFile.Name = "plLocalFile";
            this.plLocalFile.Size = new System.Drawing.Size(651, 137);
            this.plLocalFile.TabIndex = 46;
            // 
            // plDeviceFile
            // 
            this.plDeviceFile.Location = new System.Drawing.Point(0, 144);
            this.plDeviceFile.Name = "plDeviceFile";
            this.plDeviceFile.Size = new System.Drawing.Size(651, 136);
            this.plDeviceFile.TabIndex = 47;
            // 
            // vScrollBarDeviceFile
            // 
            this.vScrollBarDeviceFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBarDeviceFile.Location = new System.Drawing.Point(657, 0);
            this.vScrollBarDeviceFile.Name = "vScrollBarDeviceFile";
            this.vScrollBarDeviceFile.Size = new System.Drawing.Size(16, 380);
            this.vScrollBarDeviceFile.TabIndex = 49;
            this.vScrollBarDeviceFile.ValueChanged += new System.EventHandler(this.vScrollBarDeviceFile_ValueChanged);
            // 
            // plParent1
            // 
            this.plParent1.Controls.Add(this.plParent2);
            this.plParent1.Controls.Add(this.vScrollBarDeviceFile);
            this.plParent1.Location = new System.Drawing.Point(207, 110);
            this.plParent1.Name = "plParent1";
            this.plParent1.Size = new System.Drawing.Size(673, 380);
            this.plParent1.TabIndex = 50;
            // 
            // plParent2
            // 
            this.plParent2.Controls.Add(this.plLocalFile);
            this.plParent2.Controls.Add(this.plDeviceFile);
            this.plParent2.Location = new System.Drawing.Point(0, 0);
            this.plParent2.Name = "plParent2";
            this.plParent2.Size = new System.Drawing.Size(655, 300);
            this.plParent2.TabIndex = 50;
            // 
            // plParent3
            // 
            this.plParent3.Controls.Add(this.plGroup);
            this.plParent3.Location = new System.Drawing.Point(3, 3);
            this.plParent3.Name = "plParent3";
            this.plParent3.Size = new System.Drawing.Size(180, 495);
            this.plParent3.TabIndex = 52;
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackgroundImage = global::ElteRio.Properties.Resources.WriteLine;
            this.pictureBox8.Location = new System.Drawing.Point(185, 0);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(1, 498);
            this.pictureBox8.TabIndex = 53;
            this.pictureBox8.TabStop = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.BackgroundImage = global::ElteRio.Properties.Resources.WriteLine;
            this.pictureBox9.Location = new System.Drawing.Point(0, 498);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(185, 1);
            this.pictureBox9.TabIndex = 54;
            this.pictureBox9.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label6.Location = new System.Drawing.Point(210, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 12);
            this.label6.TabIndex = 42;
            this.label6.Text = "设备中的媒体数据";
            // 
            // checkAllDevice
            // 
            this.checkAllDevice.AutoSize = true;
            this.checkAllDevice.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.checkAllDevice.Location = new System.Drawing.Point(214, 91);
            this.checkAllDevice.Name = "checkAllDevice";
            this.checkAllDevice.Size = new System.Drawing.Size(48, 16);
            this.checkAllDevice.TabIndex = 40;
            this.checkAllDevice.Text = "全选";
            this.checkAllDevice.UseVisualStyleBackColor = true;
            this.checkAllDevice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkAllDevice_MouseUp);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label5.Location = new System.Drawing.Point(550, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 41;
            this.label5.Text = "选择的本地媒体";
            this.label5.Visible = false;
            // 
            // checkAllLocal
            // 
            this.checkAllLocal.AutoSize = true;
            this.checkAllLocal.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.checkAllLocal.Location = new System.Drawing.Point(552, 91);
            this.checkAllLocal.Name = "checkAllLocal";
            this.checkAllLocal.Size = new System.Drawing.Size(48, 16);
            this.checkAllLocal.TabIndex = 39;
            this.checkAllLocal.Text = "全选";
            this.checkAllLocal.UseVisualStyleBackColor = true;
            this.checkAllLocal.Visible = false;
            this.checkAllLocal.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkAllLocal_MouseUp);
            // 
            // UCMediaControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.Controls.Add(this.vSbarGroup);
            this.Controls.Add(this.pictureBox9);
            this.Controls.Add(this.pictureBox8);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.checkAllDevice);
            this.Controls.Add(this.checkAllLocal);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.tBoxQuery);
            this.Controls.Add(this.pbThumbnail);
            this.Controls.Add(this.pbListMode);
            this.Controls.Add(this.pbrRefresh);
            this.Controls.Add(this.pbSynchro);
            this.Controls.Add(this.pbDelete);
            this.Controls.Add(this.pbAdd);
            this.Controls.Add(this.plParent1);
            this.Controls.Add(this.plParent3);
            this.Name = "UCMediaControl";
            this.Size = new System.Drawing.Size(888, 503);
            this.Load += new System.EventHandler(this.UCMediaControl_Load);
            this.plGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbThumbnail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbListMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbrRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSynchro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.plParent1.ResumeLayout(false);
            this.plParent2.ResumeLayout(false);
            this.plParent3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CSharpWin.VScrollBarEx vSbarGroup;
        private System.Windows.Forms.Panel plGroup;
        private System.Windows.Forms.PictureBox pbAdd;
        private System.Windows.Forms.PictureBox pbDelete;
        private System.Windows.Forms.PictureBox pbSynchro;
        private System.Windows.Forms.PictureBox pbrRefresh;
        private System.Windows.Forms.PictureBox pbListMode;
        private System.Windows.Forms.PictureBox pbThumbnail;
        private System.Windows.Forms.TextBox tBoxQuery;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel plDevice;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.ComponentModel.BackgroundWorker bwSendFile;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Panel plLocalFile;
        private System.Windows.Forms.Panel plDeviceFile;
        private CSharpWin.VScrollBarEx vScrollBarDeviceFile;
        private System.Windows.Forms.Panel plParent1;
        private System.Windows.Forms.Panel plParent3;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Panel plParent2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkAllDevice;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkAllLocal;

    }
}
