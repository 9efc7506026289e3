/*
 * A modal dialog for the growth parameters of one cell in the 2D grid, picked by the przestrzen
 * coordinates. Show fills the controls from the cell's first chamber-parameter entry and sets
 * Morfo2d2OGL.okno while the dialog is open; Dispose and both buttons clear it again. OK copies
 * the entered values into every parameter entry of the cell. It then rebuilds that cell's chamber
 * array and redraws.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Otwornice
{
	/// <summary>
	/// Zmiana parametrów otwornicy 2d.
	/// </summary>
	public class ZmianaPojMorfo2d : System.Windows.Forms.Form
	{
        private Srodek przestrzen = new Srodek(0,0);
		private System.Windows.Forms.Button button1;
        private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown textBox15;
		private System.Windows.Forms.NumericUpDown textBox17;
		private System.Windows.Forms.NumericUpDown textBox18;
		private System.Windows.Forms.NumericUpDown textBox20;
		private System.Windows.Forms.NumericUpDown textBox21;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Keeps the cell coordinates for later indexing and shows them as "[X,Y]".
		/// </summary>
		public ZmianaPojMorfo2d(Srodek przestrzen)
		{
			InitializeComponent();
		    this.przestrzen = przestrzen;
			label5.Text = "[" + przestrzen.X + "," + przestrzen.Y + "]";
		}

		/// <summary>
		/// The values come only from parametryKul2d[0], even though OK writes every entry. The
		/// dialog runs modally through ShowDialog.
		/// </summary>
		public void Show()
		{
			Morfo2d2OGL.okno = true;
			this.Text = LanguageStrings.parametryOtwornicy;
			label37.Text = LanguageStrings.wspPowiekszenia + " GF:";
			label2.Text = LanguageStrings.wspOdchylenia + " ∆φ:";
			label1.Text = LanguageStrings.otwornicaNumer;
			label40.Text = LanguageStrings.wspPrzemieszczenia+ " TF:";

			Morfo2d2OGL.drawMorpho2d();

			textBox21.Text = Convert.ToString(Morfo2d2.parametry2d[(int)przestrzen.X,(int)przestrzen.Y].parametryKul2d[0].div_vector_length);
			textBox15.Text = Convert.ToString(Morfo2d2.parametry2d[(int)przestrzen.X,(int)przestrzen.Y].parametryKul2d[0].div_radius_length);
			textBox20.Text = Convert.ToString(Morfo2d2.parametry2d[(int)przestrzen.X,(int)przestrzen.Y].parametryKul2d[0].alphaStopien);
			textBox18.Text = Convert.ToString(Morfo2d2.parametry2d[(int)przestrzen.X,(int)przestrzen.Y].parametryKul2d[0].kx);
			textBox17.Text = Convert.ToString(Morfo2d2.parametry2d[(int)przestrzen.X,(int)przestrzen.Y].parametryKul2d[0].ky);

			ShowDialog();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs on every disposal path, so the open flag never stays set after the form goes
			// away.
			Morfo2d2OGL.okno = false;
			base.Dispose( disposing );
		}

		/// <summary>
		/// Ranges: GF, Kx and Ky go from 1 to 2 in steps of 0.1; ∆φ goes from -180 to 180 in whole
		/// degrees, default 30; TF goes from -1 to 1 in steps of 0.01, default 0.01.
		/// </summary>
		private void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox15 = new System.Windows.Forms.NumericUpDown();
			this.textBox17 = new System.Windows.Forms.NumericUpDown();
			this.textBox18 = new System.Windows.Forms.NumericUpDown();
			this.textBox20 = new System.Windows.Forms.NumericUpDown();
			this.textBox21 = new System.Windows.Forms.NumericUpDown();
			this.label35 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point(232, 240);
			this.button1.Name = "button1";
			this.button1.TabIndex = 159;
			this.button1.Text = "Anuluj";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(48, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "Otwornica numer:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBox15
			// 
			this.textBox15.DecimalPlaces = 1;
            this.textBox15.Increment = new decimal(new int[] {
																 1,
																 0,
																 0,
																 65536});
			this.textBox15.Location = new System.Drawing.Point(152, 104);
			this.textBox15.Maximum = new System.Decimal(new int[] {
																	  2,
																	  0,
																	  0,
																	  0});
			this.textBox15.Minimum = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			this.textBox15.Name = "textBox15";
			this.textBox15.Size = new System.Drawing.Size(56, 20);
			this.textBox15.TabIndex = 152;
			this.textBox15.Value = new System.Decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
			// 
			// textBox17
			// 
			this.textBox17.DecimalPlaces = 1;
            this.textBox17.Increment = new decimal(new int[] {
																 1,
																 0,
																 0,
																 65536});
			this.textBox17.Location = new System.Drawing.Point(152, 248);
			this.textBox17.Maximum = new System.Decimal(new int[] {
																	  2,
																	  0,
																	  0,
																	  0});
			this.textBox17.Minimum = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			this.textBox17.Name = "textBox17";
			this.textBox17.Size = new System.Drawing.Size(56, 20);
			this.textBox17.TabIndex = 156;
			this.textBox17.Value = new System.Decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
			// 
			// textBox18
			// 
			this.textBox18.DecimalPlaces = 1;
            this.textBox18.Increment = new decimal(new int[] {
																 1,
																 0,
																 0,
																 65536});
			this.textBox18.Location = new System.Drawing.Point(152, 200);
			this.textBox18.Maximum = new System.Decimal(new int[] {
																	  2,
																	  0,
																	  0,
																	  0});
			this.textBox18.Minimum = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			this.textBox18.Name = "textBox18";
			this.textBox18.Size = new System.Drawing.Size(56, 20);
			this.textBox18.TabIndex = 155;
			this.textBox18.Value = new System.Decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
			// 
			// textBox20
			// 
			this.textBox20.Location = new System.Drawing.Point(152, 152);
			this.textBox20.Maximum = new System.Decimal(new int[] {
																	  180,
																	  0,
																	  0,
																	  0});
			this.textBox20.Minimum = new System.Decimal(new int[] {
																	  180,
																	  0,
																	  0,
																	  -2147483648});
			this.textBox20.Name = "textBox20";
			this.textBox20.Size = new System.Drawing.Size(56, 20);
			this.textBox20.TabIndex = 153;
			this.textBox20.Value = new System.Decimal(new int[] {
																	30,
																	0,
																	0,
																	0});
			// 
			// textBox21
			// 
			this.textBox21.DecimalPlaces = 2;
            this.textBox21.Increment = new decimal(new int[] {
																 1,
																 0,
																 0,
																 131072});
			this.textBox21.Location = new System.Drawing.Point(152, 56);
			this.textBox21.Maximum = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			this.textBox21.Minimum = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  -2147483648});
			this.textBox21.Name = "textBox21";
			this.textBox21.Size = new System.Drawing.Size(56, 20);
			this.textBox21.TabIndex = 151;
			this.textBox21.Value = new System.Decimal(new int[] {
																	1,
																	0,
																	0,
																	131072});
			// 
			// label35
			// 
			this.label35.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.label35.Location = new System.Drawing.Point(40, 248);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(104, 16);
			this.label35.TabIndex = 62;
			this.label35.Text = "Ky:";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label36
			// 
			this.label36.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.label36.Location = new System.Drawing.Point(40, 200);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(104, 16);
			this.label36.TabIndex = 61;
			this.label36.Text = "Kx:";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label37
			// 
			this.label37.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.label37.Location = new System.Drawing.Point(8, 104);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(136, 16);
			this.label37.TabIndex = 60;
			this.label37.Text = "Wsp. powiększenia GF:";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label40
			// 
			this.label40.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.label40.Location = new System.Drawing.Point(0, 56);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(144, 16);
			this.label40.TabIndex = 57;
			this.label40.Text = "Wsp. przemieszczenia TF:";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button2.Location = new System.Drawing.Point(232, 200);
			this.button2.Name = "button2";
			this.button2.TabIndex = 158;
			this.button2.Text = "OK";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label2
			// 
			this.label2.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.label2.Location = new System.Drawing.Point(0, 152);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(144, 16);
			this.label2.TabIndex = 160;
			this.label2.Text = "Wsp. odchylenia  ∆φ:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(152, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 24);
			this.label5.TabIndex = 165;
			this.label5.Text = "label5";
			// 
			// ZmianaPojMorfo2d
			// 
			this.AcceptButton = this.button2;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button1;
			this.ClientSize = new System.Drawing.Size(314, 280);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.label35);
			this.Controls.Add(this.label36);
			this.Controls.Add(this.label37);
			this.Controls.Add(this.label40);
			this.Controls.Add(this.textBox15);
			this.Controls.Add(this.textBox17);
			this.Controls.Add(this.textBox18);
			this.Controls.Add(this.textBox20);
			this.Controls.Add(this.textBox21);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.ImeMode = System.Windows.Forms.ImeMode.On;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ZmianaPojMorfo2d";
			this.ShowInTaskbar = false;
			this.Text = "Parametry otwornicy";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.ZmianaPojMorfo2d_Load);
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			this.ResumeLayout(false);

		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			Morfo2d2OGL.okno = false;
			// Marks the main view for refresh even when the change is cancelled.
			MainOpenGl.changed = true;
			Close();
		}

		private void ZmianaPojMorfo2d_Load(object sender, System.EventArgs e)
		{

		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			for(int i = 0; i < Morfo2d2.liczbaKomor; i++)
			{
				// Each entry is replaced by a fresh object, so fields not set below get the
				// ParametryKuli2d constructor's values.
				Morfo2d2.parametry2d[(int)przestrzen.X, (int)przestrzen.Y].parametryKul2d[i] = new ParametryKuli2d();
				Morfo2d2.parametry2d[(int)przestrzen.X, (int)przestrzen.Y].parametryKul2d[i].div_vector_length = Convert.ToDouble(textBox21.Text);
				Morfo2d2.parametry2d[(int)przestrzen.X, (int)przestrzen.Y].parametryKul2d[i].div_radius_length = Convert.ToDouble(textBox15.Text);
				Morfo2d2.parametry2d[(int)przestrzen.X, (int)przestrzen.Y].parametryKul2d[i].alphaStopien = Convert.ToDouble(textBox20.Text);
				// Converts degrees to radians, with the factor ≈ π/180: 30 gives about 0.5236.
				Morfo2d2.parametry2d[(int)przestrzen.X, (int)przestrzen.Y].parametryKul2d[i].alpha = Morfo2d2.parametry2d[(int)przestrzen.X,(int)przestrzen.Y].parametryKul2d[i].alphaStopien*0.01745329;
				Morfo2d2.parametry2d[(int)przestrzen.X, (int)przestrzen.Y].parametryKul2d[i].kx = Convert.ToDouble(textBox18.Text);
				Morfo2d2.parametry2d[(int)przestrzen.X, (int)przestrzen.Y].parametryKul2d[i].ky = Convert.ToDouble(textBox17.Text);
			}
		
			// Element 0 comes from prepare1st, and tworzSfere then fills indices 1 and up in
			// order, working on the same array.
			Morfo2d2.komory2d[(int)przestrzen.X,(int)przestrzen.Y] = new Komora2d[Morfo2d2.parametry2d[(int)przestrzen.X,(int)przestrzen.Y].liczba_kul];

			Morfo2d2.komory2d[(int)przestrzen.X, (int)przestrzen.Y][0] = GeneracjaOkregow2d.prepare1st(Morfo2d2.parametry2d[(int)przestrzen.X,(int)przestrzen.Y]);

			for (int i = 1; i < Morfo2d2.parametry2d[(int)przestrzen.X, (int)przestrzen.Y].liczba_kul; i++)
				GeneracjaOkregow2d.tworzSfere(i,Morfo2d2.komory2d[(int)przestrzen.X, (int)przestrzen.Y],Morfo2d2.parametry2d[(int)przestrzen.X,(int)przestrzen.Y].parametryKul2d,Morfo2d2.parametry2d[(int)przestrzen.X,(int)przestrzen.Y]);

			// The open flag is cleared before the redraw.
			Morfo2d2OGL.okno = false;
			MainOpenGl.changed = true;
			Morfo2d2OGL.drawMorpho2d();
			Close();
		}
	}
}
