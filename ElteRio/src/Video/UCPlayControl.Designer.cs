namespace ElteRio.Video
{
    partial class UCPlayControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPlayControl));
            this.label1 = new System.Windows.Forms.Label();
            this.cbxVideoWindow = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbrVoice = new System.Windows.Forms.TrackBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnPlayOrder = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.pbVoice = new System.Windows.Forms.PictureBox();
            this.lBoxPlaylist = new System.Windows.Forms.CheckedListBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tbrVoice)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbVoice)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Name = "label1";
            // 
            // cbxVideoWindow
            // 
            resources.ApplyResources(this.cbxVideoWindow, "cbxVideoWindow");
            this.cbxVideoWindow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxVideoWindow.FormattingEnabled = true;
            this.cbxVideoWindow.Name = "cbxVideoWindow";
            this.cbxVideoWindow.SelectionChangeCommitted += new System.EventHandler(this.cbxVideoWindow_SelectionChangeCommitted);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label2.Name = "label2";
            // 
            // tbrVoice
            // 
            resources.ApplyResources(this.tbrVoice, "tbrVoice");
            this.tbrVoice.LargeChange = 1;
            this.tbrVoice.Name = "tbrVoice";
            this.tbrVoice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbrVoice_MouseUp);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnStop);
            this.panel1.Controls.Add(this.btnLast);
            this.panel1.Controls.Add(this.btnPlayOrder);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.tbrVoice);
            this.panel1.Controls.Add(this.btnPlay);
            this.panel1.Controls.Add(this.pbVoice);
            this.panel1.Name = "panel1";
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.Image = global::ElteRio.Properties.Resources.stop;
            this.btnStop.Name = "btnStop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnLast
            // 
            resources.ApplyResources(this.btnLast, "btnLast");
            this.btnLast.Image = global::ElteRio.Properties.Resources.Last;
            this.btnLast.Name = "btnLast";
            this.btnLast.UseVisualStyleBackColor = true;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnPlayOrder
            // 
            resources.ApplyResources(this.btnPlayOrder, "btnPlayOrder");
            this.btnPlayOrder.Name = "btnPlayOrder";
            this.btnPlayOrder.UseVisualStyleBackColor = true;
            this.btnPlayOrder.Click += new System.EventHandler(this.btnPlayOrder_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Image = global::ElteRio.Properties.Resources.next;
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPlay
            // 
            resources.ApplyResources(this.btnPlay, "btnPlay");
            this.btnPlay.Image = global::ElteRio.Properties.Resources.pause;
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // pbVoice
            // 
            resources.ApplyResources(this.pbVoice, "pbVoice");
            this.pbVoice.BackgroundImage = global::ElteRio.Properties.Resources.Sound;
            this.pbVoice.Name = "pbVoice";
            this.pbVoice.TabStop = false;
            // 
            // lBoxPlaylist
            // 
            resources.ApplyResources(this.lBoxPlaylist, "lBoxPlaylist");
            this.lBoxPlaylist.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.lBoxPlaylist.ForeColor = System.Drawing.SystemColors.Window;
            this.lBoxPlaylist.FormattingEnabled = true;
            this.lBoxPlaylist.Name = "lBoxPlaylist";
            this.lBoxPlaylist.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lBoxPlaylist_ItemCheck);
            this.lBoxPlaylist.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lBoxPlaylist_MouseUp);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Image = global::ElteRio.Properties.Resources.trash;
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Image = global::ElteRio.Properties.Resources.reduce;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // UCPlayControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.Controls.Add(this.lBoxPlaylist);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.cbxVideoWindow);
            this.Controls.Add(this.label1);
            this.Name = "UCPlayControl";
            this.Load += new System.EventHandler(this.UCPlayControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbrVoice)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbVoice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxVideoWindow;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.PictureBox pbVoice;
        private System.Windows.Forms.TrackBar tbrVoice;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnPlayOrder;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckedListBox lBoxPlaylist;
    }
}
