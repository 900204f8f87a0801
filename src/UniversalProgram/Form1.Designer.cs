namespace UniversalProgram
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.numeric_grid = new System.Windows.Forms.DataGridView();
            this.numeric_grid_col0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeric_grid_col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeric_grid_col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeric_grid_col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeric_grid_col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeric_grid_col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeric_grid_col6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeric_grid_col7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeric_grid_col8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeric_grid_col9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeric_grid_col10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeric_grid_col11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeric_grid_col12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeric_grid_col13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeric_grid_col14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeric_grid_col15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeric_grid_col16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.char_grid = new System.Windows.Forms.DataGridView();
            this.char_grid_col0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.char_grid_col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.char_grid_col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.char_grid_col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.char_grid_col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.char_grid_col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.char_grid_col6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.char_grid_col7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.char_grid_col8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.char_grid_col9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.char_grid_col10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.char_grid_col11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.char_grid_col12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.char_grid_col13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.char_grid_col14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.char_grid_col15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.char_grid_col16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.radio_com = new System.Windows.Forms.RadioButton();
            this.radio_cp2112 = new System.Windows.Forms.RadioButton();
            this.radio_ethernet = new System.Windows.Forms.RadioButton();
            this.radio_gsm = new System.Windows.Forms.RadioButton();
            this.label_vid = new System.Windows.Forms.Label();
            this.vid_box = new System.Windows.Forms.TextBox();
            this.label_pid = new System.Windows.Forms.Label();
            this.pid_box = new System.Windows.Forms.TextBox();
            this.board_list = new System.Windows.Forms.ComboBox();
            this.search_button = new System.Windows.Forms.Button();
            this.label_mac = new System.Windows.Forms.Label();
            this.mac_box = new System.Windows.Forms.TextBox();
            this.label_ip = new System.Windows.Forms.Label();
            this.ip_box = new System.Windows.Forms.TextBox();
            this.connect_button = new System.Windows.Forms.Button();
            this.disconnect_button = new System.Windows.Forms.Button();
            this.label_type = new System.Windows.Forms.Label();
            this.type_box = new System.Windows.Forms.ComboBox();
            this.label_slave = new System.Windows.Forms.Label();
            this.slave_box = new System.Windows.Forms.TextBox();
            this.label_start = new System.Windows.Forms.Label();
            this.start_box = new System.Windows.Forms.TextBox();
            this.label_stop = new System.Windows.Forms.Label();
            this.stop_box = new System.Windows.Forms.TextBox();
            this.read_button = new System.Windows.Forms.Button();
            this.write_button = new System.Windows.Forms.Button();
            this.checksum_button = new System.Windows.Forms.Button();
            this.ddm_button = new System.Windows.Forms.Button();
            this.open_button = new System.Windows.Forms.Button();
            this.save_button = new System.Windows.Forms.Button();
            this.clear_button = new System.Windows.Forms.Button();
            this.label_delay = new System.Windows.Forms.Label();
            this.delay_updown = new System.Windows.Forms.NumericUpDown();
            this.label_vendor_name = new System.Windows.Forms.Label();
            this.vendor_name = new System.Windows.Forms.TextBox();
            this.label_part_number = new System.Windows.Forms.Label();
            this.part_number = new System.Windows.Forms.TextBox();
            this.label_serial_number = new System.Windows.Forms.Label();
            this.serial_number = new System.Windows.Forms.TextBox();
            this.label_date_code = new System.Windows.Forms.Label();
            this.date_code = new System.Windows.Forms.TextBox();
            this.label_length_km = new System.Windows.Forms.Label();
            this.length_km = new System.Windows.Forms.NumericUpDown();
            this.label_length_m = new System.Windows.Forms.Label();
            this.length_m = new System.Windows.Forms.NumericUpDown();
            this.label_length_om2 = new System.Windows.Forms.Label();
            this.length_om2 = new System.Windows.Forms.NumericUpDown();
            this.label_length_om1 = new System.Windows.Forms.Label();
            this.length_om1 = new System.Windows.Forms.NumericUpDown();
            this.label_length_om4 = new System.Windows.Forms.Label();
            this.length_om4 = new System.Windows.Forms.NumericUpDown();
            this.label_length_om3 = new System.Windows.Forms.Label();
            this.length_om3 = new System.Windows.Forms.NumericUpDown();
            this.label_wavelength = new System.Windows.Forms.Label();
            this.wavelength = new System.Windows.Forms.NumericUpDown();
            this.label_mac_gateway = new System.Windows.Forms.Label();
            this.mac_gateway = new System.Windows.Forms.TextBox();
            this.label_mac_sla = new System.Windows.Forms.Label();
            this.mac_sla = new System.Windows.Forms.TextBox();
            this.label_ip_sla = new System.Windows.Forms.Label();
            this.ip_sla = new System.Windows.Forms.TextBox();
            this.label_ip_server = new System.Windows.Forms.Label();
            this.ip_server = new System.Windows.Forms.TextBox();
            this.label_ip_gateway = new System.Windows.Forms.Label();
            this.ip_gateway = new System.Windows.Forms.TextBox();
            this.connection_group = new System.Windows.Forms.GroupBox();
            this.memory_group = new System.Windows.Forms.GroupBox();
            this.vendor_group = new System.Windows.Forms.GroupBox();
            this.length_group = new System.Windows.Forms.GroupBox();
            this.sla_group = new System.Windows.Forms.GroupBox();
            this.console = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.char_grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.delay_updown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.length_km)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.length_m)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.length_om2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.length_om1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.length_om4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.length_om3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wavelength)).BeginInit();
            this.connection_group.SuspendLayout();
            this.memory_group.SuspendLayout();
            this.vendor_group.SuspendLayout();
            this.length_group.SuspendLayout();
            this.sla_group.SuspendLayout();
            this.SuspendLayout();
            // 
            // numeric_grid
            // 
            this.numeric_grid.AllowUserToAddRows = false;
            this.numeric_grid.AllowUserToDeleteRows = false;
            this.numeric_grid.AllowUserToResizeColumns = false;
            this.numeric_grid.AllowUserToResizeRows = false;
            this.numeric_grid.BackgroundColor = System.Drawing.Color.White;
            this.numeric_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.numeric_grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numeric_grid_col0,
            this.numeric_grid_col1,
            this.numeric_grid_col2,
            this.numeric_grid_col3,
            this.numeric_grid_col4,
            this.numeric_grid_col5,
            this.numeric_grid_col6,
            this.numeric_grid_col7,
            this.numeric_grid_col8,
            this.numeric_grid_col9,
            this.numeric_grid_col10,
            this.numeric_grid_col11,
            this.numeric_grid_col12,
            this.numeric_grid_col13,
            this.numeric_grid_col14,
            this.numeric_grid_col15,
            this.numeric_grid_col16});
            this.numeric_grid.Location = new System.Drawing.Point(12, 12);
            this.numeric_grid.MultiSelect = false;
            this.numeric_grid.Name = "numeric_grid";
            this.numeric_grid.RowHeadersVisible = false;
            this.numeric_grid.RowTemplate.Height = 20;
            this.numeric_grid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.numeric_grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.numeric_grid.Size = new System.Drawing.Size(491, 343);
            this.numeric_grid.TabIndex = 1;
            this.numeric_grid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Numeric_grid_CellEndEdit);
            // 
            // numeric_grid_col0
            // 
            this.numeric_grid_col0.HeaderText = "Addr";
            this.numeric_grid_col0.Name = "numeric_grid_col0";
            this.numeric_grid_col0.ReadOnly = true;
            this.numeric_grid_col0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numeric_grid_col0.Width = 40;
            // 
            // numeric_grid_col1
            // 
            this.numeric_grid_col1.HeaderText = "0";
            this.numeric_grid_col1.MaxInputLength = 2;
            this.numeric_grid_col1.Name = "numeric_grid_col1";
            this.numeric_grid_col1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numeric_grid_col1.Width = 28;
            // 
            // numeric_grid_col2
            // 
            this.numeric_grid_col2.HeaderText = "1";
            this.numeric_grid_col2.MaxInputLength = 2;
            this.numeric_grid_col2.Name = "numeric_grid_col2";
            this.numeric_grid_col2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numeric_grid_col2.Width = 28;
            // 
            // numeric_grid_col3
            // 
            this.numeric_grid_col3.HeaderText = "2";
            this.numeric_grid_col3.MaxInputLength = 2;
            this.numeric_grid_col3.Name = "numeric_grid_col3";
            this.numeric_grid_col3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numeric_grid_col3.Width = 28;
            // 
            // numeric_grid_col4
            // 
            this.numeric_grid_col4.HeaderText = "3";
            this.numeric_grid_col4.MaxInputLength = 2;
            this.numeric_grid_col4.Name = "numeric_grid_col4";
            this.numeric_grid_col4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numeric_grid_col4.Width = 28;
            // 
            // numeric_grid_col5
            // 
            this.numeric_grid_col5.HeaderText = "4";
            this.numeric_grid_col5.MaxInputLength = 2;
            this.numeric_grid_col5.Name = "numeric_grid_col5";
            this.numeric_grid_col5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numeric_grid_col5.Width = 28;
            // 
            // numeric_grid_col6
            // 
            this.numeric_grid_col6.HeaderText = "5";
            this.numeric_grid_col6.MaxInputLength = 2;
            this.numeric_grid_col6.Name = "numeric_grid_col6";
            this.numeric_grid_col6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numeric_grid_col6.Width = 28;
            // 
            // numeric_grid_col7
            // 
            this.numeric_grid_col7.HeaderText = "6";
            this.numeric_grid_col7.MaxInputLength = 2;
            this.numeric_grid_col7.Name = "numeric_grid_col7";
            this.numeric_grid_col7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numeric_grid_col7.Width = 28;
            // 
            // numeric_grid_col8
            // 
            this.numeric_grid_col8.HeaderText = "7";
            this.numeric_grid_col8.MaxInputLength = 2;
            this.numeric_grid_col8.Name = "numeric_grid_col8";
            this.numeric_grid_col8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numeric_grid_col8.Width = 28;
            // 
            // numeric_grid_col9
            // 
            this.numeric_grid_col9.HeaderText = "8";
            this.numeric_grid_col9.MaxInputLength = 2;
            this.numeric_grid_col9.Name = "numeric_grid_col9";
            this.numeric_grid_col9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numeric_grid_col9.Width = 28;
            // 
            // numeric_grid_col10
            // 
            this.numeric_grid_col10.HeaderText = "9";
            this.numeric_grid_col10.MaxInputLength = 2;
            this.numeric_grid_col10.Name = "numeric_grid_col10";
            this.numeric_grid_col10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numeric_grid_col10.Width = 28;
            // 
            // numeric_grid_col11
            // 
            this.numeric_grid_col11.HeaderText = "A";
            this.numeric_grid_col11.MaxInputLength = 2;
            this.numeric_grid_col11.Name = "numeric_grid_col11";
            this.numeric_grid_col11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numeric_grid_col11.Width = 28;
            // 
            // numeric_grid_col12
            // 
            this.numeric_grid_col12.HeaderText = "B";
            this.numeric_grid_col12.MaxInputLength = 2;
            this.numeric_grid_col12.Name = "numeric_grid_col12";
            this.numeric_grid_col12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numeric_grid_col12.Width = 28;
            // 
            // numeric_grid_col13
            // 
            this.numeric_grid_col13.HeaderText = "C";
            this.numeric_grid_col13.MaxInputLength = 2;
            this.numeric_grid_col13.Name = "numeric_grid_col13";
            this.numeric_grid_col13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numeric_grid_col13.Width = 28;
            // 
            // numeric_grid_col14
            // 
            this.numeric_grid_col14.HeaderText = "D";
            this.numeric_grid_col14.MaxInputLength = 2;
            this.numeric_grid_col14.Name = "numeric_grid_col14";
            this.numeric_grid_col14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numeric_grid_col14.Width = 28;
            // 
            // numeric_grid_col15
            // 
            this.numeric_grid_col15.HeaderText = "E";
            this.numeric_grid_col15.MaxInputLength = 2;
            this.numeric_grid_col15.Name = "numeric_grid_col15";
            this.numeric_grid_col15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numeric_grid_col15.Width = 28;
            // 
            // numeric_grid_col16
            // 
            this.numeric_grid_col16.HeaderText = "F";
            this.numeric_grid_col16.MaxInputLength = 2;
            this.numeric_grid_col16.Name = "numeric_grid_col16";
            this.numeric_grid_col16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numeric_grid_col16.Width = 28;
            // 
            // char_grid
            // 
            this.char_grid.AllowUserToAddRows = false;
            this.char_grid.AllowUserToDeleteRows = false;
            this.char_grid.AllowUserToResizeColumns = false;
            this.char_grid.AllowUserToResizeRows = false;
            this.char_grid.BackgroundColor = System.Drawing.Color.White;
            this.char_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.char_grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.char_grid_col0,
            this.char_grid_col1,
            this.char_grid_col2,
            this.char_grid_col3,
            this.char_grid_col4,
            this.char_grid_col5,
            this.char_grid_col6,
            this.char_grid_col7,
            this.char_grid_col8,
            this.char_grid_col9,
            this.char_grid_col10,
            this.char_grid_col11,
            this.char_grid_col12,
            this.char_grid_col13,
            this.char_grid_col14,
            this.char_grid_col15,
            this.char_grid_col16});
            this.char_grid.Location = new System.Drawing.Point(509, 12);
            this.char_grid.MultiSelect = false;
            this.char_grid.Name = "char_grid";
            this.char_grid.ReadOnly = true;
            this.char_grid.RowHeadersVisible = false;
            this.char_grid.RowTemplate.Height = 20;
            this.char_grid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.char_grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.char_grid.Size = new System.Drawing.Size(363, 343);
            this.char_grid.TabIndex = 2;
            // 
            // char_grid_col0
            // 
            this.char_grid_col0.HeaderText = "Addr";
            this.char_grid_col0.Name = "char_grid_col0";
            this.char_grid_col0.ReadOnly = true;
            this.char_grid_col0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.char_grid_col0.Width = 40;
            // 
            // char_grid_col1
            // 
            this.char_grid_col1.HeaderText = "0";
            this.char_grid_col1.Name = "char_grid_col1";
            this.char_grid_col1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.char_grid_col1.Width = 20;
            // 
            // char_grid_col2
            // 
            this.char_grid_col2.HeaderText = "1";
            this.char_grid_col2.Name = "char_grid_col2";
            this.char_grid_col2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.char_grid_col2.Width = 20;
            // 
            // char_grid_col3
            // 
            this.char_grid_col3.HeaderText = "2";
            this.char_grid_col3.Name = "char_grid_col3";
            this.char_grid_col3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.char_grid_col3.Width = 20;
            // 
            // char_grid_col4
            // 
            this.char_grid_col4.HeaderText = "3";
            this.char_grid_col4.Name = "char_grid_col4";
            this.char_grid_col4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.char_grid_col4.Width = 20;
            // 
            // char_grid_col5
            // 
            this.char_grid_col5.HeaderText = "4";
            this.char_grid_col5.Name = "char_grid_col5";
            this.char_grid_col5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.char_grid_col5.Width = 20;
            // 
            // char_grid_col6
            // 
            this.char_grid_col6.HeaderText = "5";
            this.char_grid_col6.Name = "char_grid_col6";
            this.char_grid_col6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.char_grid_col6.Width = 20;
            // 
            // char_grid_col7
            // 
            this.char_grid_col7.HeaderText = "6";
            this.char_grid_col7.Name = "char_grid_col7";
            this.char_grid_col7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.char_grid_col7.Width = 20;
            // 
            // char_grid_col8
            // 
            this.char_grid_col8.HeaderText = "7";
            this.char_grid_col8.Name = "char_grid_col8";
            this.char_grid_col8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.char_grid_col8.Width = 20;
            // 
            // char_grid_col9
            // 
            this.char_grid_col9.HeaderText = "8";
            this.char_grid_col9.Name = "char_grid_col9";
            this.char_grid_col9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.char_grid_col9.Width = 20;
            // 
            // char_grid_col10
            // 
            this.char_grid_col10.HeaderText = "9";
            this.char_grid_col10.Name = "char_grid_col10";
            this.char_grid_col10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.char_grid_col10.Width = 20;
            // 
            // char_grid_col11
            // 
            this.char_grid_col11.HeaderText = "A";
            this.char_grid_col11.Name = "char_grid_col11";
            this.char_grid_col11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.char_grid_col11.Width = 20;
            // 
            // char_grid_col12
            // 
            this.char_grid_col12.HeaderText = "B";
            this.char_grid_col12.Name = "char_grid_col12";
            this.char_grid_col12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.char_grid_col12.Width = 20;
            // 
            // char_grid_col13
            // 
            this.char_grid_col13.HeaderText = "C";
            this.char_grid_col13.Name = "char_grid_col13";
            this.char_grid_col13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.char_grid_col13.Width = 20;
            // 
            // char_grid_col14
            // 
            this.char_grid_col14.HeaderText = "D";
            this.char_grid_col14.Name = "char_grid_col14";
            this.char_grid_col14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.char_grid_col14.Width = 20;
            // 
            // char_grid_col15
            // 
            this.char_grid_col15.HeaderText = "E";
            this.char_grid_col15.Name = "char_grid_col15";
            this.char_grid_col15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.char_grid_col15.Width = 20;
            // 
            // char_grid_col16
            // 
            this.char_grid_col16.HeaderText = "F";
            this.char_grid_col16.Name = "char_grid_col16";
            this.char_grid_col16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.char_grid_col16.Width = 20;
            // 
            // radio_com
            // 
            this.radio_com.AutoSize = true;
            this.radio_com.Location = new System.Drawing.Point(8, 20);
            this.radio_com.Name = "radio_com";
            this.radio_com.Size = new System.Drawing.Size(49, 17);
            this.radio_com.TabIndex = 3;
            this.radio_com.Text = "COM";
            this.radio_com.UseVisualStyleBackColor = true;
            // 
            // radio_cp2112
            // 
            this.radio_cp2112.AutoSize = true;
            this.radio_cp2112.Checked = true;
            this.radio_cp2112.Location = new System.Drawing.Point(63, 20);
            this.radio_cp2112.Name = "radio_cp2112";
            this.radio_cp2112.Size = new System.Drawing.Size(62, 17);
            this.radio_cp2112.TabIndex = 4;
            this.radio_cp2112.TabStop = true;
            this.radio_cp2112.Text = "CP2112";
            this.radio_cp2112.UseVisualStyleBackColor = true;
            // 
            // radio_ethernet
            // 
            this.radio_ethernet.AutoSize = true;
            this.radio_ethernet.Location = new System.Drawing.Point(131, 20);
            this.radio_ethernet.Name = "radio_ethernet";
            this.radio_ethernet.Size = new System.Drawing.Size(65, 17);
            this.radio_ethernet.TabIndex = 5;
            this.radio_ethernet.Text = "Ethernet";
            this.radio_ethernet.UseVisualStyleBackColor = true;
            // 
            // radio_gsm
            // 
            this.radio_gsm.AutoSize = true;
            this.radio_gsm.Location = new System.Drawing.Point(202, 20);
            this.radio_gsm.Name = "radio_gsm";
            this.radio_gsm.Size = new System.Drawing.Size(49, 17);
            this.radio_gsm.TabIndex = 6;
            this.radio_gsm.Text = "GSM";
            this.radio_gsm.UseVisualStyleBackColor = true;
            // 
            // label_vid
            // 
            this.label_vid.AutoSize = true;
            this.label_vid.Location = new System.Drawing.Point(6, 50);
            this.label_vid.Name = "label_vid";
            this.label_vid.Size = new System.Drawing.Size(30, 13);
            this.label_vid.TabIndex = 7;
            this.label_vid.Text = "VID";
            // 
            // vid_box
            // 
            this.vid_box.Location = new System.Drawing.Point(36, 47);
            this.vid_box.MaxLength = 4;
            this.vid_box.Name = "vid_box";
            this.vid_box.Size = new System.Drawing.Size(60, 20);
            this.vid_box.TabIndex = 8;
            // 
            // label_pid
            // 
            this.label_pid.AutoSize = true;
            this.label_pid.Location = new System.Drawing.Point(110, 50);
            this.label_pid.Name = "label_pid";
            this.label_pid.Size = new System.Drawing.Size(30, 13);
            this.label_pid.TabIndex = 9;
            this.label_pid.Text = "PID";
            // 
            // pid_box
            // 
            this.pid_box.Location = new System.Drawing.Point(140, 47);
            this.pid_box.MaxLength = 4;
            this.pid_box.Name = "pid_box";
            this.pid_box.Size = new System.Drawing.Size(60, 20);
            this.pid_box.TabIndex = 10;
            // 
            // board_list
            // 
            this.board_list.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.board_list.FormattingEnabled = true;
            this.board_list.Location = new System.Drawing.Point(6, 83);
            this.board_list.Name = "board_list";
            this.board_list.Size = new System.Drawing.Size(160, 21);
            this.board_list.TabIndex = 11;
            // 
            // search_button
            // 
            this.search_button.Image = global::UniversalProgram.Properties.Resources.Search_32;
            this.search_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.search_button.Location = new System.Drawing.Point(172, 73);
            this.search_button.Name = "search_button";
            this.search_button.Size = new System.Drawing.Size(80, 40);
            this.search_button.TabIndex = 12;
            this.search_button.Text = "Search";
            this.search_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.search_button.UseVisualStyleBackColor = true;
            this.search_button.Click += new System.EventHandler(this.Search_Click);
            // 
            // label_mac
            // 
            this.label_mac.AutoSize = true;
            this.label_mac.Location = new System.Drawing.Point(6, 122);
            this.label_mac.Name = "label_mac";
            this.label_mac.Size = new System.Drawing.Size(30, 13);
            this.label_mac.TabIndex = 13;
            this.label_mac.Text = "MAC";
            // 
            // mac_box
            // 
            this.mac_box.Location = new System.Drawing.Point(50, 119);
            this.mac_box.MaxLength = 12;
            this.mac_box.Name = "mac_box";
            this.mac_box.Size = new System.Drawing.Size(202, 20);
            this.mac_box.TabIndex = 14;
            // 
            // label_ip
            // 
            this.label_ip.AutoSize = true;
            this.label_ip.Location = new System.Drawing.Point(6, 150);
            this.label_ip.Name = "label_ip";
            this.label_ip.Size = new System.Drawing.Size(30, 13);
            this.label_ip.TabIndex = 15;
            this.label_ip.Text = "IP";
            // 
            // ip_box
            // 
            this.ip_box.Location = new System.Drawing.Point(50, 147);
            this.ip_box.MaxLength = 15;
            this.ip_box.Name = "ip_box";
            this.ip_box.Size = new System.Drawing.Size(202, 20);
            this.ip_box.TabIndex = 16;
            // 
            // connect_button
            // 
            this.connect_button.Image = global::UniversalProgram.Properties.Resources.Open_folder_add_32;
            this.connect_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.connect_button.Location = new System.Drawing.Point(6, 178);
            this.connect_button.Name = "connect_button";
            this.connect_button.Size = new System.Drawing.Size(120, 44);
            this.connect_button.TabIndex = 17;
            this.connect_button.Text = "Connect";
            this.connect_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.connect_button.UseVisualStyleBackColor = true;
            this.connect_button.Click += new System.EventHandler(this.Connect_Click);
            // 
            // disconnect_button
            // 
            this.disconnect_button.Image = global::UniversalProgram.Properties.Resources.Open_folder_delete_32;
            this.disconnect_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.disconnect_button.Location = new System.Drawing.Point(132, 178);
            this.disconnect_button.Name = "disconnect_button";
            this.disconnect_button.Size = new System.Drawing.Size(120, 44);
            this.disconnect_button.TabIndex = 18;
            this.disconnect_button.Text = "Disconnect";
            this.disconnect_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.disconnect_button.UseVisualStyleBackColor = true;
            this.disconnect_button.Click += new System.EventHandler(this.Disconnect_Click);
            // 
            // label_type
            // 
            this.label_type.AutoSize = true;
            this.label_type.Location = new System.Drawing.Point(6, 25);
            this.label_type.Name = "label_type";
            this.label_type.Size = new System.Drawing.Size(30, 13);
            this.label_type.TabIndex = 19;
            this.label_type.Text = "Type";
            // 
            // type_box
            // 
            this.type_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.type_box.FormattingEnabled = true;
            this.type_box.Items.AddRange(new object[] {
            "SFP",
            "XFP",
            "QSFP",
            "SFP SLA"});
            this.type_box.Location = new System.Drawing.Point(50, 22);
            this.type_box.Name = "type_box";
            this.type_box.Size = new System.Drawing.Size(202, 21);
            this.type_box.TabIndex = 20;
            this.type_box.SelectedIndexChanged += new System.EventHandler(this.Type_box_SelectedIndexChanged);
            // 
            // label_slave
            // 
            this.label_slave.AutoSize = true;
            this.label_slave.Location = new System.Drawing.Point(6, 55);
            this.label_slave.Name = "label_slave";
            this.label_slave.Size = new System.Drawing.Size(30, 13);
            this.label_slave.TabIndex = 21;
            this.label_slave.Text = "Slave";
            // 
            // slave_box
            // 
            this.slave_box.Location = new System.Drawing.Point(42, 52);
            this.slave_box.MaxLength = 2;
            this.slave_box.Name = "slave_box";
            this.slave_box.Size = new System.Drawing.Size(30, 20);
            this.slave_box.TabIndex = 22;
            this.slave_box.Text = "A0";
            // 
            // label_start
            // 
            this.label_start.AutoSize = true;
            this.label_start.Location = new System.Drawing.Point(88, 55);
            this.label_start.Name = "label_start";
            this.label_start.Size = new System.Drawing.Size(30, 13);
            this.label_start.TabIndex = 23;
            this.label_start.Text = "Start";
            // 
            // start_box
            // 
            this.start_box.Location = new System.Drawing.Point(122, 52);
            this.start_box.MaxLength = 2;
            this.start_box.Name = "start_box";
            this.start_box.Size = new System.Drawing.Size(30, 20);
            this.start_box.TabIndex = 24;
            this.start_box.Text = "00";
            // 
            // label_stop
            // 
            this.label_stop.AutoSize = true;
            this.label_stop.Location = new System.Drawing.Point(186, 55);
            this.label_stop.Name = "label_stop";
            this.label_stop.Size = new System.Drawing.Size(30, 13);
            this.label_stop.TabIndex = 25;
            this.label_stop.Text = "Stop";
            // 
            // stop_box
            // 
            this.stop_box.Location = new System.Drawing.Point(222, 52);
            this.stop_box.MaxLength = 2;
            this.stop_box.Name = "stop_box";
            this.stop_box.Size = new System.Drawing.Size(30, 20);
            this.stop_box.TabIndex = 26;
            this.stop_box.Text = "FF";
            // 
            // read_button
            // 
            this.read_button.Image = global::UniversalProgram.Properties.Resources.Arrow_double_left_32;
            this.read_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.read_button.Location = new System.Drawing.Point(6, 80);
            this.read_button.Name = "read_button";
            this.read_button.Size = new System.Drawing.Size(120, 40);
            this.read_button.TabIndex = 27;
            this.read_button.Text = "Read";
            this.read_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.read_button.UseVisualStyleBackColor = true;
            this.read_button.Click += new System.EventHandler(this.Read_Click);
            // 
            // write_button
            // 
            this.write_button.Image = global::UniversalProgram.Properties.Resources.Arrow_double_right_32;
            this.write_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.write_button.Location = new System.Drawing.Point(132, 80);
            this.write_button.Name = "write_button";
            this.write_button.Size = new System.Drawing.Size(120, 40);
            this.write_button.TabIndex = 28;
            this.write_button.Text = "Write";
            this.write_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.write_button.UseVisualStyleBackColor = true;
            this.write_button.Click += new System.EventHandler(this.Write_Click);
            // 
            // checksum_button
            // 
            this.checksum_button.Image = global::UniversalProgram.Properties.Resources.Checklist;
            this.checksum_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checksum_button.Location = new System.Drawing.Point(6, 124);
            this.checksum_button.Name = "checksum_button";
            this.checksum_button.Size = new System.Drawing.Size(120, 40);
            this.checksum_button.TabIndex = 29;
            this.checksum_button.Text = "Set checksum";
            this.checksum_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checksum_button.UseVisualStyleBackColor = true;
            this.checksum_button.Click += new System.EventHandler(this.SetCheckSum_Click);
            // 
            // ddm_button
            // 
            this.ddm_button.Image = global::UniversalProgram.Properties.Resources.Monitoring;
            this.ddm_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ddm_button.Location = new System.Drawing.Point(132, 124);
            this.ddm_button.Name = "ddm_button";
            this.ddm_button.Size = new System.Drawing.Size(120, 40);
            this.ddm_button.TabIndex = 30;
            this.ddm_button.Text = "DDM";
            this.ddm_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ddm_button.UseVisualStyleBackColor = true;
            this.ddm_button.Click += new System.EventHandler(this.Ddm_Click);
            // 
            // open_button
            // 
            this.open_button.Image = global::UniversalProgram.Properties.Resources.File_open;
            this.open_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.open_button.Location = new System.Drawing.Point(6, 168);
            this.open_button.Name = "open_button";
            this.open_button.Size = new System.Drawing.Size(120, 40);
            this.open_button.TabIndex = 31;
            this.open_button.Text = "Open file";
            this.open_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.open_button.UseVisualStyleBackColor = true;
            this.open_button.Click += new System.EventHandler(this.FileOpen_Click);
            // 
            // save_button
            // 
            this.save_button.Image = global::UniversalProgram.Properties.Resources.File_save;
            this.save_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.save_button.Location = new System.Drawing.Point(132, 168);
            this.save_button.Name = "save_button";
            this.save_button.Size = new System.Drawing.Size(120, 40);
            this.save_button.TabIndex = 32;
            this.save_button.Text = "Save file";
            this.save_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.save_button.UseVisualStyleBackColor = true;
            this.save_button.Click += new System.EventHandler(this.FileSave_Click);
            // 
            // clear_button
            // 
            this.clear_button.Location = new System.Drawing.Point(6, 212);
            this.clear_button.Name = "clear_button";
            this.clear_button.Size = new System.Drawing.Size(246, 28);
            this.clear_button.TabIndex = 33;
            this.clear_button.Text = "Clear table";
            this.clear_button.UseVisualStyleBackColor = true;
            this.clear_button.Click += new System.EventHandler(this.Clear_Click);
            // 
            // label_delay
            // 
            this.label_delay.AutoSize = true;
            this.label_delay.Location = new System.Drawing.Point(6, 251);
            this.label_delay.Name = "label_delay";
            this.label_delay.Size = new System.Drawing.Size(30, 13);
            this.label_delay.TabIndex = 34;
            this.label_delay.Text = "Write delay, ms";
            // 
            // delay_updown
            // 
            this.delay_updown.Location = new System.Drawing.Point(132, 248);
            this.delay_updown.Maximum = new decimal(new int[] { 119, 0, 0, 0 });
            this.delay_updown.Name = "delay_updown";
            this.delay_updown.Size = new System.Drawing.Size(120, 20);
            this.delay_updown.TabIndex = 35;
            this.delay_updown.ValueChanged += new System.EventHandler(this.Delay_ValueChanged);
            // 
            // label_vendor_name
            // 
            this.label_vendor_name.AutoSize = true;
            this.label_vendor_name.Location = new System.Drawing.Point(6, 25);
            this.label_vendor_name.Name = "label_vendor_name";
            this.label_vendor_name.Size = new System.Drawing.Size(30, 13);
            this.label_vendor_name.TabIndex = 36;
            this.label_vendor_name.Text = "Vendor name";
            // 
            // vendor_name
            // 
            this.vendor_name.Location = new System.Drawing.Point(86, 22);
            this.vendor_name.Name = "vendor_name";
            this.vendor_name.Size = new System.Drawing.Size(160, 20);
            this.vendor_name.TabIndex = 37;
            this.vendor_name.TextChanged += new System.EventHandler(this.Vendor_TextChanged);
            // 
            // label_part_number
            // 
            this.label_part_number.AutoSize = true;
            this.label_part_number.Location = new System.Drawing.Point(6, 55);
            this.label_part_number.Name = "label_part_number";
            this.label_part_number.Size = new System.Drawing.Size(30, 13);
            this.label_part_number.TabIndex = 38;
            this.label_part_number.Text = "Part number";
            // 
            // part_number
            // 
            this.part_number.Location = new System.Drawing.Point(86, 52);
            this.part_number.Name = "part_number";
            this.part_number.Size = new System.Drawing.Size(160, 20);
            this.part_number.TabIndex = 39;
            this.part_number.TextChanged += new System.EventHandler(this.Vendor_TextChanged);
            // 
            // label_serial_number
            // 
            this.label_serial_number.AutoSize = true;
            this.label_serial_number.Location = new System.Drawing.Point(6, 85);
            this.label_serial_number.Name = "label_serial_number";
            this.label_serial_number.Size = new System.Drawing.Size(30, 13);
            this.label_serial_number.TabIndex = 40;
            this.label_serial_number.Text = "Serial number";
            // 
            // serial_number
            // 
            this.serial_number.Location = new System.Drawing.Point(86, 82);
            this.serial_number.Name = "serial_number";
            this.serial_number.Size = new System.Drawing.Size(160, 20);
            this.serial_number.TabIndex = 41;
            this.serial_number.TextChanged += new System.EventHandler(this.Vendor_TextChanged);
            // 
            // label_date_code
            // 
            this.label_date_code.AutoSize = true;
            this.label_date_code.Location = new System.Drawing.Point(6, 115);
            this.label_date_code.Name = "label_date_code";
            this.label_date_code.Size = new System.Drawing.Size(30, 13);
            this.label_date_code.TabIndex = 42;
            this.label_date_code.Text = "Date code";
            // 
            // date_code
            // 
            this.date_code.Location = new System.Drawing.Point(86, 112);
            this.date_code.Name = "date_code";
            this.date_code.Size = new System.Drawing.Size(160, 20);
            this.date_code.TabIndex = 43;
            this.date_code.TextChanged += new System.EventHandler(this.Vendor_TextChanged);
            // 
            // label_length_km
            // 
            this.label_length_km.AutoSize = true;
            this.label_length_km.Location = new System.Drawing.Point(6, 25);
            this.label_length_km.Name = "label_length_km";
            this.label_length_km.Size = new System.Drawing.Size(30, 13);
            this.label_length_km.TabIndex = 44;
            this.label_length_km.Text = "SMF, km";
            // 
            // length_km
            // 
            this.length_km.Location = new System.Drawing.Point(62, 22);
            this.length_km.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.length_km.Name = "length_km";
            this.length_km.Size = new System.Drawing.Size(70, 20);
            this.length_km.TabIndex = 45;
            this.length_km.ValueChanged += new System.EventHandler(this.Length_ValueChanged);
            // 
            // label_length_m
            // 
            this.label_length_m.AutoSize = true;
            this.label_length_m.Location = new System.Drawing.Point(6, 55);
            this.label_length_m.Name = "label_length_m";
            this.label_length_m.Size = new System.Drawing.Size(30, 13);
            this.label_length_m.TabIndex = 46;
            this.label_length_m.Text = "SMF, m";
            // 
            // length_m
            // 
            this.length_m.Location = new System.Drawing.Point(62, 52);
            this.length_m.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.length_m.Name = "length_m";
            this.length_m.Size = new System.Drawing.Size(70, 20);
            this.length_m.TabIndex = 47;
            this.length_m.ValueChanged += new System.EventHandler(this.Length_ValueChanged);
            // 
            // label_length_om2
            // 
            this.label_length_om2.AutoSize = true;
            this.label_length_om2.Location = new System.Drawing.Point(6, 85);
            this.label_length_om2.Name = "label_length_om2";
            this.label_length_om2.Size = new System.Drawing.Size(30, 13);
            this.label_length_om2.TabIndex = 48;
            this.label_length_om2.Text = "OM2, m";
            // 
            // length_om2
            // 
            this.length_om2.Location = new System.Drawing.Point(62, 82);
            this.length_om2.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.length_om2.Name = "length_om2";
            this.length_om2.Size = new System.Drawing.Size(70, 20);
            this.length_om2.TabIndex = 49;
            this.length_om2.ValueChanged += new System.EventHandler(this.Length_ValueChanged);
            // 
            // label_length_om1
            // 
            this.label_length_om1.AutoSize = true;
            this.label_length_om1.Location = new System.Drawing.Point(6, 115);
            this.label_length_om1.Name = "label_length_om1";
            this.label_length_om1.Size = new System.Drawing.Size(30, 13);
            this.label_length_om1.TabIndex = 50;
            this.label_length_om1.Text = "OM1, m";
            // 
            // length_om1
            // 
            this.length_om1.Location = new System.Drawing.Point(62, 112);
            this.length_om1.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.length_om1.Name = "length_om1";
            this.length_om1.Size = new System.Drawing.Size(70, 20);
            this.length_om1.TabIndex = 51;
            this.length_om1.ValueChanged += new System.EventHandler(this.Length_ValueChanged);
            // 
            // label_length_om4
            // 
            this.label_length_om4.AutoSize = true;
            this.label_length_om4.Location = new System.Drawing.Point(140, 25);
            this.label_length_om4.Name = "label_length_om4";
            this.label_length_om4.Size = new System.Drawing.Size(30, 13);
            this.label_length_om4.TabIndex = 52;
            this.label_length_om4.Text = "OM4, m";
            // 
            // length_om4
            // 
            this.length_om4.Location = new System.Drawing.Point(186, 22);
            this.length_om4.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.length_om4.Name = "length_om4";
            this.length_om4.Size = new System.Drawing.Size(72, 20);
            this.length_om4.TabIndex = 53;
            this.length_om4.ValueChanged += new System.EventHandler(this.Length_ValueChanged);
            // 
            // label_length_om3
            // 
            this.label_length_om3.AutoSize = true;
            this.label_length_om3.Location = new System.Drawing.Point(140, 55);
            this.label_length_om3.Name = "label_length_om3";
            this.label_length_om3.Size = new System.Drawing.Size(30, 13);
            this.label_length_om3.TabIndex = 54;
            this.label_length_om3.Text = "OM3, m";
            // 
            // length_om3
            // 
            this.length_om3.Location = new System.Drawing.Point(186, 52);
            this.length_om3.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.length_om3.Name = "length_om3";
            this.length_om3.Size = new System.Drawing.Size(72, 20);
            this.length_om3.TabIndex = 55;
            this.length_om3.ValueChanged += new System.EventHandler(this.Length_ValueChanged);
            // 
            // label_wavelength
            // 
            this.label_wavelength.AutoSize = true;
            this.label_wavelength.Location = new System.Drawing.Point(140, 85);
            this.label_wavelength.Name = "label_wavelength";
            this.label_wavelength.Size = new System.Drawing.Size(30, 13);
            this.label_wavelength.TabIndex = 56;
            this.label_wavelength.Text = "λ, nm";
            // 
            // wavelength
            // 
            this.wavelength.DecimalPlaces = 2;
            this.wavelength.Location = new System.Drawing.Point(186, 82);
            this.wavelength.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.wavelength.Name = "wavelength";
            this.wavelength.Size = new System.Drawing.Size(72, 20);
            this.wavelength.TabIndex = 57;
            this.wavelength.ValueChanged += new System.EventHandler(this.Wavelength_ValueChanged);
            // 
            // label_mac_gateway
            // 
            this.label_mac_gateway.AutoSize = true;
            this.label_mac_gateway.Location = new System.Drawing.Point(6, 25);
            this.label_mac_gateway.Name = "label_mac_gateway";
            this.label_mac_gateway.Size = new System.Drawing.Size(30, 13);
            this.label_mac_gateway.TabIndex = 58;
            this.label_mac_gateway.Text = "MAC GW";
            // 
            // mac_gateway
            // 
            this.mac_gateway.Location = new System.Drawing.Point(60, 22);
            this.mac_gateway.MaxLength = 17;
            this.mac_gateway.Name = "mac_gateway";
            this.mac_gateway.Size = new System.Drawing.Size(110, 20);
            this.mac_gateway.TabIndex = 59;
            this.mac_gateway.TextChanged += new System.EventHandler(this.SlaMac_TextChanged);
            // 
            // label_mac_sla
            // 
            this.label_mac_sla.AutoSize = true;
            this.label_mac_sla.Location = new System.Drawing.Point(6, 55);
            this.label_mac_sla.Name = "label_mac_sla";
            this.label_mac_sla.Size = new System.Drawing.Size(30, 13);
            this.label_mac_sla.TabIndex = 60;
            this.label_mac_sla.Text = "MAC SLA";
            // 
            // mac_sla
            // 
            this.mac_sla.Location = new System.Drawing.Point(60, 52);
            this.mac_sla.MaxLength = 17;
            this.mac_sla.Name = "mac_sla";
            this.mac_sla.Size = new System.Drawing.Size(110, 20);
            this.mac_sla.TabIndex = 61;
            this.mac_sla.TextChanged += new System.EventHandler(this.SlaMac_TextChanged);
            // 
            // label_ip_sla
            // 
            this.label_ip_sla.AutoSize = true;
            this.label_ip_sla.Location = new System.Drawing.Point(6, 85);
            this.label_ip_sla.Name = "label_ip_sla";
            this.label_ip_sla.Size = new System.Drawing.Size(30, 13);
            this.label_ip_sla.TabIndex = 62;
            this.label_ip_sla.Text = "IP SLA";
            // 
            // ip_sla
            // 
            this.ip_sla.Location = new System.Drawing.Point(60, 82);
            this.ip_sla.MaxLength = 15;
            this.ip_sla.Name = "ip_sla";
            this.ip_sla.Size = new System.Drawing.Size(110, 20);
            this.ip_sla.TabIndex = 63;
            this.ip_sla.TextChanged += new System.EventHandler(this.SlaIp_TextChanged);
            // 
            // label_ip_server
            // 
            this.label_ip_server.AutoSize = true;
            this.label_ip_server.Location = new System.Drawing.Point(178, 25);
            this.label_ip_server.Name = "label_ip_server";
            this.label_ip_server.Size = new System.Drawing.Size(30, 13);
            this.label_ip_server.TabIndex = 64;
            this.label_ip_server.Text = "IP server";
            // 
            // ip_server
            // 
            this.ip_server.Location = new System.Drawing.Point(232, 22);
            this.ip_server.MaxLength = 15;
            this.ip_server.Name = "ip_server";
            this.ip_server.Size = new System.Drawing.Size(94, 20);
            this.ip_server.TabIndex = 65;
            this.ip_server.TextChanged += new System.EventHandler(this.SlaIp_TextChanged);
            // 
            // label_ip_gateway
            // 
            this.label_ip_gateway.AutoSize = true;
            this.label_ip_gateway.Location = new System.Drawing.Point(178, 55);
            this.label_ip_gateway.Name = "label_ip_gateway";
            this.label_ip_gateway.Size = new System.Drawing.Size(30, 13);
            this.label_ip_gateway.TabIndex = 66;
            this.label_ip_gateway.Text = "IP GW";
            // 
            // ip_gateway
            // 
            this.ip_gateway.Location = new System.Drawing.Point(232, 52);
            this.ip_gateway.MaxLength = 15;
            this.ip_gateway.Name = "ip_gateway";
            this.ip_gateway.Size = new System.Drawing.Size(94, 20);
            this.ip_gateway.TabIndex = 67;
            this.ip_gateway.TextChanged += new System.EventHandler(this.SlaIp_TextChanged);
            // 
            // connection_group
            // 
            this.connection_group.Controls.Add(this.radio_com);
            this.connection_group.Controls.Add(this.radio_cp2112);
            this.connection_group.Controls.Add(this.radio_ethernet);
            this.connection_group.Controls.Add(this.radio_gsm);
            this.connection_group.Controls.Add(this.label_vid);
            this.connection_group.Controls.Add(this.vid_box);
            this.connection_group.Controls.Add(this.label_pid);
            this.connection_group.Controls.Add(this.pid_box);
            this.connection_group.Controls.Add(this.board_list);
            this.connection_group.Controls.Add(this.search_button);
            this.connection_group.Controls.Add(this.label_mac);
            this.connection_group.Controls.Add(this.mac_box);
            this.connection_group.Controls.Add(this.label_ip);
            this.connection_group.Controls.Add(this.ip_box);
            this.connection_group.Controls.Add(this.connect_button);
            this.connection_group.Controls.Add(this.disconnect_button);
            this.connection_group.Location = new System.Drawing.Point(878, 6);
            this.connection_group.Name = "connection_group";
            this.connection_group.Size = new System.Drawing.Size(260, 230);
            this.connection_group.TabIndex = 68;
            this.connection_group.TabStop = false;
            this.connection_group.Text = "Connection";
            // 
            // memory_group
            // 
            this.memory_group.Controls.Add(this.label_type);
            this.memory_group.Controls.Add(this.type_box);
            this.memory_group.Controls.Add(this.label_slave);
            this.memory_group.Controls.Add(this.slave_box);
            this.memory_group.Controls.Add(this.label_start);
            this.memory_group.Controls.Add(this.start_box);
            this.memory_group.Controls.Add(this.label_stop);
            this.memory_group.Controls.Add(this.stop_box);
            this.memory_group.Controls.Add(this.read_button);
            this.memory_group.Controls.Add(this.write_button);
            this.memory_group.Controls.Add(this.checksum_button);
            this.memory_group.Controls.Add(this.ddm_button);
            this.memory_group.Controls.Add(this.open_button);
            this.memory_group.Controls.Add(this.save_button);
            this.memory_group.Controls.Add(this.clear_button);
            this.memory_group.Controls.Add(this.label_delay);
            this.memory_group.Controls.Add(this.delay_updown);
            this.memory_group.Location = new System.Drawing.Point(878, 240);
            this.memory_group.Name = "memory_group";
            this.memory_group.Size = new System.Drawing.Size(260, 278);
            this.memory_group.TabIndex = 69;
            this.memory_group.TabStop = false;
            this.memory_group.Text = "Memory";
            // 
            // vendor_group
            // 
            this.vendor_group.Controls.Add(this.label_vendor_name);
            this.vendor_group.Controls.Add(this.vendor_name);
            this.vendor_group.Controls.Add(this.label_part_number);
            this.vendor_group.Controls.Add(this.part_number);
            this.vendor_group.Controls.Add(this.label_serial_number);
            this.vendor_group.Controls.Add(this.serial_number);
            this.vendor_group.Controls.Add(this.label_date_code);
            this.vendor_group.Controls.Add(this.date_code);
            this.vendor_group.Location = new System.Drawing.Point(12, 361);
            this.vendor_group.Name = "vendor_group";
            this.vendor_group.Size = new System.Drawing.Size(252, 143);
            this.vendor_group.TabIndex = 70;
            this.vendor_group.TabStop = false;
            this.vendor_group.Text = "Vendor";
            // 
            // length_group
            // 
            this.length_group.Controls.Add(this.label_length_km);
            this.length_group.Controls.Add(this.length_km);
            this.length_group.Controls.Add(this.label_length_m);
            this.length_group.Controls.Add(this.length_m);
            this.length_group.Controls.Add(this.label_length_om2);
            this.length_group.Controls.Add(this.length_om2);
            this.length_group.Controls.Add(this.label_length_om1);
            this.length_group.Controls.Add(this.length_om1);
            this.length_group.Controls.Add(this.label_length_om4);
            this.length_group.Controls.Add(this.length_om4);
            this.length_group.Controls.Add(this.label_length_om3);
            this.length_group.Controls.Add(this.length_om3);
            this.length_group.Controls.Add(this.label_wavelength);
            this.length_group.Controls.Add(this.wavelength);
            this.length_group.Location = new System.Drawing.Point(270, 361);
            this.length_group.Name = "length_group";
            this.length_group.Size = new System.Drawing.Size(266, 143);
            this.length_group.TabIndex = 71;
            this.length_group.TabStop = false;
            this.length_group.Text = "Length";
            // 
            // sla_group
            // 
            this.sla_group.Controls.Add(this.label_mac_gateway);
            this.sla_group.Controls.Add(this.mac_gateway);
            this.sla_group.Controls.Add(this.label_mac_sla);
            this.sla_group.Controls.Add(this.mac_sla);
            this.sla_group.Controls.Add(this.label_ip_sla);
            this.sla_group.Controls.Add(this.ip_sla);
            this.sla_group.Controls.Add(this.label_ip_server);
            this.sla_group.Controls.Add(this.ip_server);
            this.sla_group.Controls.Add(this.label_ip_gateway);
            this.sla_group.Controls.Add(this.ip_gateway);
            this.sla_group.Location = new System.Drawing.Point(542, 361);
            this.sla_group.Name = "sla_group";
            this.sla_group.Size = new System.Drawing.Size(330, 143);
            this.sla_group.TabIndex = 72;
            this.sla_group.TabStop = false;
            this.sla_group.Text = "SLA";
            // 
            // console
            // 
            this.console.BackColor = System.Drawing.Color.White;
            this.console.Location = new System.Drawing.Point(12, 524);
            this.console.Name = "console";
            this.console.ReadOnly = true;
            this.console.Size = new System.Drawing.Size(1126, 160);
            this.console.TabIndex = 73;
            this.console.Text = "";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1150, 696);
            this.Controls.Add(this.numeric_grid);
            this.Controls.Add(this.char_grid);
            this.Controls.Add(this.connection_group);
            this.Controls.Add(this.memory_group);
            this.Controls.Add(this.vendor_group);
            this.Controls.Add(this.length_group);
            this.Controls.Add(this.sla_group);
            this.Controls.Add(this.console);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Universal Program";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numeric_grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.char_grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.delay_updown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.length_km)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.length_m)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.length_om2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.length_om1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.length_om4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.length_om3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wavelength)).EndInit();
            this.connection_group.ResumeLayout(false);
            this.connection_group.PerformLayout();
            this.memory_group.ResumeLayout(false);
            this.memory_group.PerformLayout();
            this.vendor_group.ResumeLayout(false);
            this.vendor_group.PerformLayout();
            this.length_group.ResumeLayout(false);
            this.length_group.PerformLayout();
            this.sla_group.ResumeLayout(false);
            this.sla_group.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView numeric_grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeric_grid_col0;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeric_grid_col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeric_grid_col2;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeric_grid_col3;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeric_grid_col4;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeric_grid_col5;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeric_grid_col6;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeric_grid_col7;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeric_grid_col8;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeric_grid_col9;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeric_grid_col10;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeric_grid_col11;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeric_grid_col12;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeric_grid_col13;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeric_grid_col14;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeric_grid_col15;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeric_grid_col16;
        private System.Windows.Forms.DataGridView char_grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn char_grid_col0;
        private System.Windows.Forms.DataGridViewTextBoxColumn char_grid_col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn char_grid_col2;
        private System.Windows.Forms.DataGridViewTextBoxColumn char_grid_col3;
        private System.Windows.Forms.DataGridViewTextBoxColumn char_grid_col4;
        private System.Windows.Forms.DataGridViewTextBoxColumn char_grid_col5;
        private System.Windows.Forms.DataGridViewTextBoxColumn char_grid_col6;
        private System.Windows.Forms.DataGridViewTextBoxColumn char_grid_col7;
        private System.Windows.Forms.DataGridViewTextBoxColumn char_grid_col8;
        private System.Windows.Forms.DataGridViewTextBoxColumn char_grid_col9;
        private System.Windows.Forms.DataGridViewTextBoxColumn char_grid_col10;
        private System.Windows.Forms.DataGridViewTextBoxColumn char_grid_col11;
        private System.Windows.Forms.DataGridViewTextBoxColumn char_grid_col12;
        private System.Windows.Forms.DataGridViewTextBoxColumn char_grid_col13;
        private System.Windows.Forms.DataGridViewTextBoxColumn char_grid_col14;
        private System.Windows.Forms.DataGridViewTextBoxColumn char_grid_col15;
        private System.Windows.Forms.DataGridViewTextBoxColumn char_grid_col16;
        private System.Windows.Forms.RadioButton radio_com;
        private System.Windows.Forms.RadioButton radio_cp2112;
        private System.Windows.Forms.RadioButton radio_ethernet;
        private System.Windows.Forms.RadioButton radio_gsm;
        private System.Windows.Forms.Label label_vid;
        private System.Windows.Forms.TextBox vid_box;
        private System.Windows.Forms.Label label_pid;
        private System.Windows.Forms.TextBox pid_box;
        private System.Windows.Forms.ComboBox board_list;
        private System.Windows.Forms.Button search_button;
        private System.Windows.Forms.Label label_mac;
        private System.Windows.Forms.TextBox mac_box;
        private System.Windows.Forms.Label label_ip;
        private System.Windows.Forms.TextBox ip_box;
        private System.Windows.Forms.Button connect_button;
        private System.Windows.Forms.Button disconnect_button;
        private System.Windows.Forms.Label label_type;
        private System.Windows.Forms.ComboBox type_box;
        private System.Windows.Forms.Label label_slave;
        private System.Windows.Forms.TextBox slave_box;
        private System.Windows.Forms.Label label_start;
        private System.Windows.Forms.TextBox start_box;
        private System.Windows.Forms.Label label_stop;
        private System.Windows.Forms.TextBox stop_box;
        private System.Windows.Forms.Button read_button;
        private System.Windows.Forms.Button write_button;
        private System.Windows.Forms.Button checksum_button;
        private System.Windows.Forms.Button ddm_button;
        private System.Windows.Forms.Button open_button;
        private System.Windows.Forms.Button save_button;
        private System.Windows.Forms.Button clear_button;
        private System.Windows.Forms.Label label_delay;
        private System.Windows.Forms.NumericUpDown delay_updown;
        private System.Windows.Forms.Label label_vendor_name;
        private System.Windows.Forms.TextBox vendor_name;
        private System.Windows.Forms.Label label_part_number;
        private System.Windows.Forms.TextBox part_number;
        private System.Windows.Forms.Label label_serial_number;
        private System.Windows.Forms.TextBox serial_number;
        private System.Windows.Forms.Label label_date_code;
        private System.Windows.Forms.TextBox date_code;
        private System.Windows.Forms.Label label_length_km;
        private System.Windows.Forms.NumericUpDown length_km;
        private System.Windows.Forms.Label label_length_m;
        private System.Windows.Forms.NumericUpDown length_m;
        private System.Windows.Forms.Label label_length_om2;
        private System.Windows.Forms.NumericUpDown length_om2;
        private System.Windows.Forms.Label label_length_om1;
        private System.Windows.Forms.NumericUpDown length_om1;
        private System.Windows.Forms.Label label_length_om4;
        private System.Windows.Forms.NumericUpDown length_om4;
        private System.Windows.Forms.Label label_length_om3;
        private System.Windows.Forms.NumericUpDown length_om3;
        private System.Windows.Forms.Label label_wavelength;
        private System.Windows.Forms.NumericUpDown wavelength;
        private System.Windows.Forms.Label label_mac_gateway;
        private System.Windows.Forms.TextBox mac_gateway;
        private System.Windows.Forms.Label label_mac_sla;
        private System.Windows.Forms.TextBox mac_sla;
        private System.Windows.Forms.Label label_ip_sla;
        private System.Windows.Forms.TextBox ip_sla;
        private System.Windows.Forms.Label label_ip_server;
        private System.Windows.Forms.TextBox ip_server;
        private System.Windows.Forms.Label label_ip_gateway;
        private System.Windows.Forms.TextBox ip_gateway;
        private System.Windows.Forms.GroupBox connection_group;
        private System.Windows.Forms.GroupBox memory_group;
        private System.Windows.Forms.GroupBox vendor_group;
        private System.Windows.Forms.GroupBox length_group;
        private System.Windows.Forms.GroupBox sla_group;
        private System.Windows.Forms.RichTextBox console;
    }
}
