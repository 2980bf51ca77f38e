namespace OldPost
{
    partial class Form1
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.AddContainerLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.AddContainerRight = new System.Windows.Forms.FlowLayoutPanel();
            this.Separator = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDescriptionLeft = new System.Windows.Forms.Label();
            this.lblDescriptionTitleLeft = new System.Windows.Forms.Label();
            this.lblDescriptionTitleRight = new System.Windows.Forms.Label();
            this.lblDescriptionRight = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.picFTA = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFTA)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.BackgroundImage = global::OldPost.Properties.Resources.toplogo7;
            resources.ApplyResources(this.picLogo, "picLogo");
            this.picLogo.Name = "picLogo";
            this.picLogo.TabStop = false;
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.ForeColor = System.Drawing.Color.White;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnHelp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btnHelp.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.btnHelp.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btnCancel.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.btnCancel.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.BackgroundImage = global::OldPost.Properties.Resources.next_normal;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.btnNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btnNext.MouseEnter += new System.EventHandler(this.button_MouseEnter);
            this.btnNext.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.BackgroundImage = global::OldPost.Properties.Resources.back_disabled;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            // 
            // AddContainerLeft
            // 
            resources.ApplyResources(this.AddContainerLeft, "AddContainerLeft");
            this.AddContainerLeft.Name = "AddContainerLeft";
            // 
            // AddContainerRight
            // 
            resources.ApplyResources(this.AddContainerRight, "AddContainerRight");
            this.AddContainerRight.Name = "AddContainerRight";
            // 
            // Separator
            // 
            this.Separator.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.Separator, "Separator");
            this.Separator.Name = "Separator";
            this.tableLayoutPanel1.SetRowSpan(this.Separator, 3);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(12, 120, 150);
            this.lblTitle.Name = "lblTitle";
            // 
            // lblDescriptionLeft
            // 
            resources.ApplyResources(this.lblDescriptionLeft, "lblDescriptionLeft");
            this.lblDescriptionLeft.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.lblDescriptionLeft.Name = "lblDescriptionLeft";
            // 
            // lblDescriptionTitleLeft
            // 
            resources.ApplyResources(this.lblDescriptionTitleLeft, "lblDescriptionTitleLeft");
            this.lblDescriptionTitleLeft.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.lblDescriptionTitleLeft.Name = "lblDescriptionTitleLeft";
            // 
            // lblDescriptionTitleRight
            // 
            resources.ApplyResources(this.lblDescriptionTitleRight, "lblDescriptionTitleRight");
            this.lblDescriptionTitleRight.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.lblDescriptionTitleRight.Name = "lblDescriptionTitleRight";
            // 
            // lblDescriptionRight
            // 
            resources.ApplyResources(this.lblDescriptionRight, "lblDescriptionRight");
            this.lblDescriptionRight.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.lblDescriptionRight.Name = "lblDescriptionRight";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblDescriptionTitleRight, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDescriptionTitleLeft, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDescriptionLeft, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.AddContainerLeft, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.Separator, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.AddContainerRight, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblDescriptionRight, 2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // picFTA
            // 
            resources.ApplyResources(this.picFTA, "picFTA");
            this.picFTA.Name = "picFTA";
            this.picFTA.TabStop = false;
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picFTA);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.picLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFTA)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.FlowLayoutPanel AddContainerLeft;
        private System.Windows.Forms.FlowLayoutPanel AddContainerRight;
        private System.Windows.Forms.Panel Separator;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDescriptionLeft;
        private System.Windows.Forms.Label lblDescriptionTitleLeft;
        private System.Windows.Forms.Label lblDescriptionTitleRight;
        private System.Windows.Forms.Label lblDescriptionRight;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox picFTA;
    }
}
