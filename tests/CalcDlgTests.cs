using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;


namespace ANCalc.Tests
{
	/**
	 * Ein Test je Aufgabe des Angebotskalkulators, ueber die Ereignisse des Fensters
	 */
	public class CalcDlgTests : IDisposable
	{
		private CalcDlg dlg;

		public CalcDlgTests()
		{
			// Invariant culture makes formatted amounts use a decimal point, matching expected
			// strings such as "120.00".
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			dlg = new CalcDlg();
		}

		public void Dispose()
		{
			dlg.Dispose();
		}


		[Fact]
		public void Start()
		{
			string title = null;
			EventHandler idle = null;
			// Runs once the message loop started by Main is idle. It unsubscribes first so it
			// fires only once, and closing the form ends Application.Run so Invoke returns.
			idle = delegate
			{
				Application.Idle -= idle;
				// The most recently opened form is the window Main passed to Application.Run.
				Form shown = Application.OpenForms[Application.OpenForms.Count - 1];
				title = shown.Text;
				ImageList.ImageCollection images = ((ToolBar) Field(shown, "m_toolbar")).ImageList.Images;
				Assert.Equal(3, images.Count);
				Assert.Equal(new System.Drawing.Size(16, 16), images[2].Size);
				shown.Close();
			};
			Application.Idle += idle;

			// Main is static and parameterless, hence a null target and no arguments.
			typeof(CalcDlg).Assembly.EntryPoint.Invoke(null, null);

			Assert.Equal("Angebotskalkulator", title);
		}

		[Fact]
		public void EinkaufNetto()
		{
			KeyUp("m_ek_netto", "100");
			Assert.Equal("120.00", Text("m_ek_brutto"));
			Assert.Equal("100.00", Text("m_beschaffung"));
			Assert.Equal("100.00", Text("m_vk_netto"));
			Assert.Equal("120.00", Text("m_vk_brutto"));

			Box("m_ek_steuer").Text = "";
			KeyUp("m_ek_netto", "50");
			// With no tax rate the gross amount keeps its last value, 120.00.
			Assert.Equal("Kein Steuersatz angegeben!", Text("m_status"));
			Assert.Equal("120.00", Text("m_ek_brutto"));
		}

		[Fact]
		public void EinkaufBrutto()
		{
			KeyUp("m_ek_brutto", "240");
			Assert.Equal("200.00", Text("m_ek_netto"));
		}

		[Fact]
		public void EinkaufSteuersatz()
		{
			Box("m_ek_netto").Text = "100";
			KeyUp("m_ek_steuer", "10");
			Assert.Equal("110.00", Text("m_ek_brutto"));

			Box("m_ek_netto").Text = "";
			KeyUp("m_ek_steuer", "20");
			// Net is derived back from gross: 110 / 1.20 = 91.67.
			Assert.Equal("91.67", Text("m_ek_netto"));

			Box("m_ek_netto").Text = "100";
			Box("m_ek_brutto").Text = "120";
			// An emptied rate is derived from net and gross: 120 / 100 - 1 = 20 %.
			KeyUp("m_ek_steuer", "");
			Assert.Equal("20.00", Text("m_ek_steuer"));
		}

		[Fact]
		public void Frachtkosten()
		{
			KeyUp("m_ek_netto", "100");
			KeyUp("m_frachtkosten", "15");
			Assert.Equal("115.00", Text("m_beschaffung"));
			Leave("m_frachtkosten", "15");
			Assert.Equal("15.00", Text("m_frachtkosten"));

			KeyUp("m_frachtkosten", "");
			Assert.Equal("100.00", Text("m_beschaffung"));
			Assert.Equal("100.00", Text("m_vk_netto"));
		}

		[Fact]
		public void Umweltpauschale()
		{
			KeyUp("m_ek_netto", "200");
			KeyUp("m_steuer_umweltpauschale", "2");
			Assert.Equal("4.00", Text("m_umweltpauschale"));
			Assert.Equal("204.00", Text("m_beschaffung"));

			KeyUp("m_steuer_umweltpauschale", "");
			Assert.Equal("0.00", Text("m_umweltpauschale"));
			Assert.Equal("200.00", Text("m_beschaffung"));
		}

		[Fact]
		public void Diverses()
		{
			Leave("m_zuschlag", "0");
			Assert.Equal("0.00", Text("m_zuschlag_prozent"));

			KeyUp("m_ek_netto", "200");
			Leave("m_zuschlag", "10");
			// The surcharge is shown as a share of the net purchase price: 10 / 200 = 5 %.
			Assert.Equal("5.00", Text("m_zuschlag_prozent"));
			Assert.Equal("210.00", Text("m_beschaffung"));

			Leave("m_zuschlag_prozent", "10");
			Assert.Equal("20.00", Text("m_zuschlag"));
			Assert.Equal("220.00", Text("m_beschaffung"));

			Leave("m_zuschlag", "");
			Assert.Equal("0.00", Text("m_zuschlag_prozent"));
			Assert.Equal("200.00", Text("m_beschaffung"));
		}

		[Fact]
		public void Aufschlag()
		{
			Leave("m_aufschlag", "0");
			Assert.Equal("0.00", Text("m_aufschlag_prozent"));

			KeyUp("m_ek_netto", "100");
			Leave("m_aufschlag", "25");
			Assert.Equal("25.00", Text("m_aufschlag_prozent"));
			Assert.Equal("125.00", Text("m_vk_netto"));

			Leave("m_aufschlag_prozent", "50");
			Assert.Equal("50.00", Text("m_aufschlag"));
			Assert.Equal("150.00", Text("m_vk_netto"));

			Leave("m_aufschlag", "");
			Assert.Equal("0.00", Text("m_aufschlag_prozent"));
			Assert.Equal("100.00", Text("m_vk_netto"));
			Assert.Equal("120.00", Text("m_vk_brutto"));
		}

		[Fact]
		public void Verkaufsfracht()
		{
			KeyUp("m_ek_netto", "100");
			KeyUp("m_verkauffracht", "5");
			Assert.Equal("105.00", Text("m_vk_netto"));
			Leave("m_verkauffracht", "5");
			Assert.Equal("5.00", Text("m_verkauffracht"));

			KeyUp("m_verkauffracht", "");
			Assert.Equal("100.00", Text("m_vk_netto"));
		}

		[Fact]
		public void Umsatzsteuer()
		{
			KeyUp("m_ek_netto", "100");
			KeyUp("m_vk_steuer", "10");
			Assert.Equal("110.00", Text("m_vk_brutto"));
			KeyUp("m_vk_steuer", "0");
			Assert.Equal("100.00", Text("m_vk_brutto"));
		}

		[Fact]
		public void Zuruecksetzen()
		{
			KeyUp("m_ek_netto", "100");
			Leave("m_aufschlag", "25");
			KeyUp("m_verkauffracht", "5");
			Click("m_toolbar_reset");

			foreach (string name in new string[] { "m_vk_brutto", "m_vk_netto", "m_ek_netto", "m_ek_brutto", "m_frachtkosten", "m_umweltpauschale", "m_aufschlag", "m_aufschlag_prozent", "m_beschaffung", "m_steuer_umweltpauschale", "m_verkauffracht", "m_zuschlag", "m_zuschlag_prozent" })
			{
				// After reset the fields hold "0", not the formatted "0.00".
				Assert.Equal("0", Text(name));
			}
			Assert.Equal("Neue Berechnung", Text("m_status"));

			KeyUp("m_vk_steuer", "20");
			Assert.Equal("0.00", Text("m_vk_netto"));
		}

		[Fact]
		public void Info()
		{
			// Shown first so dlg.Visible can be asserted after the box closes.
			dlg.Show();
			Click("m_toolbar_info");

			AboutBox box = null;
			foreach (Form form in Application.OpenForms)
			{
				if (form is AboutBox)
				{
					box = (AboutBox) form;
				}
			}
			Assert.True(box.Visible);
			Assert.True(box.TopMost);

			((Button) Field(box, "m_ok")).PerformClick();
			Assert.True(box.IsDisposed);
			Assert.True(dlg.Visible);
		}

		[Fact]
		public void Beenden()
		{
			dlg.Show();
			Click("m_toolbar_exit");
			Assert.True(dlg.IsDisposed);
		}


		/**
		 * Hilfen: private Felder lesen, Ereignisse ausloesen wie die Steuerelemente selbst
		 */
		private static object Field(Form form, string name)
		{
			// GetField returns null for an unknown name, so a misspelled field fails with
			// NullReferenceException.
			return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private Control Box(string name)
		{
			return (Control) Field(dlg, name);
		}

		private string Text(string name)
		{
			return Box(name).Text;
		}

		private void KeyUp(string name, string text)
		{
			// Setting Text alone raises no key event, so the protected OnKeyUp is invoked as
			// typing would.
			Box(name).Text = text;
			Raise(typeof(Control), Box(name), "OnKeyUp", new KeyEventArgs(Keys.None));
		}

		private void Leave(string name, string text)
		{
			Box(name).Text = text;
			Raise(typeof(Control), Box(name), "OnLeave", EventArgs.Empty);
		}

		private void Click(string button)
		{
			Raise(typeof(ToolBar), Field(dlg, "m_toolbar"), "OnButtonClick", new ToolBarButtonClickEventArgs((ToolBarButton) Field(dlg, button)));
		}

		private static void Raise(Type type, object target, string method, EventArgs e)
		{
			// Protected handlers are found with NonPublic, and exceptions they throw arrive
			// wrapped in TargetInvocationException.
			type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { e });
		}
	}
}
