/*
 * Drives start-up in a fixed order: splash while DuringSplash runs, modal login, AfterLogin and
 * StartAfter, then the main form's message loop. Calling Stop from those hooks skips the main
 * form.
 */
using System;
using System.Windows.Forms;
using QuabeLor.Applications;

namespace QuabeLor.Business.CalteviaApplication
{
	/// <summary>
	/// Arranque de uma aplicação: splash, login, parâmetros e actualização, StartAfter e a janela principal.
	/// </summary>
	public abstract class CalteviaApplicationBase
	{
		static bool _stop;

		public static CalteviaApplicationBase Current { get; private set; }

		public static void Run(CalteviaApplicationBase app)
		{
			Current = app;
			_stop = false;
			Application.EnableVisualStyles();
			// The app must implement ICalteviaAppForms, or this cast throws.
			var forms = (ICalteviaAppForms)app;

			using (Form splash = forms.GetFormSplash())
			{
				splash.Show();
				// Lets the splash paint before DuringSplash blocks the thread.
				Application.DoEvents();
				forms.DuringSplash();
				splash.Close();
			}

			using (Form login = forms.GetFormLogin())
				if (login.ShowDialog() != DialogResult.OK)
					return;

			app.AfterLogin();
			app.StartAfter();
			if (_stop) return;

			Application.Run(forms.GetFormMain());
		}

		/// <summary>Termina a aplicação.</summary>
		public static void Stop()
		{
			_stop = true;
			Application.Exit();
		}

		public static bool Stopped { get { return _stop; } }

		protected virtual void AfterLogin()
		{
		}

		protected virtual void StartAfter()
		{
		}
	}
}
