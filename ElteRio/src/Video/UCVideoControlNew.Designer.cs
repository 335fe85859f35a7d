namespace ElteRio.Video
{
    partial class UCVideoControlNew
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCVideoControlNew));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSingleText = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMutiText = new System.Windows.Forms.ToolStripMenuItem();
            this.plVideoChild = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pbPlayTextNew = new System.Windows.Forms.PictureBox();
            this.lblPlayText = new System.Windows.Forms.Label();
            this.lblTimingScheme = new System.Windows.Forms.Label();
            this.lblWindowSet = new System.Windows.Forms.Label();
            this.lblPlay = new System.Windows.Forms.Label();
            this.pbPlayText = new System.Windows.Forms.PictureBox();
            this.pbTimingScheme = new System.Windows.Forms.PictureBox();
            this.pbWindowSet = new System.Windows.Forms.PictureBox();
            this.pbPlayControl = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlayTextNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlayText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTimingScheme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWindowSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlayControl)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSingleText,
            this.tsmiMutiText});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // tsmiSingleText
            // 
            resources.ApplyResources(this.tsmiSingleText, "tsmiSingleText");
            this.tsmiSingleText.Name = "tsmiSingleText";
            // 
            // tsmiMutiText
            // 
            resources.ApplyResources(this.tsmiMutiText, "tsmiMutiText");
            this.tsmiMutiText.Name = "tsmiMutiText";
            // 
            // plVideoChild
            // 
            resources.ApplyResources(this.plVideoChild, "plVideoChild");
            this.plVideoChild.Name = "plVideoChild";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pbPlayTextNew);
            this.panel1.Controls.Add(this.lblPlayText);
            this.panel1.Controls.Add(this.lblTimingScheme);
            this.panel1.Controls.Add(this.lblWindowSet);
            this.panel1.Controls.Add(this.lblPlay);
            this.panel1.Controls.Add(this.pbPlayText);
            this.panel1.Controls.Add(this.pbTimingScheme);
            this.panel1.Controls.Add(this.pbWindowSet);
            this.panel1.Controls.Add(this.pbPlayControl);
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // pbPlayTextNew
            // 
            resources.ApplyResources(this.pbPlayTextNew, "pbPlayTextNew");
            this.pbPlayTextNew.BackgroundImage = global::ElteRio.Properties.Resources.playText;
            this.pbPlayTextNew.Name = "pbPlayTextNew";
            this.pbPlayTextNew.TabStop = false;
            this.pbPlayTextNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbPlayTextNew_MouseUp);
            // 
            // lblPlayText
            // 
            resources.ApplyResources(this.lblPlayText, "lblPlayText");
            this.lblPlayText.Name = "lblPlayText";
            // 
            // lblTimingScheme
            // 
            resources.ApplyResources(this.lblTimingScheme, "lblTimingScheme");
            this.lblTimingScheme.Name = "lblTimingScheme";
            // 
            // lblWindowSet
            // 
            resources.ApplyResources(this.lblWindowSet, "lblWindowSet");
            this.lblWindowSet.Name = "lblWindowSet";
            // 
            // lblPlay
            // 
            resources.ApplyResources(this.lblPlay, "lblPlay");
            this.lblPlay.Name = "lblPlay";
            // 
            // pbPlayText
            // 
            resources.ApplyResources(this.pbPlayText, "pbPlayText");
            this.pbPlayText.BackgroundImage = global::ElteRio.Properties.Resources.playText;
            this.pbPlayText.Name = "pbPlayText";
            this.pbPlayText.TabStop = false;
            this.pbPlayText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbPlayText_MouseUp);
            // 
            // pbTimingScheme
            // 
            resources.ApplyResources(this.pbTimingScheme, "pbTimingScheme");
            this.pbTimingScheme.BackgroundImage = global::ElteRio.Properties.Resources.timingScheme;
            this.pbTimingScheme.Name = "pbTimingScheme";
            this.pbTimingScheme.TabStop = false;
            this.pbTimingScheme.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbTimingScheme_MouseUp);
            // 
            // pbWindowSet
            // 
            resources.ApplyResources(this.pbWindowSet, "pbWindowSet");
            this.pbWindowSet.BackgroundImage = global::ElteRio.Properties.Resources.WindowSet;
            this.pbWindowSet.Name = "pbWindowSet";
            this.pbWindowSet.TabStop = false;
            this.pbWindowSet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbWindowSet_MouseUp);
            // 
            // pbPlayControl
            // 
            resources.ApplyResources(this.pbPlayControl, "pbPlayControl");
            this.pbPlayControl.BackgroundImage = global::ElteRio.Properties.Resources.PlayControl;
            this.pbPlayControl.Image = global::ElteRio.Properties.Resources.PlayControl_sel;
            this.pbPlayControl.Name = "pbPlayControl";
            this.pbPlayControl.TabStop = false;
            this.pbPlayControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbPlayControl_MouseUp);
            // 
            // UCVideoControlNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.plVideoChild);
            this.Name = "UCVideoControlNew";
            this.Load += new System.EventHandler(this.UCVideoControlNew_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlayTextNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlayText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTimingScheme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWindowSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlayControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiSingleText;
        private System.Windows.Forms.ToolStripMenuItem tsmiMutiText;
        private System.Windows.Forms.Panel plVideoChild;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pbPlayTextNew;
        private System.Windows.Forms.Label lblPlayText;
        private System.Windows.Forms.Label lblTimingScheme;
        private System.Windows.Forms.Label lblWindowSet;
        private System.Windows.Forms.Label lblPlay;
        private System.Windows.Forms.PictureBox pbPlayText;
        private System.Windows.Forms.PictureBox pbTimingScheme;
        private System.Windows.Forms.PictureBox pbWindowSet;
        private System.Windows.Forms.PictureBox pbPlayControl;
    }
}
