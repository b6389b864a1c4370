namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
	using System;

	using Dorrezo.Evlerio.Module.Medication.Facades;
	using Dorrezo.Common;

	/// <summary>
	/// Konfigurationspräsenter der Arzneimittelsuche für die Einstellung zur Anzeige einer Nachfrage, ob beim Laden von Artikeln eingestellte
	/// Präparategrößenfilter entfernt werden sollen.
	/// </summary>
	internal class RemovePackageSizeFilterQuestionPresenter : IDisposable
	{
		private readonly IRemovePackageSizeFilterQuestionView _View;
		private readonly OptionsFacade _OptionsTask;

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="view"> Anzeige der Optionen für die Arzneimittelsuche</param>
		/// <param name="optionsTask">Unterstützt den Presenter beim Abruf von Optionen</param>
		internal RemovePackageSizeFilterQuestionPresenter(IRemovePackageSizeFilterQuestionView view, OptionsFacade optionsTask)
		{
			Guard.ArgumentNotNull(view, "view");
			Guard.ArgumentNotNull(optionsTask, "optionsTask");

			this._View = view;
			this._OptionsTask = optionsTask;
		}

		/// <summary>
		/// Holt die zu verwendende Entscheidung vom Nutzer
		/// </summary>
		internal bool RequestDecision()
		{
			// If the question is switched off, the decision stored earlier is returned without
			// asking.
			bool showQuestion = this._OptionsTask.GetShowRemovePackageSizeFilterQuestion();
			if (!showQuestion)
			{
				return this._OptionsTask.GetRemovePackageSizeFilterDecision();
			}

			// At this point showQuestion is always true, so the checkbox always starts unchecked.
			this._View.SuppressViewNextTime = !showQuestion;
			bool decision = this._View.GetUserDecision();

			// The inverted checkbox state and the answer are both saved, so that a suppressed
			// question reuses this answer next time.
			this._OptionsTask.SaveShowRemovePackageSizeFilterQuestion(!this._View.SuppressViewNextTime);
			this._OptionsTask.SaveRemovePackageSizeFilterDecision(decision);

			return decision;
		}

		/// <summary>
		/// Ressourcen bereinigen
		/// </summary>
		public void Dispose()
		{

		}
	}
}
