/*
 * Modal dialog that edits the shape parameters of the 3D object stored at grid cell przestrzen in
 * Morfo3d2. Show fills the spinners from sphere 0's parameters, sets the shared flag
 * Morfo3d2OGL.okno while the dialog is open, and blocks in ShowDialog. OK copies the spinner
 * values into every sphere of that cell, rebuilds the cell's chambers and sets MainOpenGl.changed.
 * Cancel only clears the flag and sets changed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Otwornice
{
	/// <summary>
	/// Zmiana parametrów otwornicy 3d.
	/// </summary>
	public class ZmianaPojMorfo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Replaced by the constructor; X and Y are truncated to int to index the Morfo3d2 arrays.
		/// </summary>
		private Srodek przestrzen = new Srodek(0,0);
		private System.Windows.Forms.Button button1;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown textBox15;
		private System.Windows.Forms.NumericUpDown textBox16;
		private System.Windows.Forms.NumericUpDown textBox17;
		private System.Windows.Forms.NumericUpDown textBox18;
		private System.Windows.Forms.NumericUpDown textBox19;
		private System.Windows.Forms.NumericUpDown textBox20;
		private System.Windows.Forms.NumericUpDown textBox21;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// InitializeComponent must run first because it creates label5; the label then shows the
		/// cell, e.g. "[2,3]".
		/// </summary>
		public ZmianaPojMorfo(Srodek przestrzen)
		{
			InitializeComponent();
			this.przestrzen = przestrzen;
			label5.Text = "[" + przestrzen.X + "," + przestrzen.Y + "]";
		}

		/// <summary>
		/// Only sphere 0 is read, because OK writes identical values to every sphere.
		/// </summary>
		public void Show()
		{
			Morfo3d2OGL.okno = true;
			this.Text = LanguageStrings.parametryOtwornicy;
			label1.Text = LanguageStrings.otwornicaNumer;

			textBox21.Text = Convert.ToString(Morfo3d2.parametry3d[(int)przestrzen.X,(int)przestrzen.Y].parametryKul3d[0].div_vector_length);
			textBox15.Text = Convert.ToString(Morfo3d2.parametry3d[(int)przestrzen.X,(int)przestrzen.Y].parametryKul3d[0].div_radius_length);
			textBox20.Text = Convert.ToString(Morfo3d2.parametry3d[(int)przestrzen.X,(int)przestrzen.Y].parametryKul3d[0].alphaStopien);
			textBox16.Text = Convert.ToString(Morfo3d2.parametry3d[(int)przestrzen.X,(int)przestrzen.Y].parametryKul3d[0].gammaStopien);
			textBox18.Text = Convert.ToString(Morfo3d2.parametry3d[(int)przestrzen.X,(int)przestrzen.Y].parametryKul3d[0].kx);
			textBox17.Text = Convert.ToString(Morfo3d2.parametry3d[(int)przestrzen.X,(int)przestrzen.Y].parametryKul3d[0].ky);
			textBox19.Text = Convert.ToString(Morfo3d2.parametry3d[(int)przestrzen.X,(int)przestrzen.Y].parametryKul3d[0].kz);

			ShowDialog();
		}

		/// <summary>
		/// Clears okno here as well, so the flag is reset however the form is disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			Morfo3d2OGL.okno = false;
			base.Dispose( disposing );
		}

		/// <summary>
		/// Spinner ranges: textBox21 runs from -1 to 1 in steps of 0.01; textBox15, 17, 18 and 19
		/// run from 1 to 2 in steps of 0.1; both angle spinners run from -180 to 180.
		/// </summary>
		private void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox15 = new System.Windows.Forms.NumericUpDown();
			this.textBox16 = new System.Windows.Forms.NumericUpDown();
			this.textBox17 = new System.Windows.Forms.NumericUpDown();
			this.textBox18 = new System.Windows.Forms.NumericUpDown();
			this.textBox19 = new System.Windows.Forms.NumericUpDown();
			this.textBox20 = new System.Windows.Forms.NumericUpDown();
			this.textBox21 = new System.Windows.Forms.NumericUpDown();
			this.label35 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point(232, 240);
			this.button1.Text = "Anuluj";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(48, 16);
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBox21
			// 
			this.textBox21.DecimalPlaces = 2;
			this.textBox21.Increment = new decimal(new int[] {1, 0, 0, 131072});
			this.textBox21.Location = new System.Drawing.Point(152, 48);
			this.textBox21.Maximum = new decimal(new int[] {1, 0, 0, 0});
			this.textBox21.Minimum = new decimal(new int[] {1, 0, 0, -2147483648});
			this.textBox21.Size = new System.Drawing.Size(56, 20);
			// 
			// textBox15
			// 
			this.textBox15.DecimalPlaces = 1;
			this.textBox15.Increment = new decimal(new int[] {1, 0, 0, 65536});
			this.textBox15.Location = new System.Drawing.Point(152, 80);
			this.textBox15.Maximum = new decimal(new int[] {2, 0, 0, 0});
			this.textBox15.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.textBox15.Size = new System.Drawing.Size(56, 20);
			// 
			// textBox20
			// 
			this.textBox20.Location = new System.Drawing.Point(152, 112);
			this.textBox20.Maximum = new decimal(new int[] {180, 0, 0, 0});
			this.textBox20.Minimum = new decimal(new int[] {180, 0, 0, -2147483648});
			this.textBox20.Size = new System.Drawing.Size(56, 20);
			// 
			// textBox16
			// 
			this.textBox16.Location = new System.Drawing.Point(152, 144);
			this.textBox16.Maximum = new decimal(new int[] {180, 0, 0, 0});
			this.textBox16.Minimum = new decimal(new int[] {180, 0, 0, -2147483648});
			this.textBox16.Size = new System.Drawing.Size(56, 20);
			// 
			// textBox18
			// 
			this.textBox18.DecimalPlaces = 1;
			this.textBox18.Increment = new decimal(new int[] {1, 0, 0, 65536});
			this.textBox18.Location = new System.Drawing.Point(152, 176);
			this.textBox18.Maximum = new decimal(new int[] {2, 0, 0, 0});
			this.textBox18.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.textBox18.Size = new System.Drawing.Size(56, 20);
			// 
			// textBox17
			// 
			this.textBox17.DecimalPlaces = 1;
			this.textBox17.Increment = new decimal(new int[] {1, 0, 0, 65536});
			this.textBox17.Location = new System.Drawing.Point(152, 208);
			this.textBox17.Maximum = new decimal(new int[] {2, 0, 0, 0});
			this.textBox17.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.textBox17.Size = new System.Drawing.Size(56, 20);
			// 
			// textBox19
			// 
			this.textBox19.DecimalPlaces = 1;
			this.textBox19.Increment = new decimal(new int[] {1, 0, 0, 65536});
			this.textBox19.Location = new System.Drawing.Point(152, 240);
			this.textBox19.Maximum = new decimal(new int[] {2, 0, 0, 0});
			this.textBox19.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.textBox19.Size = new System.Drawing.Size(56, 20);
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(0, 48);
			this.label40.Size = new System.Drawing.Size(144, 16);
			this.label40.Text = LanguageStrings.wspPrzemieszczenia + " TF:";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(0, 80);
			this.label37.Size = new System.Drawing.Size(144, 16);
			this.label37.Text = LanguageStrings.wspPowiekszenia + " GF:";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(0, 112);
			this.label2.Size = new System.Drawing.Size(144, 16);
			this.label2.Text = LanguageStrings.wspOdchylenia + " ∆φ:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(0, 144);
			this.label3.Size = new System.Drawing.Size(144, 16);
			this.label3.Text = LanguageStrings.wspSkrecenia + " ∆β:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(0, 176);
			this.label36.Size = new System.Drawing.Size(144, 16);
			this.label36.Text = "Kx:";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(0, 208);
			this.label35.Size = new System.Drawing.Size(144, 16);
			this.label35.Text = "Ky:";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(0, 240);
			this.label4.Size = new System.Drawing.Size(144, 16);
			this.label4.Text = "Kz:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button2.Location = new System.Drawing.Point(232, 200);
			this.button2.Text = "OK";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(152, 16);
			this.label5.Size = new System.Drawing.Size(64, 24);
			// 
			// ZmianaPojMorfo
			// 
			this.AcceptButton = this.button2;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button1;
			this.ClientSize = new System.Drawing.Size(314, 280);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.label35);
			this.Controls.Add(this.label36);
			this.Controls.Add(this.label37);
			this.Controls.Add(this.label40);
			this.Controls.Add(this.textBox15);
			this.Controls.Add(this.textBox16);
			this.Controls.Add(this.textBox17);
			this.Controls.Add(this.textBox18);
			this.Controls.Add(this.textBox19);
			this.Controls.Add(this.textBox20);
			this.Controls.Add(this.textBox21);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			this.ResumeLayout(false);

		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			Morfo3d2OGL.okno = false;
			MainOpenGl.changed = true;
			Close();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			Parametry3d parametry = Morfo3d2.parametry3d[(int)przestrzen.X, (int)przestrzen.Y];
			for(int i = 0; i < parametry.liczba_kul; i++)
			{
				// A fresh object per sphere, filled with the same values for all of them.
				parametry.parametryKul3d[i] = new ParametryKuli3d();
				parametry.parametryKul3d[i].div_vector_length = Convert.ToDouble(textBox21.Text);
				parametry.parametryKul3d[i].div_radius_length = Convert.ToDouble(textBox15.Text);
				parametry.parametryKul3d[i].alphaStopien = Convert.ToDouble(textBox20.Text);
				// 0.01745329 is π/180, so degrees become radians, e.g. 90 gives about 1.5708.
				parametry.parametryKul3d[i].alpha = parametry.parametryKul3d[i].alphaStopien*0.01745329;
				parametry.parametryKul3d[i].gammaStopien = Convert.ToDouble(textBox16.Text);
				parametry.parametryKul3d[i].gamma = parametry.parametryKul3d[i].gammaStopien*0.01745329;
				parametry.parametryKul3d[i].kx = Convert.ToDouble(textBox18.Text);
				parametry.parametryKul3d[i].ky = Convert.ToDouble(textBox17.Text);
				parametry.parametryKul3d[i].kz = Convert.ToDouble(textBox19.Text);
			}

			// Discards the cell's old chambers and allocates one slot per sphere.
			Morfo3d2.komory3d[(int)przestrzen.X,(int)przestrzen.Y] = new Komora3d[parametry.liczba_kul];

			// Entry 0 comes from prepare1st; the loop below then fills indices 1 upward, passing
			// the partly filled array each time.
			Morfo3d2.komory3d[(int)przestrzen.X, (int)przestrzen.Y][0] = GeneracjaSfer3D.prepare1st(parametry.parametryKul3d[0].ky, parametry);

			for (int i = 1; i < parametry.liczba_kul; i++)
				GeneracjaSfer3D.tworzSfere(i, Morfo3d2.komory3d[(int)przestrzen.X, (int)przestrzen.Y], parametry.parametryKul3d, parametry);

			Morfo3d2OGL.okno = false;
			MainOpenGl.changed = true;
			Close();
		}
	}
}
