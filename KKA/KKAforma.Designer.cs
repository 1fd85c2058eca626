namespace KKA
{
    partial class KKAforma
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
            this.CMDinfo = new System.Windows.Forms.Label();
            this.KvitoUP = new System.Windows.Forms.Label();
            this.SubTotal = new System.Windows.Forms.Label();
            this.KODAS = new System.Windows.Forms.TextBox();
            this.Kvitas = new System.Windows.Forms.TextBox();
            this.LOG = new System.Windows.Forms.TextBox();
            this.ESC = new System.Windows.Forms.Button();
            this.F1 = new System.Windows.Forms.Button();
            this.F2 = new System.Windows.Forms.Button();
            this.F3 = new System.Windows.Forms.Button();
            this.F4 = new System.Windows.Forms.Button();
            this.F5 = new System.Windows.Forms.Button();
            this.F6 = new System.Windows.Forms.Button();
            this.F7 = new System.Windows.Forms.Button();
            this.F8 = new System.Windows.Forms.Button();
            this.F9 = new System.Windows.Forms.Button();
            this.F10 = new System.Windows.Forms.Button();
            this.F11 = new System.Windows.Forms.Button();
            this.F12 = new System.Windows.Forms.Button();
            this.PGUP = new System.Windows.Forms.Button();
            this.PGDN = new System.Windows.Forms.Button();
            this.SPACE = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.checkBox19 = new System.Windows.Forms.CheckBox();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.checkBox21 = new System.Windows.Forms.CheckBox();
            this.checkBox22 = new System.Windows.Forms.CheckBox();
            this.checkBox23 = new System.Windows.Forms.CheckBox();
            this.checkBox24 = new System.Windows.Forms.CheckBox();
            this.checkBox25 = new System.Windows.Forms.CheckBox();
            this.checkBox26 = new System.Windows.Forms.CheckBox();
            this.checkBox27 = new System.Windows.Forms.CheckBox();
            this.checkBox28 = new System.Windows.Forms.CheckBox();
            this.checkBox29 = new System.Windows.Forms.CheckBox();
            this.checkBox30 = new System.Windows.Forms.CheckBox();
            this.checkBox31 = new System.Windows.Forms.CheckBox();
            this.checkBox32 = new System.Windows.Forms.CheckBox();
            this.checkBox33 = new System.Windows.Forms.CheckBox();
            this.checkBox34 = new System.Windows.Forms.CheckBox();
            this.checkBox35 = new System.Windows.Forms.CheckBox();
            this.checkBox36 = new System.Windows.Forms.CheckBox();
            this.checkBox37 = new System.Windows.Forms.CheckBox();
            this.checkBox38 = new System.Windows.Forms.CheckBox();
            this.checkBox39 = new System.Windows.Forms.CheckBox();
            this.checkBox40 = new System.Windows.Forms.CheckBox();
            this.checkBox41 = new System.Windows.Forms.CheckBox();
            this.checkBox42 = new System.Windows.Forms.CheckBox();
            this.checkBox43 = new System.Windows.Forms.CheckBox();
            this.checkBox44 = new System.Windows.Forms.CheckBox();
            this.checkBox45 = new System.Windows.Forms.CheckBox();
            this.checkBox46 = new System.Windows.Forms.CheckBox();
            this.checkBox47 = new System.Windows.Forms.CheckBox();
            this.checkBox48 = new System.Windows.Forms.CheckBox();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // CMDinfo
            // 
            this.CMDinfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.CMDinfo.Location = new System.Drawing.Point(12, 9);
            this.CMDinfo.Name = "CMDinfo";
            this.CMDinfo.Size = new System.Drawing.Size(560, 24);
            this.CMDinfo.Tag = "";
            // 
            // KODAS
            // 
            this.KODAS.Font = new System.Drawing.Font("Courier New", 14F, System.Drawing.FontStyle.Bold);
            this.KODAS.Location = new System.Drawing.Point(12, 38);
            this.KODAS.Name = "KODAS";
            this.KODAS.Size = new System.Drawing.Size(560, 29);
            this.KODAS.TabIndex = 0;
            // 
            // KvitoUP
            // 
            this.KvitoUP.Font = new System.Drawing.Font("Arial", 12F);
            this.KvitoUP.Location = new System.Drawing.Point(590, 9);
            this.KvitoUP.Name = "KvitoUP";
            this.KvitoUP.Size = new System.Drawing.Size(398, 24);
            // 
            // SubTotal
            // 
            this.SubTotal.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.SubTotal.Location = new System.Drawing.Point(590, 36);
            this.SubTotal.Name = "SubTotal";
            this.SubTotal.Size = new System.Drawing.Size(398, 36);
            this.SubTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Kvitas
            // 
            this.Kvitas.BackColor = System.Drawing.Color.White;
            this.Kvitas.Enabled = false;
            this.Kvitas.Font = new System.Drawing.Font("Courier New", 11F);
            this.Kvitas.Location = new System.Drawing.Point(12, 80);
            this.Kvitas.Multiline = true;
            this.Kvitas.Name = "Kvitas";
            this.Kvitas.ReadOnly = true;
            this.Kvitas.Size = new System.Drawing.Size(560, 400);
            this.Kvitas.TabStop = false;
            // 
            // LOG
            // 
            this.LOG.Location = new System.Drawing.Point(590, 80);
            this.LOG.Multiline = true;
            this.LOG.Name = "LOG";
            this.LOG.ReadOnly = true;
            this.LOG.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.LOG.Size = new System.Drawing.Size(398, 400);
            this.LOG.TabStop = false;
            // 
            // ESC
            // 
            this.ESC.Location = new System.Drawing.Point(12, 492);
            this.ESC.Name = "ESC";
            this.ESC.Size = new System.Drawing.Size(118, 60);
            this.ESC.TabStop = false;
            this.ESC.Tag = "Escape";
            this.ESC.Click += new System.EventHandler(this.Mygtukas_Click);
            // 
            // F1
            // 
            this.F1.Location = new System.Drawing.Point(134, 492);
            this.F1.Name = "F1";
            this.F1.Size = new System.Drawing.Size(118, 60);
            this.F1.TabStop = false;
            this.F1.Tag = "F1";
            this.F1.Click += new System.EventHandler(this.Mygtukas_Click);
            // 
            // F2
            // 
            this.F2.Location = new System.Drawing.Point(256, 492);
            this.F2.Name = "F2";
            this.F2.Size = new System.Drawing.Size(118, 60);
            this.F2.TabStop = false;
            this.F2.Tag = "F2";
            this.F2.Click += new System.EventHandler(this.Mygtukas_Click);
            // 
            // F3
            // 
            this.F3.Location = new System.Drawing.Point(378, 492);
            this.F3.Name = "F3";
            this.F3.Size = new System.Drawing.Size(118, 60);
            this.F3.TabStop = false;
            this.F3.Tag = "F3";
            this.F3.Click += new System.EventHandler(this.Mygtukas_Click);
            // 
            // F4
            // 
            this.F4.Location = new System.Drawing.Point(500, 492);
            this.F4.Name = "F4";
            this.F4.Size = new System.Drawing.Size(118, 60);
            this.F4.TabStop = false;
            this.F4.Tag = "F4";
            this.F4.Click += new System.EventHandler(this.Mygtukas_Click);
            // 
            // F5
            // 
            this.F5.Location = new System.Drawing.Point(622, 492);
            this.F5.Name = "F5";
            this.F5.Size = new System.Drawing.Size(118, 60);
            this.F5.TabStop = false;
            this.F5.Tag = "F5";
            this.F5.Click += new System.EventHandler(this.Mygtukas_Click);
            // 
            // F6
            // 
            this.F6.Location = new System.Drawing.Point(744, 492);
            this.F6.Name = "F6";
            this.F6.Size = new System.Drawing.Size(118, 60);
            this.F6.TabStop = false;
            this.F6.Tag = "F6";
            this.F6.Click += new System.EventHandler(this.Mygtukas_Click);
            // 
            // F7
            // 
            this.F7.Location = new System.Drawing.Point(866, 492);
            this.F7.Name = "F7";
            this.F7.Size = new System.Drawing.Size(118, 60);
            this.F7.TabStop = false;
            this.F7.Tag = "F7";
            this.F7.Click += new System.EventHandler(this.Mygtukas_Click);
            // 
            // F8
            // 
            this.F8.Location = new System.Drawing.Point(12, 558);
            this.F8.Name = "F8";
            this.F8.Size = new System.Drawing.Size(118, 60);
            this.F8.TabStop = false;
            this.F8.Tag = "F8";
            this.F8.Click += new System.EventHandler(this.Mygtukas_Click);
            // 
            // F9
            // 
            this.F9.Location = new System.Drawing.Point(134, 558);
            this.F9.Name = "F9";
            this.F9.Size = new System.Drawing.Size(118, 60);
            this.F9.TabStop = false;
            this.F9.Tag = "F9";
            this.F9.Click += new System.EventHandler(this.Mygtukas_Click);
            // 
            // F10
            // 
            this.F10.Location = new System.Drawing.Point(256, 558);
            this.F10.Name = "F10";
            this.F10.Size = new System.Drawing.Size(118, 60);
            this.F10.TabStop = false;
            this.F10.Tag = "F10";
            this.F10.Click += new System.EventHandler(this.Mygtukas_Click);
            // 
            // F11
            // 
            this.F11.Location = new System.Drawing.Point(378, 558);
            this.F11.Name = "F11";
            this.F11.Size = new System.Drawing.Size(118, 60);
            this.F11.TabStop = false;
            this.F11.Tag = "F11";
            this.F11.Click += new System.EventHandler(this.Mygtukas_Click);
            // 
            // F12
            // 
            this.F12.Location = new System.Drawing.Point(500, 558);
            this.F12.Name = "F12";
            this.F12.Size = new System.Drawing.Size(118, 60);
            this.F12.TabStop = false;
            this.F12.Tag = "F12";
            this.F12.Click += new System.EventHandler(this.Mygtukas_Click);
            // 
            // PGUP
            // 
            this.PGUP.Location = new System.Drawing.Point(622, 558);
            this.PGUP.Name = "PGUP";
            this.PGUP.Size = new System.Drawing.Size(118, 60);
            this.PGUP.TabStop = false;
            this.PGUP.Tag = "PageUp";
            this.PGUP.Click += new System.EventHandler(this.Mygtukas_Click);
            // 
            // PGDN
            // 
            this.PGDN.Location = new System.Drawing.Point(744, 558);
            this.PGDN.Name = "PGDN";
            this.PGDN.Size = new System.Drawing.Size(118, 60);
            this.PGDN.TabStop = false;
            this.PGDN.Tag = "Next";
            this.PGDN.Click += new System.EventHandler(this.Mygtukas_Click);
            // 
            // SPACE
            // 
            this.SPACE.Location = new System.Drawing.Point(866, 558);
            this.SPACE.Name = "SPACE";
            this.SPACE.Size = new System.Drawing.Size(118, 60);
            this.SPACE.TabStop = false;
            this.SPACE.Tag = "Space";
            this.SPACE.Click += new System.EventHandler(this.Mygtukas_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.checkBox1);
            this.panel5.Controls.Add(this.checkBox2);
            this.panel5.Controls.Add(this.checkBox3);
            this.panel5.Controls.Add(this.checkBox4);
            this.panel5.Controls.Add(this.checkBox5);
            this.panel5.Controls.Add(this.checkBox6);
            this.panel5.Controls.Add(this.checkBox7);
            this.panel5.Controls.Add(this.checkBox8);
            this.panel5.Controls.Add(this.checkBox9);
            this.panel5.Controls.Add(this.checkBox10);
            this.panel5.Controls.Add(this.checkBox11);
            this.panel5.Controls.Add(this.checkBox12);
            this.panel5.Controls.Add(this.checkBox13);
            this.panel5.Controls.Add(this.checkBox14);
            this.panel5.Controls.Add(this.checkBox15);
            this.panel5.Controls.Add(this.checkBox16);
            this.panel5.Controls.Add(this.checkBox17);
            this.panel5.Controls.Add(this.checkBox18);
            this.panel5.Controls.Add(this.checkBox19);
            this.panel5.Controls.Add(this.checkBox20);
            this.panel5.Controls.Add(this.checkBox21);
            this.panel5.Controls.Add(this.checkBox22);
            this.panel5.Controls.Add(this.checkBox23);
            this.panel5.Controls.Add(this.checkBox24);
            this.panel5.Controls.Add(this.checkBox25);
            this.panel5.Controls.Add(this.checkBox26);
            this.panel5.Controls.Add(this.checkBox27);
            this.panel5.Controls.Add(this.checkBox28);
            this.panel5.Controls.Add(this.checkBox29);
            this.panel5.Controls.Add(this.checkBox30);
            this.panel5.Controls.Add(this.checkBox31);
            this.panel5.Controls.Add(this.checkBox32);
            this.panel5.Controls.Add(this.checkBox33);
            this.panel5.Controls.Add(this.checkBox34);
            this.panel5.Controls.Add(this.checkBox35);
            this.panel5.Controls.Add(this.checkBox36);
            this.panel5.Controls.Add(this.checkBox37);
            this.panel5.Controls.Add(this.checkBox38);
            this.panel5.Controls.Add(this.checkBox39);
            this.panel5.Controls.Add(this.checkBox40);
            this.panel5.Controls.Add(this.checkBox41);
            this.panel5.Controls.Add(this.checkBox42);
            this.panel5.Controls.Add(this.checkBox43);
            this.panel5.Controls.Add(this.checkBox44);
            this.panel5.Controls.Add(this.checkBox45);
            this.panel5.Controls.Add(this.checkBox46);
            this.panel5.Controls.Add(this.checkBox47);
            this.panel5.Controls.Add(this.checkBox48);
            this.panel5.Location = new System.Drawing.Point(12, 80);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(560, 400);
            this.panel5.Visible = false;
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new System.Drawing.Point(6, 4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(272, 16);
            this.checkBox2.Enabled = false;
            this.checkBox2.Location = new System.Drawing.Point(6, 20);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(272, 16);
            this.checkBox3.Enabled = false;
            this.checkBox3.Location = new System.Drawing.Point(6, 36);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(272, 16);
            this.checkBox4.Enabled = false;
            this.checkBox4.Location = new System.Drawing.Point(6, 52);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(272, 16);
            this.checkBox5.Enabled = false;
            this.checkBox5.Location = new System.Drawing.Point(6, 68);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(272, 16);
            this.checkBox6.Enabled = false;
            this.checkBox6.Location = new System.Drawing.Point(6, 84);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(272, 16);
            this.checkBox7.Enabled = false;
            this.checkBox7.Location = new System.Drawing.Point(6, 100);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(272, 16);
            this.checkBox8.Enabled = false;
            this.checkBox8.Location = new System.Drawing.Point(6, 116);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(272, 16);
            this.checkBox9.Enabled = false;
            this.checkBox9.Location = new System.Drawing.Point(6, 132);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(272, 16);
            this.checkBox10.Enabled = false;
            this.checkBox10.Location = new System.Drawing.Point(6, 148);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(272, 16);
            this.checkBox11.Enabled = false;
            this.checkBox11.Location = new System.Drawing.Point(6, 164);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(272, 16);
            this.checkBox12.Enabled = false;
            this.checkBox12.Location = new System.Drawing.Point(6, 180);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(272, 16);
            this.checkBox13.Enabled = false;
            this.checkBox13.Location = new System.Drawing.Point(6, 196);
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Size = new System.Drawing.Size(272, 16);
            this.checkBox14.Enabled = false;
            this.checkBox14.Location = new System.Drawing.Point(6, 212);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new System.Drawing.Size(272, 16);
            this.checkBox15.Enabled = false;
            this.checkBox15.Location = new System.Drawing.Point(6, 228);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Size = new System.Drawing.Size(272, 16);
            this.checkBox16.Enabled = false;
            this.checkBox16.Location = new System.Drawing.Point(6, 244);
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Size = new System.Drawing.Size(272, 16);
            this.checkBox17.Enabled = false;
            this.checkBox17.Location = new System.Drawing.Point(6, 260);
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Size = new System.Drawing.Size(272, 16);
            this.checkBox18.Enabled = false;
            this.checkBox18.Location = new System.Drawing.Point(6, 276);
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Size = new System.Drawing.Size(272, 16);
            this.checkBox19.Enabled = false;
            this.checkBox19.Location = new System.Drawing.Point(6, 292);
            this.checkBox19.Name = "checkBox19";
            this.checkBox19.Size = new System.Drawing.Size(272, 16);
            this.checkBox20.Enabled = false;
            this.checkBox20.Location = new System.Drawing.Point(6, 308);
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.Size = new System.Drawing.Size(272, 16);
            this.checkBox21.Enabled = false;
            this.checkBox21.Location = new System.Drawing.Point(6, 324);
            this.checkBox21.Name = "checkBox21";
            this.checkBox21.Size = new System.Drawing.Size(272, 16);
            this.checkBox22.Enabled = false;
            this.checkBox22.Location = new System.Drawing.Point(6, 340);
            this.checkBox22.Name = "checkBox22";
            this.checkBox22.Size = new System.Drawing.Size(272, 16);
            this.checkBox23.Enabled = false;
            this.checkBox23.Location = new System.Drawing.Point(6, 356);
            this.checkBox23.Name = "checkBox23";
            this.checkBox23.Size = new System.Drawing.Size(272, 16);
            this.checkBox24.Enabled = false;
            this.checkBox24.Location = new System.Drawing.Point(6, 372);
            this.checkBox24.Name = "checkBox24";
            this.checkBox24.Size = new System.Drawing.Size(272, 16);
            this.checkBox25.Enabled = false;
            this.checkBox25.Location = new System.Drawing.Point(284, 4);
            this.checkBox25.Name = "checkBox25";
            this.checkBox25.Size = new System.Drawing.Size(272, 16);
            this.checkBox26.Enabled = false;
            this.checkBox26.Location = new System.Drawing.Point(284, 20);
            this.checkBox26.Name = "checkBox26";
            this.checkBox26.Size = new System.Drawing.Size(272, 16);
            this.checkBox27.Enabled = false;
            this.checkBox27.Location = new System.Drawing.Point(284, 36);
            this.checkBox27.Name = "checkBox27";
            this.checkBox27.Size = new System.Drawing.Size(272, 16);
            this.checkBox28.Enabled = false;
            this.checkBox28.Location = new System.Drawing.Point(284, 52);
            this.checkBox28.Name = "checkBox28";
            this.checkBox28.Size = new System.Drawing.Size(272, 16);
            this.checkBox29.Enabled = false;
            this.checkBox29.Location = new System.Drawing.Point(284, 68);
            this.checkBox29.Name = "checkBox29";
            this.checkBox29.Size = new System.Drawing.Size(272, 16);
            this.checkBox30.Enabled = false;
            this.checkBox30.Location = new System.Drawing.Point(284, 84);
            this.checkBox30.Name = "checkBox30";
            this.checkBox30.Size = new System.Drawing.Size(272, 16);
            this.checkBox31.Enabled = false;
            this.checkBox31.Location = new System.Drawing.Point(284, 100);
            this.checkBox31.Name = "checkBox31";
            this.checkBox31.Size = new System.Drawing.Size(272, 16);
            this.checkBox32.Enabled = false;
            this.checkBox32.Location = new System.Drawing.Point(284, 116);
            this.checkBox32.Name = "checkBox32";
            this.checkBox32.Size = new System.Drawing.Size(272, 16);
            this.checkBox33.Enabled = false;
            this.checkBox33.Location = new System.Drawing.Point(284, 132);
            this.checkBox33.Name = "checkBox33";
            this.checkBox33.Size = new System.Drawing.Size(272, 16);
            this.checkBox34.Enabled = false;
            this.checkBox34.Location = new System.Drawing.Point(284, 148);
            this.checkBox34.Name = "checkBox34";
            this.checkBox34.Size = new System.Drawing.Size(272, 16);
            this.checkBox35.Enabled = false;
            this.checkBox35.Location = new System.Drawing.Point(284, 164);
            this.checkBox35.Name = "checkBox35";
            this.checkBox35.Size = new System.Drawing.Size(272, 16);
            this.checkBox36.Enabled = false;
            this.checkBox36.Location = new System.Drawing.Point(284, 180);
            this.checkBox36.Name = "checkBox36";
            this.checkBox36.Size = new System.Drawing.Size(272, 16);
            this.checkBox37.Enabled = false;
            this.checkBox37.Location = new System.Drawing.Point(284, 196);
            this.checkBox37.Name = "checkBox37";
            this.checkBox37.Size = new System.Drawing.Size(272, 16);
            this.checkBox38.Enabled = false;
            this.checkBox38.Location = new System.Drawing.Point(284, 212);
            this.checkBox38.Name = "checkBox38";
            this.checkBox38.Size = new System.Drawing.Size(272, 16);
            this.checkBox39.Enabled = false;
            this.checkBox39.Location = new System.Drawing.Point(284, 228);
            this.checkBox39.Name = "checkBox39";
            this.checkBox39.Size = new System.Drawing.Size(272, 16);
            this.checkBox40.Enabled = false;
            this.checkBox40.Location = new System.Drawing.Point(284, 244);
            this.checkBox40.Name = "checkBox40";
            this.checkBox40.Size = new System.Drawing.Size(272, 16);
            this.checkBox41.Enabled = false;
            this.checkBox41.Location = new System.Drawing.Point(284, 260);
            this.checkBox41.Name = "checkBox41";
            this.checkBox41.Size = new System.Drawing.Size(272, 16);
            this.checkBox42.Enabled = false;
            this.checkBox42.Location = new System.Drawing.Point(284, 276);
            this.checkBox42.Name = "checkBox42";
            this.checkBox42.Size = new System.Drawing.Size(272, 16);
            this.checkBox43.Enabled = false;
            this.checkBox43.Location = new System.Drawing.Point(284, 292);
            this.checkBox43.Name = "checkBox43";
            this.checkBox43.Size = new System.Drawing.Size(272, 16);
            this.checkBox44.Enabled = false;
            this.checkBox44.Location = new System.Drawing.Point(284, 308);
            this.checkBox44.Name = "checkBox44";
            this.checkBox44.Size = new System.Drawing.Size(272, 16);
            this.checkBox45.Enabled = false;
            this.checkBox45.Location = new System.Drawing.Point(284, 324);
            this.checkBox45.Name = "checkBox45";
            this.checkBox45.Size = new System.Drawing.Size(272, 16);
            this.checkBox46.Enabled = false;
            this.checkBox46.Location = new System.Drawing.Point(284, 340);
            this.checkBox46.Name = "checkBox46";
            this.checkBox46.Size = new System.Drawing.Size(272, 16);
            this.checkBox47.Enabled = false;
            this.checkBox47.Location = new System.Drawing.Point(284, 356);
            this.checkBox47.Name = "checkBox47";
            this.checkBox47.Size = new System.Drawing.Size(272, 16);
            this.checkBox48.Enabled = false;
            this.checkBox48.Location = new System.Drawing.Point(284, 372);
            this.checkBox48.Name = "checkBox48";
            this.checkBox48.Size = new System.Drawing.Size(272, 16);
            // 
            // KKAforma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1000, 630);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.CMDinfo);
            this.Controls.Add(this.KODAS);
            this.Controls.Add(this.KvitoUP);
            this.Controls.Add(this.SubTotal);
            this.Controls.Add(this.Kvitas);
            this.Controls.Add(this.LOG);
            this.Controls.Add(this.ESC);
            this.Controls.Add(this.F1);
            this.Controls.Add(this.F2);
            this.Controls.Add(this.F3);
            this.Controls.Add(this.F4);
            this.Controls.Add(this.F5);
            this.Controls.Add(this.F6);
            this.Controls.Add(this.F7);
            this.Controls.Add(this.F8);
            this.Controls.Add(this.F9);
            this.Controls.Add(this.F10);
            this.Controls.Add(this.F11);
            this.Controls.Add(this.F12);
            this.Controls.Add(this.PGUP);
            this.Controls.Add(this.PGDN);
            this.Controls.Add(this.SPACE);
            this.KeyPreview = true;
            this.Name = "KKAforma";
            this.Text = "KKA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KKAforma_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KKAforma_KeyDown);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label CMDinfo;
        public System.Windows.Forms.Label KvitoUP;
        public System.Windows.Forms.Label SubTotal;
        public System.Windows.Forms.TextBox KODAS;
        public System.Windows.Forms.TextBox Kvitas;
        public System.Windows.Forms.TextBox LOG;
        public System.Windows.Forms.Button ESC;
        public System.Windows.Forms.Button F1;
        public System.Windows.Forms.Button F2;
        public System.Windows.Forms.Button F3;
        public System.Windows.Forms.Button F4;
        public System.Windows.Forms.Button F5;
        public System.Windows.Forms.Button F6;
        public System.Windows.Forms.Button F7;
        public System.Windows.Forms.Button F8;
        public System.Windows.Forms.Button F9;
        public System.Windows.Forms.Button F10;
        public System.Windows.Forms.Button F11;
        public System.Windows.Forms.Button F12;
        public System.Windows.Forms.Button PGUP;
        public System.Windows.Forms.Button PGDN;
        public System.Windows.Forms.Button SPACE;
        public System.Windows.Forms.Panel panel5;
        public System.Windows.Forms.CheckBox checkBox1;
        public System.Windows.Forms.CheckBox checkBox2;
        public System.Windows.Forms.CheckBox checkBox3;
        public System.Windows.Forms.CheckBox checkBox4;
        public System.Windows.Forms.CheckBox checkBox5;
        public System.Windows.Forms.CheckBox checkBox6;
        public System.Windows.Forms.CheckBox checkBox7;
        public System.Windows.Forms.CheckBox checkBox8;
        public System.Windows.Forms.CheckBox checkBox9;
        public System.Windows.Forms.CheckBox checkBox10;
        public System.Windows.Forms.CheckBox checkBox11;
        public System.Windows.Forms.CheckBox checkBox12;
        public System.Windows.Forms.CheckBox checkBox13;
        public System.Windows.Forms.CheckBox checkBox14;
        public System.Windows.Forms.CheckBox checkBox15;
        public System.Windows.Forms.CheckBox checkBox16;
        public System.Windows.Forms.CheckBox checkBox17;
        public System.Windows.Forms.CheckBox checkBox18;
        public System.Windows.Forms.CheckBox checkBox19;
        public System.Windows.Forms.CheckBox checkBox20;
        public System.Windows.Forms.CheckBox checkBox21;
        public System.Windows.Forms.CheckBox checkBox22;
        public System.Windows.Forms.CheckBox checkBox23;
        public System.Windows.Forms.CheckBox checkBox24;
        public System.Windows.Forms.CheckBox checkBox25;
        public System.Windows.Forms.CheckBox checkBox26;
        public System.Windows.Forms.CheckBox checkBox27;
        public System.Windows.Forms.CheckBox checkBox28;
        public System.Windows.Forms.CheckBox checkBox29;
        public System.Windows.Forms.CheckBox checkBox30;
        public System.Windows.Forms.CheckBox checkBox31;
        public System.Windows.Forms.CheckBox checkBox32;
        public System.Windows.Forms.CheckBox checkBox33;
        public System.Windows.Forms.CheckBox checkBox34;
        public System.Windows.Forms.CheckBox checkBox35;
        public System.Windows.Forms.CheckBox checkBox36;
        public System.Windows.Forms.CheckBox checkBox37;
        public System.Windows.Forms.CheckBox checkBox38;
        public System.Windows.Forms.CheckBox checkBox39;
        public System.Windows.Forms.CheckBox checkBox40;
        public System.Windows.Forms.CheckBox checkBox41;
        public System.Windows.Forms.CheckBox checkBox42;
        public System.Windows.Forms.CheckBox checkBox43;
        public System.Windows.Forms.CheckBox checkBox44;
        public System.Windows.Forms.CheckBox checkBox45;
        public System.Windows.Forms.CheckBox checkBox46;
        public System.Windows.Forms.CheckBox checkBox47;
        public System.Windows.Forms.CheckBox checkBox48;
    }
}
