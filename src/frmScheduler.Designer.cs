namespace RunSnap
{
    partial class frmScheduler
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtSettingsStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtSettingsStartDate = new System.Windows.Forms.DateTimePicker();
            this.gbRecurrence = new System.Windows.Forms.GroupBox();
            this.panelMonthly = new System.Windows.Forms.Panel();
            this.cbDay12 = new System.Windows.Forms.CheckBox();
            this.cbDay11 = new System.Windows.Forms.CheckBox();
            this.cbDay10 = new System.Windows.Forms.CheckBox();
            this.cbDay29 = new System.Windows.Forms.CheckBox();
            this.cbDay25 = new System.Windows.Forms.CheckBox();
            this.cbDay19 = new System.Windows.Forms.CheckBox();
            this.cbDay24 = new System.Windows.Forms.CheckBox();
            this.cbDay23 = new System.Windows.Forms.CheckBox();
            this.cbDay26 = new System.Windows.Forms.CheckBox();
            this.cbDay27 = new System.Windows.Forms.CheckBox();
            this.cbDay15 = new System.Windows.Forms.CheckBox();
            this.cbDay16 = new System.Windows.Forms.CheckBox();
            this.cbDay17 = new System.Windows.Forms.CheckBox();
            this.cbDay18 = new System.Windows.Forms.CheckBox();
            this.cbDay28 = new System.Windows.Forms.CheckBox();
            this.cbDay20 = new System.Windows.Forms.CheckBox();
            this.cbDay13 = new System.Windows.Forms.CheckBox();
            this.cbDay30 = new System.Windows.Forms.CheckBox();
            this.cbDay5 = new System.Windows.Forms.CheckBox();
            this.cbDay8 = new System.Windows.Forms.CheckBox();
            this.cbDay9 = new System.Windows.Forms.CheckBox();
            this.cbDay7 = new System.Windows.Forms.CheckBox();
            this.cbDay22 = new System.Windows.Forms.CheckBox();
            this.cbDay21 = new System.Windows.Forms.CheckBox();
            this.cbDay14 = new System.Windows.Forms.CheckBox();
            this.cbDay31 = new System.Windows.Forms.CheckBox();
            this.cbDay6 = new System.Windows.Forms.CheckBox();
            this.cbDay4 = new System.Windows.Forms.CheckBox();
            this.cbDay3 = new System.Windows.Forms.CheckBox();
            this.cbDay2 = new System.Windows.Forms.CheckBox();
            this.cbDay1 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbMonth5 = new System.Windows.Forms.CheckBox();
            this.cbMonth7 = new System.Windows.Forms.CheckBox();
            this.cbMonth9 = new System.Windows.Forms.CheckBox();
            this.cbMonth1 = new System.Windows.Forms.CheckBox();
            this.cbMonth6 = new System.Windows.Forms.CheckBox();
            this.cbMonth10 = new System.Windows.Forms.CheckBox();
            this.cbMonth11 = new System.Windows.Forms.CheckBox();
            this.cbMonth12 = new System.Windows.Forms.CheckBox();
            this.cbMonth8 = new System.Windows.Forms.CheckBox();
            this.cbMonth2 = new System.Windows.Forms.CheckBox();
            this.cbMonth3 = new System.Windows.Forms.CheckBox();
            this.cbMonth4 = new System.Windows.Forms.CheckBox();
            this.cbMonthAll = new System.Windows.Forms.CheckBox();
            this.rbMonthDays = new System.Windows.Forms.RadioButton();
            this.panelWeekly = new System.Windows.Forms.Panel();
            this.cbWednesday = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbSaturday = new System.Windows.Forms.CheckBox();
            this.txtRecureWeekly = new System.Windows.Forms.TextBox();
            this.cbTuesday = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbFriday = new System.Windows.Forms.CheckBox();
            this.cbSunday = new System.Windows.Forms.CheckBox();
            this.cbMonday = new System.Windows.Forms.CheckBox();
            this.cbThursday = new System.Windows.Forms.CheckBox();
            this.panelDaily = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRecureDaily = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbMonthly = new System.Windows.Forms.RadioButton();
            this.rbWeekly = new System.Windows.Forms.RadioButton();
            this.rbDaily = new System.Windows.Forms.RadioButton();
            this.rbOneTime = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.dtExpireTime = new System.Windows.Forms.DateTimePicker();
            this.dtExpireDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.gbRecurrence.SuspendLayout();
            this.panelMonthly.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panelWeekly.SuspendLayout();
            this.panelDaily.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtSettingsStartTime);
            this.groupBox1.Controls.Add(this.dtSettingsStartDate);
            this.groupBox1.Controls.Add(this.gbRecurrence);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(11, 35);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(497, 306);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Properties";
            // 
            // dtSettingsStartTime
            // 
            this.dtSettingsStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtSettingsStartTime.Location = new System.Drawing.Point(393, 13);
            this.dtSettingsStartTime.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dtSettingsStartTime.Name = "dtSettingsStartTime";
            this.dtSettingsStartTime.ShowUpDown = true;
            this.dtSettingsStartTime.Size = new System.Drawing.Size(98, 20);
            this.dtSettingsStartTime.TabIndex = 14;
            // 
            // dtSettingsStartDate
            // 
            this.dtSettingsStartDate.Location = new System.Drawing.Point(132, 13);
            this.dtSettingsStartDate.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dtSettingsStartDate.Name = "dtSettingsStartDate";
            this.dtSettingsStartDate.Size = new System.Drawing.Size(258, 20);
            this.dtSettingsStartDate.TabIndex = 13;
            // 
            // gbRecurrence
            // 
            this.gbRecurrence.Controls.Add(this.panelMonthly);
            this.gbRecurrence.Controls.Add(this.panelWeekly);
            this.gbRecurrence.Controls.Add(this.panelDaily);
            this.gbRecurrence.Location = new System.Drawing.Point(103, 38);
            this.gbRecurrence.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gbRecurrence.Name = "gbRecurrence";
            this.gbRecurrence.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gbRecurrence.Size = new System.Drawing.Size(387, 263);
            this.gbRecurrence.TabIndex = 3;
            this.gbRecurrence.TabStop = false;
            // 
            // panelMonthly
            // 
            this.panelMonthly.Controls.Add(this.cbDay12);
            this.panelMonthly.Controls.Add(this.cbDay11);
            this.panelMonthly.Controls.Add(this.cbDay10);
            this.panelMonthly.Controls.Add(this.cbDay29);
            this.panelMonthly.Controls.Add(this.cbDay25);
            this.panelMonthly.Controls.Add(this.cbDay19);
            this.panelMonthly.Controls.Add(this.cbDay24);
            this.panelMonthly.Controls.Add(this.cbDay23);
            this.panelMonthly.Controls.Add(this.cbDay26);
            this.panelMonthly.Controls.Add(this.cbDay27);
            this.panelMonthly.Controls.Add(this.cbDay15);
            this.panelMonthly.Controls.Add(this.cbDay16);
            this.panelMonthly.Controls.Add(this.cbDay17);
            this.panelMonthly.Controls.Add(this.cbDay18);
            this.panelMonthly.Controls.Add(this.cbDay28);
            this.panelMonthly.Controls.Add(this.cbDay20);
            this.panelMonthly.Controls.Add(this.cbDay13);
            this.panelMonthly.Controls.Add(this.cbDay30);
            this.panelMonthly.Controls.Add(this.cbDay5);
            this.panelMonthly.Controls.Add(this.cbDay8);
            this.panelMonthly.Controls.Add(this.cbDay9);
            this.panelMonthly.Controls.Add(this.cbDay7);
            this.panelMonthly.Controls.Add(this.cbDay22);
            this.panelMonthly.Controls.Add(this.cbDay21);
            this.panelMonthly.Controls.Add(this.cbDay14);
            this.panelMonthly.Controls.Add(this.cbDay31);
            this.panelMonthly.Controls.Add(this.cbDay6);
            this.panelMonthly.Controls.Add(this.cbDay4);
            this.panelMonthly.Controls.Add(this.cbDay3);
            this.panelMonthly.Controls.Add(this.cbDay2);
            this.panelMonthly.Controls.Add(this.cbDay1);
            this.panelMonthly.Controls.Add(this.groupBox3);
            this.panelMonthly.Controls.Add(this.rbMonthDays);
            this.panelMonthly.Location = new System.Drawing.Point(4, 11);
            this.panelMonthly.Name = "panelMonthly";
            this.panelMonthly.Size = new System.Drawing.Size(378, 247);
            this.panelMonthly.TabIndex = 10;
            // 
            // cbDay12
            // 
            this.cbDay12.AutoSize = true;
            this.cbDay12.Location = new System.Drawing.Point(76, 224);
            this.cbDay12.Name = "cbDay12";
            this.cbDay12.Size = new System.Drawing.Size(38, 17);
            this.cbDay12.TabIndex = 25;
            this.cbDay12.Text = "12";
            this.cbDay12.UseVisualStyleBackColor = true;
            // 
            // cbDay11
            // 
            this.cbDay11.AutoSize = true;
            this.cbDay11.Location = new System.Drawing.Point(76, 205);
            this.cbDay11.Name = "cbDay11";
            this.cbDay11.Size = new System.Drawing.Size(38, 17);
            this.cbDay11.TabIndex = 24;
            this.cbDay11.Text = "11";
            this.cbDay11.UseVisualStyleBackColor = true;
            // 
            // cbDay10
            // 
            this.cbDay10.AutoSize = true;
            this.cbDay10.Location = new System.Drawing.Point(76, 186);
            this.cbDay10.Name = "cbDay10";
            this.cbDay10.Size = new System.Drawing.Size(38, 17);
            this.cbDay10.TabIndex = 23;
            this.cbDay10.Text = "10";
            this.cbDay10.UseVisualStyleBackColor = true;
            // 
            // cbDay29
            // 
            this.cbDay29.AutoSize = true;
            this.cbDay29.Location = new System.Drawing.Point(256, 205);
            this.cbDay29.Name = "cbDay29";
            this.cbDay29.Size = new System.Drawing.Size(38, 17);
            this.cbDay29.TabIndex = 42;
            this.cbDay29.Text = "29";
            this.cbDay29.UseVisualStyleBackColor = true;
            // 
            // cbDay25
            // 
            this.cbDay25.AutoSize = true;
            this.cbDay25.Location = new System.Drawing.Point(256, 129);
            this.cbDay25.Name = "cbDay25";
            this.cbDay25.Size = new System.Drawing.Size(38, 17);
            this.cbDay25.TabIndex = 38;
            this.cbDay25.Text = "25";
            this.cbDay25.UseVisualStyleBackColor = true;
            // 
            // cbDay19
            // 
            this.cbDay19.AutoSize = true;
            this.cbDay19.Location = new System.Drawing.Point(196, 129);
            this.cbDay19.Name = "cbDay19";
            this.cbDay19.Size = new System.Drawing.Size(38, 17);
            this.cbDay19.TabIndex = 32;
            this.cbDay19.Text = "19";
            this.cbDay19.UseVisualStyleBackColor = true;
            // 
            // cbDay24
            // 
            this.cbDay24.AutoSize = true;
            this.cbDay24.Location = new System.Drawing.Point(196, 224);
            this.cbDay24.Name = "cbDay24";
            this.cbDay24.Size = new System.Drawing.Size(38, 17);
            this.cbDay24.TabIndex = 37;
            this.cbDay24.Text = "24";
            this.cbDay24.UseVisualStyleBackColor = true;
            // 
            // cbDay23
            // 
            this.cbDay23.AutoSize = true;
            this.cbDay23.Location = new System.Drawing.Point(196, 205);
            this.cbDay23.Name = "cbDay23";
            this.cbDay23.Size = new System.Drawing.Size(38, 17);
            this.cbDay23.TabIndex = 36;
            this.cbDay23.Text = "23";
            this.cbDay23.UseVisualStyleBackColor = true;
            // 
            // cbDay26
            // 
            this.cbDay26.AutoSize = true;
            this.cbDay26.Location = new System.Drawing.Point(256, 148);
            this.cbDay26.Name = "cbDay26";
            this.cbDay26.Size = new System.Drawing.Size(38, 17);
            this.cbDay26.TabIndex = 39;
            this.cbDay26.Text = "26";
            this.cbDay26.UseVisualStyleBackColor = true;
            // 
            // cbDay27
            // 
            this.cbDay27.AutoSize = true;
            this.cbDay27.Location = new System.Drawing.Point(256, 167);
            this.cbDay27.Name = "cbDay27";
            this.cbDay27.Size = new System.Drawing.Size(38, 17);
            this.cbDay27.TabIndex = 40;
            this.cbDay27.Text = "27";
            this.cbDay27.UseVisualStyleBackColor = true;
            // 
            // cbDay15
            // 
            this.cbDay15.AutoSize = true;
            this.cbDay15.Location = new System.Drawing.Point(136, 167);
            this.cbDay15.Name = "cbDay15";
            this.cbDay15.Size = new System.Drawing.Size(38, 17);
            this.cbDay15.TabIndex = 28;
            this.cbDay15.Text = "15";
            this.cbDay15.UseVisualStyleBackColor = true;
            // 
            // cbDay16
            // 
            this.cbDay16.AutoSize = true;
            this.cbDay16.Location = new System.Drawing.Point(136, 186);
            this.cbDay16.Name = "cbDay16";
            this.cbDay16.Size = new System.Drawing.Size(38, 17);
            this.cbDay16.TabIndex = 29;
            this.cbDay16.Text = "16";
            this.cbDay16.UseVisualStyleBackColor = true;
            // 
            // cbDay17
            // 
            this.cbDay17.AutoSize = true;
            this.cbDay17.Location = new System.Drawing.Point(136, 205);
            this.cbDay17.Name = "cbDay17";
            this.cbDay17.Size = new System.Drawing.Size(38, 17);
            this.cbDay17.TabIndex = 30;
            this.cbDay17.Text = "17";
            this.cbDay17.UseVisualStyleBackColor = true;
            // 
            // cbDay18
            // 
            this.cbDay18.AutoSize = true;
            this.cbDay18.Location = new System.Drawing.Point(136, 224);
            this.cbDay18.Name = "cbDay18";
            this.cbDay18.Size = new System.Drawing.Size(38, 17);
            this.cbDay18.TabIndex = 31;
            this.cbDay18.Text = "18";
            this.cbDay18.UseVisualStyleBackColor = true;
            // 
            // cbDay28
            // 
            this.cbDay28.AutoSize = true;
            this.cbDay28.Location = new System.Drawing.Point(256, 186);
            this.cbDay28.Name = "cbDay28";
            this.cbDay28.Size = new System.Drawing.Size(38, 17);
            this.cbDay28.TabIndex = 41;
            this.cbDay28.Text = "28";
            this.cbDay28.UseVisualStyleBackColor = true;
            // 
            // cbDay20
            // 
            this.cbDay20.AutoSize = true;
            this.cbDay20.Location = new System.Drawing.Point(196, 148);
            this.cbDay20.Name = "cbDay20";
            this.cbDay20.Size = new System.Drawing.Size(38, 17);
            this.cbDay20.TabIndex = 33;
            this.cbDay20.Text = "20";
            this.cbDay20.UseVisualStyleBackColor = true;
            // 
            // cbDay13
            // 
            this.cbDay13.AutoSize = true;
            this.cbDay13.Location = new System.Drawing.Point(136, 129);
            this.cbDay13.Name = "cbDay13";
            this.cbDay13.Size = new System.Drawing.Size(38, 17);
            this.cbDay13.TabIndex = 26;
            this.cbDay13.Text = "13";
            this.cbDay13.UseVisualStyleBackColor = true;
            // 
            // cbDay30
            // 
            this.cbDay30.AutoSize = true;
            this.cbDay30.Location = new System.Drawing.Point(256, 224);
            this.cbDay30.Name = "cbDay30";
            this.cbDay30.Size = new System.Drawing.Size(38, 17);
            this.cbDay30.TabIndex = 43;
            this.cbDay30.Text = "30";
            this.cbDay30.UseVisualStyleBackColor = true;
            // 
            // cbDay5
            // 
            this.cbDay5.AutoSize = true;
            this.cbDay5.Location = new System.Drawing.Point(16, 205);
            this.cbDay5.Name = "cbDay5";
            this.cbDay5.Size = new System.Drawing.Size(32, 17);
            this.cbDay5.TabIndex = 18;
            this.cbDay5.Text = "5";
            this.cbDay5.UseVisualStyleBackColor = true;
            // 
            // cbDay8
            // 
            this.cbDay8.AutoSize = true;
            this.cbDay8.Location = new System.Drawing.Point(76, 148);
            this.cbDay8.Name = "cbDay8";
            this.cbDay8.Size = new System.Drawing.Size(32, 17);
            this.cbDay8.TabIndex = 21;
            this.cbDay8.Text = "8";
            this.cbDay8.UseVisualStyleBackColor = true;
            // 
            // cbDay9
            // 
            this.cbDay9.AutoSize = true;
            this.cbDay9.Location = new System.Drawing.Point(76, 167);
            this.cbDay9.Name = "cbDay9";
            this.cbDay9.Size = new System.Drawing.Size(32, 17);
            this.cbDay9.TabIndex = 22;
            this.cbDay9.Text = "9";
            this.cbDay9.UseVisualStyleBackColor = true;
            // 
            // cbDay7
            // 
            this.cbDay7.AutoSize = true;
            this.cbDay7.Location = new System.Drawing.Point(76, 129);
            this.cbDay7.Name = "cbDay7";
            this.cbDay7.Size = new System.Drawing.Size(32, 17);
            this.cbDay7.TabIndex = 20;
            this.cbDay7.Text = "7";
            this.cbDay7.UseVisualStyleBackColor = true;
            // 
            // cbDay22
            // 
            this.cbDay22.AutoSize = true;
            this.cbDay22.Location = new System.Drawing.Point(196, 186);
            this.cbDay22.Name = "cbDay22";
            this.cbDay22.Size = new System.Drawing.Size(38, 17);
            this.cbDay22.TabIndex = 35;
            this.cbDay22.Text = "22";
            this.cbDay22.UseVisualStyleBackColor = true;
            // 
            // cbDay21
            // 
            this.cbDay21.AutoSize = true;
            this.cbDay21.Location = new System.Drawing.Point(196, 167);
            this.cbDay21.Name = "cbDay21";
            this.cbDay21.Size = new System.Drawing.Size(38, 17);
            this.cbDay21.TabIndex = 34;
            this.cbDay21.Text = "21";
            this.cbDay21.UseVisualStyleBackColor = true;
            // 
            // cbDay14
            // 
            this.cbDay14.AutoSize = true;
            this.cbDay14.Location = new System.Drawing.Point(136, 148);
            this.cbDay14.Name = "cbDay14";
            this.cbDay14.Size = new System.Drawing.Size(38, 17);
            this.cbDay14.TabIndex = 27;
            this.cbDay14.Text = "14";
            this.cbDay14.UseVisualStyleBackColor = true;
            // 
            // cbDay31
            // 
            this.cbDay31.AutoSize = true;
            this.cbDay31.Location = new System.Drawing.Point(316, 129);
            this.cbDay31.Name = "cbDay31";
            this.cbDay31.Size = new System.Drawing.Size(38, 17);
            this.cbDay31.TabIndex = 44;
            this.cbDay31.Text = "31";
            this.cbDay31.UseVisualStyleBackColor = true;
            // 
            // cbDay6
            // 
            this.cbDay6.AutoSize = true;
            this.cbDay6.Location = new System.Drawing.Point(16, 224);
            this.cbDay6.Name = "cbDay6";
            this.cbDay6.Size = new System.Drawing.Size(32, 17);
            this.cbDay6.TabIndex = 19;
            this.cbDay6.Text = "6";
            this.cbDay6.UseVisualStyleBackColor = true;
            // 
            // cbDay4
            // 
            this.cbDay4.AutoSize = true;
            this.cbDay4.Location = new System.Drawing.Point(16, 186);
            this.cbDay4.Name = "cbDay4";
            this.cbDay4.Size = new System.Drawing.Size(32, 17);
            this.cbDay4.TabIndex = 17;
            this.cbDay4.Text = "4";
            this.cbDay4.UseVisualStyleBackColor = true;
            // 
            // cbDay3
            // 
            this.cbDay3.AutoSize = true;
            this.cbDay3.Location = new System.Drawing.Point(16, 167);
            this.cbDay3.Name = "cbDay3";
            this.cbDay3.Size = new System.Drawing.Size(32, 17);
            this.cbDay3.TabIndex = 16;
            this.cbDay3.Text = "3";
            this.cbDay3.UseVisualStyleBackColor = true;
            // 
            // cbDay2
            // 
            this.cbDay2.AutoSize = true;
            this.cbDay2.Location = new System.Drawing.Point(16, 148);
            this.cbDay2.Name = "cbDay2";
            this.cbDay2.Size = new System.Drawing.Size(32, 17);
            this.cbDay2.TabIndex = 15;
            this.cbDay2.Text = "2";
            this.cbDay2.UseVisualStyleBackColor = true;
            // 
            // cbDay1
            // 
            this.cbDay1.AutoSize = true;
            this.cbDay1.Location = new System.Drawing.Point(16, 129);
            this.cbDay1.Name = "cbDay1";
            this.cbDay1.Size = new System.Drawing.Size(32, 17);
            this.cbDay1.TabIndex = 14;
            this.cbDay1.Text = "1";
            this.cbDay1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbMonth5);
            this.groupBox3.Controls.Add(this.cbMonth7);
            this.groupBox3.Controls.Add(this.cbMonth9);
            this.groupBox3.Controls.Add(this.cbMonth1);
            this.groupBox3.Controls.Add(this.cbMonth6);
            this.groupBox3.Controls.Add(this.cbMonth10);
            this.groupBox3.Controls.Add(this.cbMonth11);
            this.groupBox3.Controls.Add(this.cbMonth12);
            this.groupBox3.Controls.Add(this.cbMonth8);
            this.groupBox3.Controls.Add(this.cbMonth2);
            this.groupBox3.Controls.Add(this.cbMonth3);
            this.groupBox3.Controls.Add(this.cbMonth4);
            this.groupBox3.Controls.Add(this.cbMonthAll);
            this.groupBox3.Location = new System.Drawing.Point(8, 5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(364, 100);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Months";
            // 
            // cbMonth5
            // 
            this.cbMonth5.AutoSize = true;
            this.cbMonth5.Location = new System.Drawing.Point(95, 55);
            this.cbMonth5.Name = "cbMonth5";
            this.cbMonth5.Size = new System.Drawing.Size(46, 17);
            this.cbMonth5.TabIndex = 5;
            this.cbMonth5.Text = "May";
            this.cbMonth5.UseVisualStyleBackColor = true;
            // 
            // cbMonth7
            // 
            this.cbMonth7.AutoSize = true;
            this.cbMonth7.Location = new System.Drawing.Point(184, 34);
            this.cbMonth7.Name = "cbMonth7";
            this.cbMonth7.Size = new System.Drawing.Size(44, 17);
            this.cbMonth7.TabIndex = 7;
            this.cbMonth7.Text = "July";
            this.cbMonth7.UseVisualStyleBackColor = true;
            // 
            // cbMonth9
            // 
            this.cbMonth9.AutoSize = true;
            this.cbMonth9.Location = new System.Drawing.Point(184, 76);
            this.cbMonth9.Name = "cbMonth9";
            this.cbMonth9.Size = new System.Drawing.Size(77, 17);
            this.cbMonth9.TabIndex = 9;
            this.cbMonth9.Text = "September";
            this.cbMonth9.UseVisualStyleBackColor = true;
            // 
            // cbMonth1
            // 
            this.cbMonth1.AutoSize = true;
            this.cbMonth1.Location = new System.Drawing.Point(8, 34);
            this.cbMonth1.Name = "cbMonth1";
            this.cbMonth1.Size = new System.Drawing.Size(63, 17);
            this.cbMonth1.TabIndex = 1;
            this.cbMonth1.Text = "January";
            this.cbMonth1.UseVisualStyleBackColor = true;
            // 
            // cbMonth6
            // 
            this.cbMonth6.AutoSize = true;
            this.cbMonth6.Location = new System.Drawing.Point(95, 76);
            this.cbMonth6.Name = "cbMonth6";
            this.cbMonth6.Size = new System.Drawing.Size(49, 17);
            this.cbMonth6.TabIndex = 6;
            this.cbMonth6.Text = "June";
            this.cbMonth6.UseVisualStyleBackColor = true;
            // 
            // cbMonth10
            // 
            this.cbMonth10.AutoSize = true;
            this.cbMonth10.Location = new System.Drawing.Point(278, 34);
            this.cbMonth10.Name = "cbMonth10";
            this.cbMonth10.Size = new System.Drawing.Size(64, 17);
            this.cbMonth10.TabIndex = 10;
            this.cbMonth10.Text = "October";
            this.cbMonth10.UseVisualStyleBackColor = true;
            // 
            // cbMonth11
            // 
            this.cbMonth11.AutoSize = true;
            this.cbMonth11.Location = new System.Drawing.Point(278, 55);
            this.cbMonth11.Name = "cbMonth11";
            this.cbMonth11.Size = new System.Drawing.Size(75, 17);
            this.cbMonth11.TabIndex = 11;
            this.cbMonth11.Text = "November";
            this.cbMonth11.UseVisualStyleBackColor = true;
            // 
            // cbMonth12
            // 
            this.cbMonth12.AutoSize = true;
            this.cbMonth12.Location = new System.Drawing.Point(278, 76);
            this.cbMonth12.Name = "cbMonth12";
            this.cbMonth12.Size = new System.Drawing.Size(75, 17);
            this.cbMonth12.TabIndex = 12;
            this.cbMonth12.Text = "December";
            this.cbMonth12.UseVisualStyleBackColor = true;
            // 
            // cbMonth8
            // 
            this.cbMonth8.AutoSize = true;
            this.cbMonth8.Location = new System.Drawing.Point(184, 55);
            this.cbMonth8.Name = "cbMonth8";
            this.cbMonth8.Size = new System.Drawing.Size(59, 17);
            this.cbMonth8.TabIndex = 8;
            this.cbMonth8.Text = "August";
            this.cbMonth8.UseVisualStyleBackColor = true;
            // 
            // cbMonth2
            // 
            this.cbMonth2.AutoSize = true;
            this.cbMonth2.Location = new System.Drawing.Point(8, 55);
            this.cbMonth2.Name = "cbMonth2";
            this.cbMonth2.Size = new System.Drawing.Size(67, 17);
            this.cbMonth2.TabIndex = 2;
            this.cbMonth2.Text = "February";
            this.cbMonth2.UseVisualStyleBackColor = true;
            // 
            // cbMonth3
            // 
            this.cbMonth3.AutoSize = true;
            this.cbMonth3.Location = new System.Drawing.Point(8, 76);
            this.cbMonth3.Name = "cbMonth3";
            this.cbMonth3.Size = new System.Drawing.Size(56, 17);
            this.cbMonth3.TabIndex = 3;
            this.cbMonth3.Text = "March";
            this.cbMonth3.UseVisualStyleBackColor = true;
            // 
            // cbMonth4
            // 
            this.cbMonth4.AutoSize = true;
            this.cbMonth4.Location = new System.Drawing.Point(95, 34);
            this.cbMonth4.Name = "cbMonth4";
            this.cbMonth4.Size = new System.Drawing.Size(46, 17);
            this.cbMonth4.TabIndex = 4;
            this.cbMonth4.Text = "April";
            this.cbMonth4.UseVisualStyleBackColor = true;
            // 
            // cbMonthAll
            // 
            this.cbMonthAll.AutoSize = true;
            this.cbMonthAll.Location = new System.Drawing.Point(8, 14);
            this.cbMonthAll.Name = "cbMonthAll";
            this.cbMonthAll.Size = new System.Drawing.Size(108, 17);
            this.cbMonthAll.TabIndex = 0;
            this.cbMonthAll.Text = "Select All Months";
            this.cbMonthAll.UseVisualStyleBackColor = true;
            this.cbMonthAll.CheckedChanged += new System.EventHandler(this.cbMonthAll_CheckedChanged);
            // 
            // rbMonthDays
            // 
            this.rbMonthDays.AutoSize = true;
            this.rbMonthDays.Checked = true;
            this.rbMonthDays.Location = new System.Drawing.Point(8, 107);
            this.rbMonthDays.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbMonthDays.Name = "rbMonthDays";
            this.rbMonthDays.Size = new System.Drawing.Size(52, 17);
            this.rbMonthDays.TabIndex = 13;
            this.rbMonthDays.TabStop = true;
            this.rbMonthDays.Text = "Days:";
            this.rbMonthDays.UseVisualStyleBackColor = true;
            // 
            // panelWeekly
            // 
            this.panelWeekly.Controls.Add(this.cbWednesday);
            this.panelWeekly.Controls.Add(this.label5);
            this.panelWeekly.Controls.Add(this.cbSaturday);
            this.panelWeekly.Controls.Add(this.txtRecureWeekly);
            this.panelWeekly.Controls.Add(this.cbTuesday);
            this.panelWeekly.Controls.Add(this.label6);
            this.panelWeekly.Controls.Add(this.cbFriday);
            this.panelWeekly.Controls.Add(this.cbSunday);
            this.panelWeekly.Controls.Add(this.cbMonday);
            this.panelWeekly.Controls.Add(this.cbThursday);
            this.panelWeekly.Location = new System.Drawing.Point(4, 11);
            this.panelWeekly.Name = "panelWeekly";
            this.panelWeekly.Size = new System.Drawing.Size(375, 182);
            this.panelWeekly.TabIndex = 3;
            // 
            // cbWednesday
            // 
            this.cbWednesday.AutoSize = true;
            this.cbWednesday.Location = new System.Drawing.Point(219, 29);
            this.cbWednesday.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cbWednesday.Name = "cbWednesday";
            this.cbWednesday.Size = new System.Drawing.Size(83, 17);
            this.cbWednesday.TabIndex = 9;
            this.cbWednesday.Text = "Wednesday";
            this.cbWednesday.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 8);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Recur every: ";
            // 
            // cbSaturday
            // 
            this.cbSaturday.AutoSize = true;
            this.cbSaturday.Location = new System.Drawing.Point(148, 50);
            this.cbSaturday.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cbSaturday.Name = "cbSaturday";
            this.cbSaturday.Size = new System.Drawing.Size(68, 17);
            this.cbSaturday.TabIndex = 8;
            this.cbSaturday.Text = "Saturday";
            this.cbSaturday.UseVisualStyleBackColor = true;
            // 
            // txtRecureWeekly
            // 
            this.txtRecureWeekly.Location = new System.Drawing.Point(77, 6);
            this.txtRecureWeekly.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtRecureWeekly.Name = "txtRecureWeekly";
            this.txtRecureWeekly.Size = new System.Drawing.Size(37, 20);
            this.txtRecureWeekly.TabIndex = 1;
            // 
            // cbTuesday
            // 
            this.cbTuesday.AutoSize = true;
            this.cbTuesday.Location = new System.Drawing.Point(148, 29);
            this.cbTuesday.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cbTuesday.Name = "cbTuesday";
            this.cbTuesday.Size = new System.Drawing.Size(67, 17);
            this.cbTuesday.TabIndex = 7;
            this.cbTuesday.Text = "Tuesday";
            this.cbTuesday.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(118, 8);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "weeks on:";
            // 
            // cbFriday
            // 
            this.cbFriday.AutoSize = true;
            this.cbFriday.Location = new System.Drawing.Point(80, 50);
            this.cbFriday.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cbFriday.Name = "cbFriday";
            this.cbFriday.Size = new System.Drawing.Size(54, 17);
            this.cbFriday.TabIndex = 6;
            this.cbFriday.Text = "Friday";
            this.cbFriday.UseVisualStyleBackColor = true;
            // 
            // cbSunday
            // 
            this.cbSunday.AutoSize = true;
            this.cbSunday.Location = new System.Drawing.Point(6, 29);
            this.cbSunday.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cbSunday.Name = "cbSunday";
            this.cbSunday.Size = new System.Drawing.Size(62, 17);
            this.cbSunday.TabIndex = 3;
            this.cbSunday.Text = "Sunday";
            this.cbSunday.UseVisualStyleBackColor = true;
            // 
            // cbMonday
            // 
            this.cbMonday.AutoSize = true;
            this.cbMonday.Location = new System.Drawing.Point(80, 29);
            this.cbMonday.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cbMonday.Name = "cbMonday";
            this.cbMonday.Size = new System.Drawing.Size(64, 17);
            this.cbMonday.TabIndex = 5;
            this.cbMonday.Text = "Monday";
            this.cbMonday.UseVisualStyleBackColor = true;
            // 
            // cbThursday
            // 
            this.cbThursday.AutoSize = true;
            this.cbThursday.Location = new System.Drawing.Point(6, 50);
            this.cbThursday.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cbThursday.Name = "cbThursday";
            this.cbThursday.Size = new System.Drawing.Size(70, 17);
            this.cbThursday.TabIndex = 4;
            this.cbThursday.Text = "Thursday";
            this.cbThursday.UseVisualStyleBackColor = true;
            // 
            // panelDaily
            // 
            this.panelDaily.Controls.Add(this.label4);
            this.panelDaily.Controls.Add(this.label3);
            this.panelDaily.Controls.Add(this.txtRecureDaily);
            this.panelDaily.Location = new System.Drawing.Point(4, 11);
            this.panelDaily.Name = "panelDaily";
            this.panelDaily.Size = new System.Drawing.Size(378, 182);
            this.panelDaily.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(115, 7);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "days";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 7);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Recur every: ";
            // 
            // txtRecureDaily
            // 
            this.txtRecureDaily.Location = new System.Drawing.Point(76, 5);
            this.txtRecureDaily.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtRecureDaily.Name = "txtRecureDaily";
            this.txtRecureDaily.Size = new System.Drawing.Size(30, 20);
            this.txtRecureDaily.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(100, 17);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Start: ";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbMonthly);
            this.groupBox2.Controls.Add(this.rbWeekly);
            this.groupBox2.Controls.Add(this.rbDaily);
            this.groupBox2.Controls.Add(this.rbOneTime);
            this.groupBox2.Location = new System.Drawing.Point(4, 14);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox2.Size = new System.Drawing.Size(91, 287);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // rbMonthly
            // 
            this.rbMonthly.AutoSize = true;
            this.rbMonthly.Location = new System.Drawing.Point(5, 69);
            this.rbMonthly.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbMonthly.Name = "rbMonthly";
            this.rbMonthly.Size = new System.Drawing.Size(62, 17);
            this.rbMonthly.TabIndex = 3;
            this.rbMonthly.Text = "Monthly";
            this.rbMonthly.UseVisualStyleBackColor = true;
            this.rbMonthly.CheckedChanged += new System.EventHandler(this.rbMonthly_CheckedChanged);
            // 
            // rbWeekly
            // 
            this.rbWeekly.AutoSize = true;
            this.rbWeekly.Location = new System.Drawing.Point(5, 49);
            this.rbWeekly.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbWeekly.Name = "rbWeekly";
            this.rbWeekly.Size = new System.Drawing.Size(61, 17);
            this.rbWeekly.TabIndex = 2;
            this.rbWeekly.Text = "Weekly";
            this.rbWeekly.UseVisualStyleBackColor = true;
            this.rbWeekly.CheckedChanged += new System.EventHandler(this.rbWeekly_CheckedChanged);
            // 
            // rbDaily
            // 
            this.rbDaily.AutoSize = true;
            this.rbDaily.Location = new System.Drawing.Point(5, 30);
            this.rbDaily.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbDaily.Name = "rbDaily";
            this.rbDaily.Size = new System.Drawing.Size(48, 17);
            this.rbDaily.TabIndex = 1;
            this.rbDaily.Text = "Daily";
            this.rbDaily.UseVisualStyleBackColor = true;
            this.rbDaily.CheckedChanged += new System.EventHandler(this.rbDaily_CheckedChanged);
            // 
            // rbOneTime
            // 
            this.rbOneTime.AutoSize = true;
            this.rbOneTime.Checked = true;
            this.rbOneTime.Location = new System.Drawing.Point(5, 11);
            this.rbOneTime.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbOneTime.Name = "rbOneTime";
            this.rbOneTime.Size = new System.Drawing.Size(67, 17);
            this.rbOneTime.TabIndex = 0;
            this.rbOneTime.TabStop = true;
            this.rbOneTime.Text = "One time";
            this.rbOneTime.UseVisualStyleBackColor = true;
            this.rbOneTime.CheckedChanged += new System.EventHandler(this.rbOneTime_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCancel.Location = new System.Drawing.Point(410, 375);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(10, 9);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(172, 20);
            this.lblHeader.TabIndex = 6;
            this.lblHeader.Text = "Schedule a New Job";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSave.Location = new System.Drawing.Point(308, 375);
            this.btnSave.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(98, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dtExpireTime
            // 
            this.dtExpireTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtExpireTime.Location = new System.Drawing.Point(356, 349);
            this.dtExpireTime.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dtExpireTime.Name = "dtExpireTime";
            this.dtExpireTime.ShowUpDown = true;
            this.dtExpireTime.Size = new System.Drawing.Size(98, 20);
            this.dtExpireTime.TabIndex = 17;
            // 
            // dtExpireDate
            // 
            this.dtExpireDate.Location = new System.Drawing.Point(95, 349);
            this.dtExpireDate.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dtExpireDate.Name = "dtExpireDate";
            this.dtExpireDate.Size = new System.Drawing.Size(258, 20);
            this.dtExpireDate.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 353);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Expiration date: ";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnDelete.Location = new System.Drawing.Point(206, 375);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(98, 23);
            this.btnDelete.TabIndex = 18;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // frmScheduler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(516, 407);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dtExpireTime);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dtExpireDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmScheduler";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Schedule Job";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbRecurrence.ResumeLayout(false);
            this.panelMonthly.ResumeLayout(false);
            this.panelMonthly.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panelWeekly.ResumeLayout(false);
            this.panelWeekly.PerformLayout();
            this.panelDaily.ResumeLayout(false);
            this.panelDaily.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbMonthDays;
        private System.Windows.Forms.CheckBox cbWednesday;
        private System.Windows.Forms.CheckBox cbSaturday;
        private System.Windows.Forms.CheckBox cbTuesday;
        private System.Windows.Forms.CheckBox cbFriday;
        private System.Windows.Forms.CheckBox cbMonday;
        private System.Windows.Forms.CheckBox cbThursday;
        private System.Windows.Forms.CheckBox cbSunday;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtRecureWeekly;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtRecureDaily;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbRecurrence;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbMonthly;
        private System.Windows.Forms.RadioButton rbWeekly;
        private System.Windows.Forms.RadioButton rbDaily;
        private System.Windows.Forms.RadioButton rbOneTime;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DateTimePicker dtSettingsStartDate;
        private System.Windows.Forms.Panel panelWeekly;
        private System.Windows.Forms.Panel panelDaily;
        private System.Windows.Forms.Panel panelMonthly;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox cbMonth5;
        private System.Windows.Forms.CheckBox cbMonth7;
        private System.Windows.Forms.CheckBox cbMonth9;
        private System.Windows.Forms.CheckBox cbMonth1;
        private System.Windows.Forms.CheckBox cbMonth6;
        private System.Windows.Forms.CheckBox cbMonth10;
        private System.Windows.Forms.CheckBox cbMonth11;
        private System.Windows.Forms.CheckBox cbMonth12;
        private System.Windows.Forms.CheckBox cbMonth8;
        private System.Windows.Forms.CheckBox cbMonth2;
        private System.Windows.Forms.CheckBox cbMonth3;
        private System.Windows.Forms.CheckBox cbMonth4;
        private System.Windows.Forms.CheckBox cbMonthAll;
        private System.Windows.Forms.CheckBox cbDay12;
        private System.Windows.Forms.CheckBox cbDay11;
        private System.Windows.Forms.CheckBox cbDay10;
        private System.Windows.Forms.CheckBox cbDay29;
        private System.Windows.Forms.CheckBox cbDay25;
        private System.Windows.Forms.CheckBox cbDay19;
        private System.Windows.Forms.CheckBox cbDay24;
        private System.Windows.Forms.CheckBox cbDay23;
        private System.Windows.Forms.CheckBox cbDay26;
        private System.Windows.Forms.CheckBox cbDay27;
        private System.Windows.Forms.CheckBox cbDay15;
        private System.Windows.Forms.CheckBox cbDay16;
        private System.Windows.Forms.CheckBox cbDay17;
        private System.Windows.Forms.CheckBox cbDay18;
        private System.Windows.Forms.CheckBox cbDay28;
        private System.Windows.Forms.CheckBox cbDay20;
        private System.Windows.Forms.CheckBox cbDay13;
        private System.Windows.Forms.CheckBox cbDay30;
        private System.Windows.Forms.CheckBox cbDay5;
        private System.Windows.Forms.CheckBox cbDay8;
        private System.Windows.Forms.CheckBox cbDay9;
        private System.Windows.Forms.CheckBox cbDay7;
        private System.Windows.Forms.CheckBox cbDay22;
        private System.Windows.Forms.CheckBox cbDay21;
        private System.Windows.Forms.CheckBox cbDay14;
        private System.Windows.Forms.CheckBox cbDay31;
        private System.Windows.Forms.CheckBox cbDay6;
        private System.Windows.Forms.CheckBox cbDay4;
        private System.Windows.Forms.CheckBox cbDay3;
        private System.Windows.Forms.CheckBox cbDay2;
        private System.Windows.Forms.CheckBox cbDay1;
        private System.Windows.Forms.DateTimePicker dtSettingsStartTime;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DateTimePicker dtExpireTime;
        private System.Windows.Forms.DateTimePicker dtExpireDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDelete;
    }
}
