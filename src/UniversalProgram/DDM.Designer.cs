using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
namespace UniversalProgram
{
    partial class DDM
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DDM));
            this.AW_grid = new System.Windows.Forms.DataGridView();
            this.Col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Read_AW = new System.Windows.Forms.Button();
            this.Timer_DDM = new System.Windows.Forms.Timer(this.components);
            this.Auto = new System.Windows.Forms.Button();
            this.Read_DDM = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ddm_grid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.AW_grid)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddm_grid)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // AW_grid
            // 
            this.AW_grid.AllowUserToAddRows = false;
            this.AW_grid.AllowUserToResizeColumns = false;
            this.AW_grid.AllowUserToResizeRows = false;
            this.AW_grid.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.AW_grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.AW_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AW_grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col1,
            this.Col2,
            this.Col3,
            this.Col4,
            this.Col5,
            this.Col6,
            this.Col7,
            this.Col8,
            this.Col9});
            this.AW_grid.GridColor = System.Drawing.Color.DarkGray;
            this.AW_grid.Location = new System.Drawing.Point(10, 84);
            this.AW_grid.MultiSelect = false;
            this.AW_grid.Name = "AW_grid";
            this.AW_grid.RowHeadersVisible = false;
            this.AW_grid.Size = new System.Drawing.Size(519, 150);
            this.AW_grid.TabIndex = 82;
            this.AW_grid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.AW_grid_CellEndEdit);
            this.AW_grid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.AW_grid_EditingControlShowing);
            // 
            // Col1
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col1.DefaultCellStyle = dataGridViewCellStyle10;
            this.Col1.HeaderText = "Parameter";
            this.Col1.Name = "Col1";
            this.Col1.ReadOnly = true;
            this.Col1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col1.Width = 105;
            // 
            // Col2
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col2.DefaultCellStyle = dataGridViewCellStyle11;
            this.Col2.HeaderText = "H Alarm";
            this.Col2.MaxInputLength = 4;
            this.Col2.Name = "Col2";
            this.Col2.ReadOnly = true;
            this.Col2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col2.Width = 52;
            // 
            // Col3
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col3.DefaultCellStyle = dataGridViewCellStyle12;
            this.Col3.HeaderText = "Hex";
            this.Col3.MaxInputLength = 4;
            this.Col3.Name = "Col3";
            this.Col3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col3.Width = 50;
            // 
            // Col4
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col4.DefaultCellStyle = dataGridViewCellStyle13;
            this.Col4.HeaderText = "L Alarm";
            this.Col4.MaxInputLength = 2;
            this.Col4.Name = "Col4";
            this.Col4.ReadOnly = true;
            this.Col4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col4.Width = 52;
            // 
            // Col5
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col5.DefaultCellStyle = dataGridViewCellStyle14;
            this.Col5.HeaderText = "Hex";
            this.Col5.MaxInputLength = 4;
            this.Col5.Name = "Col5";
            this.Col5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col5.Width = 50;
            // 
            // Col6
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col6.DefaultCellStyle = dataGridViewCellStyle15;
            this.Col6.HeaderText = "H Warn";
            this.Col6.MaxInputLength = 2;
            this.Col6.Name = "Col6";
            this.Col6.ReadOnly = true;
            this.Col6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col6.Width = 52;
            // 
            // Col7
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col7.DefaultCellStyle = dataGridViewCellStyle16;
            this.Col7.HeaderText = "Hex";
            this.Col7.MaxInputLength = 4;
            this.Col7.Name = "Col7";
            this.Col7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col7.Width = 50;
            // 
            // Col8
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col8.DefaultCellStyle = dataGridViewCellStyle17;
            this.Col8.HeaderText = "L Warn";
            this.Col8.MaxInputLength = 2;
            this.Col8.Name = "Col8";
            this.Col8.ReadOnly = true;
            this.Col8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col8.Width = 52;
            // 
            // Col9
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col9.DefaultCellStyle = dataGridViewCellStyle18;
            this.Col9.HeaderText = "Hex";
            this.Col9.MaxInputLength = 4;
            this.Col9.Name = "Col9";
            this.Col9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col9.Width = 50;
            // 
            // Read_AW
            // 
            this.Read_AW.Location = new System.Drawing.Point(10, 30);
            this.Read_AW.Name = "Read_AW";
            this.Read_AW.Size = new System.Drawing.Size(130, 39);
            this.Read_AW.TabIndex = 83;
            this.Read_AW.Text = "Read threshold \r\n  value";
            this.Read_AW.UseVisualStyleBackColor = true;
            this.Read_AW.Click += new System.EventHandler(this.Read_AW_Click);
            // 
            // Timer_DDM
            // 
            this.Timer_DDM.Interval = 1000;
            this.Timer_DDM.Tick += new System.EventHandler(this.Timer_DDM_Tick);
            // 
            // Auto
            // 
            this.Auto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Auto.Location = new System.Drawing.Point(10, 28);
            this.Auto.Name = "Auto";
            this.Auto.Size = new System.Drawing.Size(75, 23);
            this.Auto.TabIndex = 97;
            this.Auto.Text = "Auto ON";
            this.Auto.UseVisualStyleBackColor = true;
            this.Auto.Click += new System.EventHandler(this.Auto_Click);
            // 
            // Read_DDM
            // 
            this.Read_DDM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Read_DDM.Location = new System.Drawing.Point(103, 28);
            this.Read_DDM.Name = "Read_DDM";
            this.Read_DDM.Size = new System.Drawing.Size(75, 23);
            this.Read_DDM.TabIndex = 98;
            this.Read_DDM.Text = "Manual read";
            this.Read_DDM.UseVisualStyleBackColor = true;
            this.Read_DDM.Click += new System.EventHandler(this.Read_DDM_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.AW_grid);
            this.groupBox2.Controls.Add(this.Read_AW);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.Location = new System.Drawing.Point(12, 228);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(541, 241);
            this.groupBox2.TabIndex = 103;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Threshhold value";
            // 
            // ddm_grid
            // 
            this.ddm_grid.AllowUserToAddRows = false;
            this.ddm_grid.AllowUserToResizeColumns = false;
            this.ddm_grid.AllowUserToResizeRows = false;
            this.ddm_grid.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ddm_grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.ddm_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ddm_grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            this.ddm_grid.GridColor = System.Drawing.Color.DarkGray;
            this.ddm_grid.Location = new System.Drawing.Point(10, 67);
            this.ddm_grid.MultiSelect = false;
            this.ddm_grid.Name = "ddm_grid";
            this.ddm_grid.ReadOnly = true;
            this.ddm_grid.RowHeadersVisible = false;
            this.ddm_grid.Size = new System.Drawing.Size(519, 135);
            this.ddm_grid.TabIndex = 124;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewTextBoxColumn1.HeaderText = "Parameter name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 110;
            // 
            // Column1
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle21;
            this.Column1.HeaderText = "Value name";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle22;
            this.Column2.HeaderText = "Value";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 65;
            // 
            // Column3
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle23;
            this.Column3.HeaderText = "Value(hex)";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 80;
            // 
            // Column4
            // 
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.LightGreen;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle24;
            this.Column4.HeaderText = "H_A";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column4.Width = 40;
            // 
            // Column5
            // 
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.LightGreen;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle25;
            this.Column5.HeaderText = "L_A";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column5.Width = 40;
            // 
            // Column6
            // 
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.LightGreen;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle26;
            this.Column6.HeaderText = "H_W";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column6.Width = 40;
            // 
            // Column7
            // 
            dataGridViewCellStyle27.BackColor = System.Drawing.Color.LightGreen;
            this.Column7.DefaultCellStyle = dataGridViewCellStyle27;
            this.Column7.HeaderText = "L_W";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column7.Width = 40;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.Read_DDM);
            this.groupBox3.Controls.Add(this.ddm_grid);
            this.groupBox3.Controls.Add(this.Auto);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(541, 210);
            this.groupBox3.TabIndex = 125;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Monitoring parameters";
            // 
            // DDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 479);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DDM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Digital Diagnostic Monitoring";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DDM_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.AW_grid)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ddm_grid)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DataGridView AW_grid;
        private Button Read_AW;
        private DataGridViewTextBoxColumn Col1;
        private DataGridViewTextBoxColumn Col2;
        private DataGridViewTextBoxColumn Col3;
        private DataGridViewTextBoxColumn Col4;
        private DataGridViewTextBoxColumn Col5;
        private DataGridViewTextBoxColumn Col6;
        private DataGridViewTextBoxColumn Col7;
        private DataGridViewTextBoxColumn Col8;
        private DataGridViewTextBoxColumn Col9;
        private Button Auto;
        private Timer Timer_DDM;
        private Button Read_DDM;
        private GroupBox groupBox2;
        private DataGridView ddm_grid;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private GroupBox groupBox3;
    }
}
