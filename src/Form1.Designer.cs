namespace ttest_ind
{
    partial class Form1
    {
        private System.ComponentModel.Container components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxXLabel = new System.Windows.Forms.TextBox();
            this.textBoxYLabel = new System.Windows.Forms.TextBox();
            this.dataGridViewX = new System.Windows.Forms.DataGridView();
            this.dataGridViewY = new System.Windows.Forms.DataGridView();
            this.buttonAddX = new System.Windows.Forms.Button();
            this.buttonDelX = new System.Windows.Forms.Button();
            this.buttonAddY = new System.Windows.Forms.Button();
            this.buttonDelY = new System.Windows.Forms.Button();
            this.labelMsg = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonCalc = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewY)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(98, 25);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "X のラベル";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(490, 25);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Y のラベル";
            // 
            // textBoxXLabel
            // 
            this.textBoxXLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxXLabel.Location = new System.Drawing.Point(81, 67);
            this.textBoxXLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBoxXLabel.Name = "textBoxXLabel";
            this.textBoxXLabel.Size = new System.Drawing.Size(148, 23);
            this.textBoxXLabel.TabIndex = 2;
            this.textBoxXLabel.Text = "X 変数";
            // 
            // textBoxYLabel
            // 
            this.textBoxYLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxYLabel.Location = new System.Drawing.Point(470, 67);
            this.textBoxYLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBoxYLabel.Name = "textBoxYLabel";
            this.textBoxYLabel.Size = new System.Drawing.Size(148, 23);
            this.textBoxYLabel.TabIndex = 3;
            this.textBoxYLabel.Text = "Y 変数";
            // 
            // dataGridViewX
            // 
            this.dataGridViewX.AllowUserToAddRows = false;
            this.dataGridViewX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX.Location = new System.Drawing.Point(18, 105);
            this.dataGridViewX.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dataGridViewX.Name = "dataGridViewX";
            this.dataGridViewX.RowTemplate.Height = 21;
            this.dataGridViewX.Size = new System.Drawing.Size(314, 380);
            this.dataGridViewX.TabIndex = 4;
            // 
            // dataGridViewY
            // 
            this.dataGridViewY.AllowUserToAddRows = false;
            this.dataGridViewY.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewY.Location = new System.Drawing.Point(375, 105);
            this.dataGridViewY.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dataGridViewY.Name = "dataGridViewY";
            this.dataGridViewY.RowTemplate.Height = 21;
            this.dataGridViewY.Size = new System.Drawing.Size(316, 380);
            this.dataGridViewY.TabIndex = 5;
            // 
            // buttonAddX
            // 
            this.buttonAddX.Location = new System.Drawing.Point(50, 513);
            this.buttonAddX.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonAddX.Name = "buttonAddX";
            this.buttonAddX.Size = new System.Drawing.Size(112, 31);
            this.buttonAddX.TabIndex = 6;
            this.buttonAddX.Text = "追加（X）";
            this.buttonAddX.UseVisualStyleBackColor = true;
            this.buttonAddX.Click += new System.EventHandler(this.buttonAddX_Click);
            // 
            // buttonDelX
            // 
            this.buttonDelX.Location = new System.Drawing.Point(190, 513);
            this.buttonDelX.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonDelX.Name = "buttonDelX";
            this.buttonDelX.Size = new System.Drawing.Size(112, 31);
            this.buttonDelX.TabIndex = 7;
            this.buttonDelX.Text = "削除（X）";
            this.buttonDelX.UseVisualStyleBackColor = true;
            this.buttonDelX.Click += new System.EventHandler(this.buttonDelX_Click);
            // 
            // buttonAddY
            // 
            this.buttonAddY.Location = new System.Drawing.Point(405, 513);
            this.buttonAddY.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonAddY.Name = "buttonAddY";
            this.buttonAddY.Size = new System.Drawing.Size(112, 31);
            this.buttonAddY.TabIndex = 8;
            this.buttonAddY.Text = "追加（Y）";
            this.buttonAddY.UseVisualStyleBackColor = true;
            this.buttonAddY.Click += new System.EventHandler(this.buttonAddY_Click);
            // 
            // buttonDelY
            // 
            this.buttonDelY.Location = new System.Drawing.Point(546, 513);
            this.buttonDelY.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonDelY.Name = "buttonDelY";
            this.buttonDelY.Size = new System.Drawing.Size(112, 31);
            this.buttonDelY.TabIndex = 9;
            this.buttonDelY.Text = "削除（Y）";
            this.buttonDelY.UseVisualStyleBackColor = true;
            this.buttonDelY.Click += new System.EventHandler(this.buttonDelY_Click);
            // 
            // labelMsg
            // 
            this.labelMsg.AutoSize = true;
            this.labelMsg.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelMsg.Location = new System.Drawing.Point(114, 573);
            this.labelMsg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new System.Drawing.Size(46, 16);
            this.labelMsg.TabIndex = 10;
            this.labelMsg.Text = "label3";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(777, 69);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(112, 31);
            this.buttonSave.TabIndex = 11;
            this.buttonSave.Text = "保 存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonLoad
            // 
            this.buttonLoad.Location = new System.Drawing.Point(777, 157);
            this.buttonLoad.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(112, 31);
            this.buttonLoad.TabIndex = 12;
            this.buttonLoad.Text = "読 出";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonCalc
            // 
            this.buttonCalc.Location = new System.Drawing.Point(780, 247);
            this.buttonCalc.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonCalc.Name = "buttonCalc";
            this.buttonCalc.Size = new System.Drawing.Size(112, 31);
            this.buttonCalc.TabIndex = 13;
            this.buttonCalc.Text = "計 算";
            this.buttonCalc.UseVisualStyleBackColor = true;
            this.buttonCalc.Click += new System.EventHandler(this.buttonCalc_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(777, 329);
            this.buttonPrint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(112, 31);
            this.buttonPrint.TabIndex = 14;
            this.buttonPrint.Text = "印 刷";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(777, 420);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(112, 31);
            this.buttonClose.TabIndex = 15;
            this.buttonClose.Text = "終 了";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(956, 619);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.buttonCalc);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.labelMsg);
            this.Controls.Add(this.buttonDelY);
            this.Controls.Add(this.buttonAddY);
            this.Controls.Add(this.buttonDelX);
            this.Controls.Add(this.buttonAddX);
            this.Controls.Add(this.dataGridViewY);
            this.Controls.Add(this.dataGridViewX);
            this.Controls.Add(this.textBoxYLabel);
            this.Controls.Add(this.textBoxXLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxXLabel;
        private System.Windows.Forms.TextBox textBoxYLabel;
        private System.Windows.Forms.DataGridView dataGridViewX;
        private System.Windows.Forms.DataGridView dataGridViewY;
        private System.Windows.Forms.Button buttonAddX;
        private System.Windows.Forms.Button buttonDelX;
        private System.Windows.Forms.Button buttonAddY;
        private System.Windows.Forms.Button buttonDelY;
        private System.Windows.Forms.Label labelMsg;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Button buttonCalc;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
    }
}
