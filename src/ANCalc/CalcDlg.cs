/*
 * A small always-on-top tool window that turns a purchase price into a quoted sale price. Key-up
 * and focus-leave events on the input boxes recompute in a chain: purchase net and gross are kept
 * in step through the tax rate, then freight, an environmental surcharge and a miscellaneous
 * surcharge give the procurement cost. Markup and sale freight are added to that cost to give the
 * net and gross sale price. All handlers share the double fields as running state, and the toolbar
 * resets the form, opens an about box or closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace ANCalc
{
	public class CalcDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Each text box holds both input and results as text, and every handler re-parses it with
		/// double.Parse in the current culture.
		/// </summary>
		private System.Windows.Forms.TextBox m_ek_netto;
		private System.Windows.Forms.TextBox m_ek_brutto;
		private System.Windows.Forms.TextBox m_ek_steuer;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Shared running state. CalcBeschaffung and CalcErg read these fields without re-parsing,
		/// so a value such as zuschlag or aufschlag stays as it was until its own handler or Clear
		/// changes it.
		/// </summary>
		private double ek_netto,ek_steuer,ek_brutto,umweltpauschale,frachtkosten,zuschlag,beschaffung,aufschlag,verkauffracht;
		private System.Windows.Forms.StatusBar m_status;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox m_frachtkosten;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox m_beschaffung;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox m_steuer_umweltpauschale;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox m_umweltpauschale;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox m_vk_brutto;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox m_vk_netto;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox m_aufschlag;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox m_aufschlag_prozent;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ToolBar m_toolbar;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox m_zuschlag_prozent;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox m_zuschlag;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox m_verkauffracht;
		private System.Windows.Forms.TextBox m_vk_steuer;
		private System.Windows.Forms.ImageList m_toolbarimg;
		private System.Windows.Forms.ToolBarButton m_toolbar_info;
		private System.Windows.Forms.ToolBarButton m_toolbar_reset;
		private System.Windows.Forms.ToolBarButton m_toolbar_exit;
		private System.Windows.Forms.ToolBarButton m_toolbar_spacer1;
		private System.ComponentModel.IContainer components;
		
		public CalcDlg()
		{
			// Nothing is computed here; the first recalculation happens on the first key or leave
			// event in an input box.
			InitializeComponent();
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the toolbar image list, so disposing it frees that list along
				// with the form.
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CalcDlg));
			this.label1 = new System.Windows.Forms.Label();
			this.m_ek_netto = new System.Windows.Forms.TextBox();
			this.m_ek_brutto = new System.Windows.Forms.TextBox();
			this.m_ek_steuer = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.m_status = new System.Windows.Forms.StatusBar();
			this.label6 = new System.Windows.Forms.Label();
			this.m_frachtkosten = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.m_beschaffung = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.m_umweltpauschale = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.m_steuer_umweltpauschale = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.m_vk_brutto = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.m_vk_netto = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.m_aufschlag = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.m_aufschlag_prozent = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.m_toolbar = new System.Windows.Forms.ToolBar();
			this.m_toolbar_reset = new System.Windows.Forms.ToolBarButton();
			this.m_toolbar_info = new System.Windows.Forms.ToolBarButton();
			this.m_toolbar_spacer1 = new System.Windows.Forms.ToolBarButton();
			this.m_toolbar_exit = new System.Windows.Forms.ToolBarButton();
			this.m_toolbarimg = new System.Windows.Forms.ImageList(this.components);
			this.label16 = new System.Windows.Forms.Label();
			this.m_verkauffracht = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.m_zuschlag_prozent = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.m_zuschlag = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.m_vk_steuer = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Gainsboro;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(208, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Einkaufspreis:";
			// 
			// m_ek_netto
			// 
			this.m_ek_netto.Location = new System.Drawing.Point(8, 48);
			this.m_ek_netto.Name = "m_ek_netto";
			this.m_ek_netto.Size = new System.Drawing.Size(72, 20);
			this.m_ek_netto.TabIndex = 1;
			this.m_ek_netto.Text = "";
			this.m_ek_netto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.m_ek_netto.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_ek_netto_KeyUp);
			// 
			// m_ek_brutto
			// 
			this.m_ek_brutto.Location = new System.Drawing.Point(136, 48);
			this.m_ek_brutto.Name = "m_ek_brutto";
			this.m_ek_brutto.Size = new System.Drawing.Size(72, 20);
			this.m_ek_brutto.TabIndex = 3;
			this.m_ek_brutto.Text = "";
			this.m_ek_brutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.m_ek_brutto.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_ek_brutto_KeyUp);
			// 
			// m_ek_steuer
			// 
			this.m_ek_steuer.Location = new System.Drawing.Point(88, 48);
			this.m_ek_steuer.Name = "m_ek_steuer";
			this.m_ek_steuer.Size = new System.Drawing.Size(24, 20);
			this.m_ek_steuer.TabIndex = 2;
			this.m_ek_steuer.Text = "20";
			this.m_ek_steuer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.m_ek_steuer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_ek_steuer_KeyUp);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(112, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(16, 23);
			this.label2.TabIndex = 4;
			this.label2.Text = "%";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "Netto:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(88, 32);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(40, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "StSatz";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(136, 32);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(40, 16);
			this.label5.TabIndex = 7;
			this.label5.Text = "Brutto:";
			// 
			// m_status
			// 
			this.m_status.Location = new System.Drawing.Point(0, 343);
			this.m_status.Name = "m_status";
			this.m_status.Size = new System.Drawing.Size(224, 22);
			this.m_status.TabIndex = 8;
			this.m_status.Text = "Auftragskalkulator";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 80);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 16);
			this.label6.TabIndex = 9;
			this.label6.Text = "+ Frachtkosten:";
			// 
			// m_frachtkosten
			// 
			this.m_frachtkosten.Location = new System.Drawing.Point(128, 80);
			this.m_frachtkosten.Name = "m_frachtkosten";
			this.m_frachtkosten.Size = new System.Drawing.Size(32, 20);
			this.m_frachtkosten.TabIndex = 4;
			this.m_frachtkosten.Text = "";
			this.m_frachtkosten.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.m_frachtkosten.Leave += new System.EventHandler(this.m_frachtkosten_Leave);
			this.m_frachtkosten.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_frachtkosten_KeyUp);
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Gainsboro;
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(8, 160);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(208, 40);
			this.label7.TabIndex = 11;
			this.label7.Text = "Beschaffungskosten: (Netto)";
			// 
			// m_beschaffung
			// 
			this.m_beschaffung.Location = new System.Drawing.Point(104, 176);
			this.m_beschaffung.Name = "m_beschaffung";
			this.m_beschaffung.Size = new System.Drawing.Size(104, 20);
			this.m_beschaffung.TabIndex = 12;
			this.m_beschaffung.Text = "";
			this.m_beschaffung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 112);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(112, 16);
			this.label8.TabIndex = 13;
			this.label8.Text = "+ Umweltpauschale:";
			// 
			// m_umweltpauschale
			// 
			this.m_umweltpauschale.Location = new System.Drawing.Point(128, 112);
			this.m_umweltpauschale.Name = "m_umweltpauschale";
			this.m_umweltpauschale.ReadOnly = true;
			this.m_umweltpauschale.Size = new System.Drawing.Size(32, 20);
			this.m_umweltpauschale.TabIndex = 14;
			this.m_umweltpauschale.Text = "";
			this.m_umweltpauschale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(200, 112);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(24, 23);
			this.label9.TabIndex = 15;
			this.label9.Text = "%)";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_steuer_umweltpauschale
			// 
			this.m_steuer_umweltpauschale.Location = new System.Drawing.Point(168, 112);
			this.m_steuer_umweltpauschale.Name = "m_steuer_umweltpauschale";
			this.m_steuer_umweltpauschale.Size = new System.Drawing.Size(32, 20);
			this.m_steuer_umweltpauschale.TabIndex = 5;
			this.m_steuer_umweltpauschale.Text = "0";
			this.m_steuer_umweltpauschale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.m_steuer_umweltpauschale.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_steuer_umweltpauschale_KeyUp);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(152, 112);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(16, 23);
			this.label10.TabIndex = 17;
			this.label10.Text = "(";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.Gainsboro;
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(8, 296);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(208, 40);
			this.label11.TabIndex = 18;
			this.label11.Text = "Verkaufspreis (Brutto):";
			// 
			// m_vk_brutto
			// 
			this.m_vk_brutto.Location = new System.Drawing.Point(104, 312);
			this.m_vk_brutto.Name = "m_vk_brutto";
			this.m_vk_brutto.Size = new System.Drawing.Size(104, 20);
			this.m_vk_brutto.TabIndex = 19;
			this.m_vk_brutto.Text = "";
			this.m_vk_brutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(8, 272);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(112, 16);
			this.label12.TabIndex = 20;
			this.label12.Text = "Verkaufspreis Netto:";
			// 
			// m_vk_netto
			// 
			this.m_vk_netto.Location = new System.Drawing.Point(136, 272);
			this.m_vk_netto.Name = "m_vk_netto";
			this.m_vk_netto.Size = new System.Drawing.Size(80, 20);
			this.m_vk_netto.TabIndex = 21;
			this.m_vk_netto.Text = "";
			this.m_vk_netto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(8, 208);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(72, 16);
			this.label13.TabIndex = 22;
			this.label13.Text = "+ Aufschlag:";
			// 
			// m_aufschlag
			// 
			this.m_aufschlag.Location = new System.Drawing.Point(88, 208);
			this.m_aufschlag.Name = "m_aufschlag";
			this.m_aufschlag.Size = new System.Drawing.Size(48, 20);
			this.m_aufschlag.TabIndex = 8;
			this.m_aufschlag.Text = "";
			this.m_aufschlag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.m_aufschlag.Leave += new System.EventHandler(this.m_aufschlag_Leave);
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(144, 208);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(16, 23);
			this.label14.TabIndex = 26;
			this.label14.Text = "(";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_aufschlag_prozent
			// 
			this.m_aufschlag_prozent.Location = new System.Drawing.Point(160, 208);
			this.m_aufschlag_prozent.Name = "m_aufschlag_prozent";
			this.m_aufschlag_prozent.Size = new System.Drawing.Size(32, 20);
			this.m_aufschlag_prozent.TabIndex = 9;
			this.m_aufschlag_prozent.Text = "0";
			this.m_aufschlag_prozent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.m_aufschlag_prozent.Leave += new System.EventHandler(this.m_aufschlag_prozent_Leave);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(192, 208);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(24, 23);
			this.label15.TabIndex = 24;
			this.label15.Text = "%)";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_toolbar
			// 
			this.m_toolbar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						 this.m_toolbar_reset,
																						 this.m_toolbar_info,
																						 this.m_toolbar_spacer1,
																						 this.m_toolbar_exit});
			this.m_toolbar.ButtonSize = new System.Drawing.Size(16, 16);
			this.m_toolbar.DropDownArrows = true;
			this.m_toolbar.ImageList = this.m_toolbarimg;
			this.m_toolbar.Location = new System.Drawing.Point(0, 0);
			this.m_toolbar.Name = "m_toolbar";
			this.m_toolbar.ShowToolTips = true;
			this.m_toolbar.Size = new System.Drawing.Size(224, 28);
			this.m_toolbar.TabIndex = 27;
			this.m_toolbar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.m_toolbar_ButtonClick);
			// 
			// m_toolbar_reset
			// 
			this.m_toolbar_reset.ImageIndex = 1;
			// 
			// m_toolbar_info
			// 
			this.m_toolbar_info.ImageIndex = 2;
			// 
			// m_toolbar_spacer1
			// 
			this.m_toolbar_spacer1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// m_toolbar_exit
			// 
			this.m_toolbar_exit.ImageIndex = 0;
			// 
			// m_toolbarimg
			// 
			this.m_toolbarimg.ColorDepth = System.Windows.Forms.ColorDepth.Depth4Bit;
			this.m_toolbarimg.ImageSize = new System.Drawing.Size(16, 16);
			this.m_toolbarimg.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_toolbarimg.ImageStream")));
			this.m_toolbarimg.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(8, 240);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(88, 16);
			this.label16.TabIndex = 28;
			this.label16.Text = "+ Frachtkosten:";
			// 
			// m_verkauffracht
			// 
			this.m_verkauffracht.Location = new System.Drawing.Point(88, 240);
			this.m_verkauffracht.Name = "m_verkauffracht";
			this.m_verkauffracht.Size = new System.Drawing.Size(48, 20);
			this.m_verkauffracht.TabIndex = 10;
			this.m_verkauffracht.Text = "";
			this.m_verkauffracht.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.m_verkauffracht.Leave += new System.EventHandler(this.m_verkauffracht_Leave);
			this.m_verkauffracht.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_verkauffracht_KeyUp);
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(152, 136);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(16, 23);
			this.label17.TabIndex = 34;
			this.label17.Text = "(";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_zuschlag_prozent
			// 
			this.m_zuschlag_prozent.Location = new System.Drawing.Point(168, 136);
			this.m_zuschlag_prozent.Name = "m_zuschlag_prozent";
			this.m_zuschlag_prozent.Size = new System.Drawing.Size(32, 20);
			this.m_zuschlag_prozent.TabIndex = 7;
			this.m_zuschlag_prozent.Text = "0";
			this.m_zuschlag_prozent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.m_zuschlag_prozent.Leave += new System.EventHandler(this.m_zuschlag_prozent_Leave);
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(200, 136);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(24, 23);
			this.label18.TabIndex = 32;
			this.label18.Text = "%)";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_zuschlag
			// 
			this.m_zuschlag.Location = new System.Drawing.Point(104, 136);
			this.m_zuschlag.Name = "m_zuschlag";
			this.m_zuschlag.Size = new System.Drawing.Size(48, 20);
			this.m_zuschlag.TabIndex = 6;
			this.m_zuschlag.Text = "";
			this.m_zuschlag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.m_zuschlag.Leave += new System.EventHandler(this.m_zuschlag_Leave);
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(8, 136);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(72, 16);
			this.label19.TabIndex = 30;
			this.label19.Text = "+ Diverses:";
			// 
			// m_vk_steuer
			// 
			this.m_vk_steuer.Location = new System.Drawing.Point(16, 312);
			this.m_vk_steuer.Name = "m_vk_steuer";
			this.m_vk_steuer.Size = new System.Drawing.Size(32, 20);
			this.m_vk_steuer.TabIndex = 11;
			this.m_vk_steuer.Text = "20";
			this.m_vk_steuer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.m_vk_steuer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_vk_steuer_KeyUp);
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.Gainsboro;
			this.label20.Location = new System.Drawing.Point(48, 312);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(40, 23);
			this.label20.TabIndex = 36;
			this.label20.Text = "% USt";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CalcDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(224, 365);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.m_vk_steuer);
			this.Controls.Add(this.m_zuschlag_prozent);
			this.Controls.Add(this.m_zuschlag);
			this.Controls.Add(this.m_verkauffracht);
			this.Controls.Add(this.m_aufschlag_prozent);
			this.Controls.Add(this.m_aufschlag);
			this.Controls.Add(this.m_vk_netto);
			this.Controls.Add(this.m_vk_brutto);
			this.Controls.Add(this.m_steuer_umweltpauschale);
			this.Controls.Add(this.m_umweltpauschale);
			this.Controls.Add(this.m_beschaffung);
			this.Controls.Add(this.m_frachtkosten);
			this.Controls.Add(this.m_ek_steuer);
			this.Controls.Add(this.m_ek_brutto);
			this.Controls.Add(this.m_ek_netto);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.m_toolbar);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.m_status);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CalcDlg";
			this.ShowInTaskbar = false;
			this.Text = "Angebotskalkulator";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion


		/**
		 * Berechnung
		 */
		private void m_ek_netto_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{

			//Netto

			try
			{
				// Unparsable net text counts as zero instead of aborting, so clearing the net box
				// drives gross to 0.00.
				ek_netto = double.Parse(m_ek_netto.Text);
			}
			catch (Exception)
			{
				ek_netto = 0.0;
			}

			//Steuer
		
			try
			{
				ek_steuer = double.Parse(m_ek_steuer.Text);
			}
			catch (Exception)
			{						
				// Without a usable tax rate the recalculation stops here, and gross and all later
				// results keep their previous values.
				m_status.Text = "Kein Steuersatz angegeben!";
				return;
			}
		

			try
			{
				ek_brutto = double.Parse(m_ek_brutto.Text);
			}
			catch (Exception)
			{
				ek_brutto = 0.0;
			}
			
			//Brutto
			
			if (ek_netto != 0)
			{
				if (ek_steuer > 0)
				{
					// Example: net 100 at 20% gives 100 + (1 * 20) = 120. A rate of zero or below
					// copies net unchanged.
					ek_brutto = ek_netto + ((ek_netto / 100) * ek_steuer);
				}
				else
				{
					ek_brutto = ek_netto;
				}
			}
			else
			{
				ek_brutto = 0;
			}
			
			// The formatted text can contain group separators, which double.Parse accepts by
			// default when other handlers read this box back.
			m_ek_brutto.Text = ek_brutto.ToString("#,##0.00");
	
			// Each call re-reads net and runs CalcBeschaffung, so the procurement cost is computed
			// twice; the second pass includes the freshly computed environmental surcharge.
			m_frachtkosten_KeyUp(null,null);
			m_steuer_umweltpauschale_KeyUp(null,null);	
			
		}
		

		/**
		 * Berechnung
		 */
		private void m_ek_brutto_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//Netto

			try
			{
				ek_netto = double.Parse(m_ek_netto.Text);
			}
			catch (Exception)
			{
				ek_netto = 0.0;
			}

			//Steuer
		
			try
			{
				ek_steuer = double.Parse(m_ek_steuer.Text);
			}
			catch (Exception)
			{						
				m_status.Text = "Kein Steuersatz angegeben!";
				return;
			}
		
			try
			{
				ek_brutto = double.Parse(m_ek_brutto.Text);
			}
			catch (Exception)
			{
				ek_brutto = 0.0;
			}
			
			//Brutto
			
			if (ek_brutto != 0)
			{
				if (ek_steuer > 0)
				{
					// Reverse of the net-to-gross formula. Example: gross 120 at 20% gives 120 *
					// 100 / 120 = 100.
					ek_netto = ek_brutto * 100 / (100 + ek_steuer);
				}
				else
				{
					ek_netto = ek_brutto;
				}
			}
			else
			{
				ek_netto = 0;
			}
			
			m_ek_netto.Text = ek_netto.ToString("#,##0.00");
	
			m_frachtkosten_KeyUp(null,null);
			m_steuer_umweltpauschale_KeyUp(null,null);		
		}
		

		/**
		 * Ek_Brutto neu berechnen, bei Änderung des Steuersatzes
		 */
		private void m_ek_steuer_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{

			try
			{
				ek_netto = double.Parse(m_ek_netto.Text);
			}
			catch (Exception)
			{
				ek_netto = 0.0;
			}

			try
			{
				ek_brutto = double.Parse(m_ek_brutto.Text);
			}
			catch (Exception)
			{
				ek_brutto = 0.0;
			}

			try
			{
				ek_steuer = double.Parse(m_ek_steuer.Text);
			}
			catch (Exception)
			{						
				// When the rate box cannot be parsed but both prices are set, the rate is derived
				// from them instead. Example: net 100, gross 119 gives 119 * 100 / 100 - 100 = 19.
				if (ek_netto != 0 && ek_brutto != 0)
				{
					ek_steuer = (ek_brutto * 100 / ek_netto)-100;
					m_ek_steuer.Text = ek_steuer.ToString("#,##0.00");
					return;
				}		
			}
		
			// Net takes precedence: gross is recomputed from net, and net is derived from gross
			// only when net is zero.
			if (ek_netto != 0)
			{
				m_ek_netto_KeyUp(null,null);
				return;
			}

			if (ek_brutto != 0)
			{
				m_ek_brutto_KeyUp(null,null);
			}

		}

		/**
		 * Berechnung Beschaffungskosten bei Änderung der Frachtkosten
		 * (Steuer ausgeschlossen)
		 */
		private void m_frachtkosten_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			frachtkosten = 0.0;

			try
			{
				ek_netto = double.Parse(m_ek_netto.Text);
			}
			catch (Exception)
			{
				ek_netto = 0.0;
			}

			try
			{
				// The parsed freight is also what the Leave handler writes back into the box.
				frachtkosten = double.Parse(m_frachtkosten.Text);
			}
			catch (Exception)
			{
				frachtkosten = 0.0;
			}
			
			CalcBeschaffung();			
		}

		/**
		 * Berechnung der Umweltpauschale bei änderung des Steuersatzes
		 */
		private void m_steuer_umweltpauschale_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			umweltpauschale = 0.0;

			try
			{
				ek_netto = double.Parse(m_ek_netto.Text);
			}
			catch (Exception)
			{
				ek_netto = 0.0;
			}

			try
			{
				umweltpauschale = double.Parse(m_steuer_umweltpauschale.Text);
			}
			catch (Exception)
			{
				umweltpauschale = 0.0;
			}

			// The percentage applies to the purchase net. Example: net 200 at 5 gives 10.00.
			umweltpauschale = (ek_netto / 100) * umweltpauschale;
		
			m_umweltpauschale.Text = umweltpauschale.ToString("#,##0.00");	

			CalcBeschaffung();			
		}

		/**
		 * Berechnung der Beschaffung
		 */
		private void CalcBeschaffung()
		{
			// Markup and sale freight are left out here; CalcErg adds them on top of this
			// procurement cost.
			beschaffung = ek_netto + frachtkosten + umweltpauschale + zuschlag;

			m_beschaffung.Text = beschaffung.ToString("#,##0.00");

			CalcErg();
		}

		/**
		 * Berechnung der Aufschlagsprozente bei ändern der Aufschlagssumme
		 */
		private void m_zuschlag_Leave(object sender, System.EventArgs e)
		{
			// The amount is the input here and the percentage is derived from it. A net of zero
			// yields 0% rather than a division by zero.
			zuschlag = 0.0;

			try
			{
				ek_netto = double.Parse(m_ek_netto.Text);
			}
			catch (Exception)
			{
				ek_netto = 0.0;
			}

			try
			{
				zuschlag = double.Parse(m_zuschlag.Text);
			}
			catch (Exception)
			{
				zuschlag = 0.0;
			}

			double prozent = 0;

			if (ek_netto != 0)
			{
				// Example: an amount of 15 on net 300 gives 5.00; "#0.00" writes no group
				// separators.
				prozent = (zuschlag*100) / ek_netto;
			}

			m_zuschlag_prozent.Text = prozent.ToString("#0.00");

			CalcBeschaffung();
		}

		/**
		 * Berechnung der Aufschlagssumme bei ändern der Aufschlagsprozente
		 */
		private void m_zuschlag_prozent_Leave(object sender, System.EventArgs e)
		{
			try
			{
				ek_netto = double.Parse(m_ek_netto.Text);
			}
			catch (Exception)
			{
				ek_netto = 0.0;
			}

			double prozent;

			try
			{
				prozent = double.Parse(m_zuschlag_prozent.Text);
			}
			catch (Exception)
			{
				// An unparsable percentage leaves the amount and all totals unchanged.
				return;	
			}

			zuschlag = (ek_netto/100) * prozent;
		
			m_zuschlag.Text = zuschlag.ToString("#,##0.00");

			CalcBeschaffung();
		}

		/**
		 * Berechnung der Aufschlagsprozente bei ändern der Aufschlagssumme
		 */
		private void m_aufschlag_Leave(object sender, System.EventArgs e)
		{
			aufschlag = 0.0;

			try
			{
				aufschlag = double.Parse(m_aufschlag.Text);
			}
			catch (Exception)
			{
				aufschlag = 0.0;
			}

			double prozent = 0;

			// The markup percentage is relative to the stored procurement cost, not the purchase
			// net. Example: 50 on a cost of 250 gives 20.00.
			if (beschaffung != 0)
			{
				prozent = (aufschlag*100) / beschaffung;
			}

			m_aufschlag_prozent.Text = prozent.ToString("#0.00");

			CalcErg();
		}

		/**
		 * Berechnung der Aufschlagssumme bei ändern der Aufschlagsprozente
		 */
		private void m_aufschlag_prozent_Leave(object sender, System.EventArgs e)
		{
			double prozent;

			try
			{
				prozent = double.Parse(m_aufschlag_prozent.Text);
			}
			catch (Exception)
			{
				return;	
			}

			// Uses beschaffung as last set by CalcBeschaffung. Example: 10% of 250 gives 25.00.
			aufschlag = (beschaffung/100) * prozent;
		
			m_aufschlag.Text = aufschlag.ToString("#,##0.00");

			CalcErg();
		}


		/**
		 * Berechnung bei änderung der Frachtkosten
		 */
		private void m_verkauffracht_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			verkauffracht = 0.0;

			try
			{
				verkauffracht = double.Parse(m_verkauffracht.Text);
			}
			catch (Exception)
			{
				verkauffracht = 0.0;
			}

			CalcErg();
		}

		/**
		 * Berechnung des Verkaufspreises
		 */
		private void CalcErg()
		{
			double steuer=0;

			try
			{
				steuer = double.Parse(m_vk_steuer.Text);
			}
			catch (Exception)
			{
				steuer = 0;
			}

			// Example: cost 250 + markup 25 + freight 5 gives net 280; at 20% VAT, gross is 280 +
			// 2.8 * 20 = 336.00. A VAT rate that is unparsable or not above zero makes gross equal
			// net.
			double preis = beschaffung + aufschlag + verkauffracht;

			m_vk_netto.Text = preis.ToString("#,##0.00");

			if (steuer > 0.0)
			{
				steuer = preis + (preis/100) * steuer;
			}
			else
			{
				steuer = preis;
			}

			m_vk_brutto.Text = steuer.ToString("#,##0.00");
		}

		/**
		 * Bei änderung des Steuersatzes muss nur der Brutto Verktaufspreis neu berechnet werden
		 * alle anderen werte bleiben gleich
		 */
		private void m_vk_steuer_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			CalcErg();
		}

		private void m_toolbar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Buttons are matched by reference, so the separator button matches none of these
			// branches and does nothing.
			if (e.Button == m_toolbar_info)
			{
				AboutBox dlg = new AboutBox();
				// Show is modeless, so the calculator stays usable while the about box is open.
				dlg.Show();
				return;
			}

			if (e.Button == m_toolbar_exit)
			{
				this.Close();
				return;
			}

			if (e.Button == m_toolbar_reset)
			{
				Clear();
				return;
			}
		}

		private void Clear()
		{		
			// Zeroing the shared state keeps old amounts from flowing into the next
			// CalcBeschaffung or CalcErg.
			ek_netto = ek_steuer = ek_brutto = umweltpauschale = frachtkosten = zuschlag = 0.0;
			beschaffung = 0.0;
			aufschlag = verkauffracht = 0.0;


			// Setting Text raises no KeyUp or Leave events, so nothing is recalculated here. The
			// two tax-rate boxes are not touched and keep their values.
			m_vk_brutto.Text = "0";
			m_vk_netto.Text = "0";
			m_ek_netto.Text = "0";
			m_ek_brutto.Text = "0";
			m_frachtkosten.Text = "0";
			m_umweltpauschale.Text = "0";
			m_aufschlag.Text = "0";
			m_aufschlag_prozent.Text = "0";
			m_beschaffung.Text = "0";
			m_status.Text = "Neue Berechnung";
			m_steuer_umweltpauschale.Text = "0";
			m_verkauffracht.Text = "0";
			m_zuschlag.Text = "0";
			m_zuschlag_prozent.Text = "0";
		}

		private void m_frachtkosten_Leave(object sender, System.EventArgs e)
		{
			// Rewrites the box from the value last parsed by its KeyUp handler, so unparsable
			// input shows as 0.00 after leaving.
			m_frachtkosten.Text = frachtkosten.ToString("#,##0.00");
		}

		private void m_verkauffracht_Leave(object sender, System.EventArgs e)
		{
			// Same normalisation for sale freight, using the value stored by
			// m_verkauffracht_KeyUp.
			m_verkauffracht.Text = verkauffracht.ToString("#,##0.00");
		}
	}
}
