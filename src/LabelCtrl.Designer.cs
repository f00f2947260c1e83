namespace PellaNor
{
    partial class LabelCtrl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        static System.Drawing.Graphics graphics;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LabelCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ForeColor = System.Drawing.Color.Red;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "LabelCtrl";
            this.Size = new System.Drawing.Size(424, 96);
            this.Load += new System.EventHandler(this.LabelCtrl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LabelCtrl_Paint);
            this.Resize += new System.EventHandler(this.LabelCtrl_Resize);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
