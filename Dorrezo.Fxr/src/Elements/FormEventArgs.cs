using System;
using Dorrezo.Common;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Extensibility;

namespace Dorrezo.Fxr.Elements
{
	/// <summary>
	/// Provides data for Form events like Loading or Processing events.
	/// </summary>
	public class FormEventArgs : PluginArgs, IComponentQueryable
	{
		/// <summary>
		/// Identity may be null and can be replaced later through the Identity setter.
		/// </summary>
		private object		_Idenity;
		private readonly IForm		_Form;

		public FormEventArgs(IForm form, object identity)
		{
			// A form is required; all members below read through to it at call time rather than
			// taking a snapshot.
			Guard.ArgumentNotNull(form, "form");
			_Form		= form;
			_Idenity	= identity;
		}

		/// <summary>
		/// Gets a value indicating whether this instance is new.
		/// </summary>
		/// <value><c>true</c> if this instance is new; otherwise, <c>false</c>.</value>
		public bool IsNew
		{
			get { return _Form.IsNew; }
		}

		#region IForm Properties And Methods

		//Properties		
		public BindingContext BindingContext
		{
			get { return _Form.BindingContext; }
		}

		public DataContext DataContext
		{
			get { return _Form.DataContext; }
		}

		public string InstanceId
		{
			get { return _Form.InstanceId; }
		}

		/// <summary>
		/// Gets the unique name of the form.
		/// </summary>
		public string UniqueName
		{
			get { return _Form.UniqueName; }
		}

		/// <summary>
		/// Time filtermatching date of form
		/// </summary>
		public DateTime ValidFrom
		{
			get { return _Form.ValidFrom; }
		}

        public object Identity
        {
            get { return _Idenity; }
            set { _Idenity = value; }
        }

		/// <summary>
		/// Aborts the form.
		/// </summary>
		public void Abort()
		{
			// Aborting only forwards the signal to the form through SignalAbort.
			_Form.SignalAbort();
		}

		public IForm Form
		{
			get { return _Form; }
		}

		public void ForEachMatch(Predicate<Component> predicate, Action<Component> action)
		{
			_Form.ForEachMatch(predicate, action);
		}

		public void ForEach(Action<Component> action)
		{
			_Form.ForEach(action);
		}

		public Component Find(Predicate<Component> predicate)
		{
			return _Form.Find(predicate);
		}

		public T FindAndCast<T>(Predicate<Component> predicate) where T : Component
		{
			// The generic finders are reached through the form's IComponentQueryable
			// implementation.
			return ((IComponentQueryable) _Form).FindAndCast<T>(predicate);
		}

		public Component FindById(string id)
		{
			return _Form.FindById(id);
		}

		public T FindByIdAndCast<T>(string id) where T : Component
		{
			return ((IComponentQueryable) _Form).FindByIdAndCast<T>(id);
		}

		public Component[] FindAll(Predicate<Component> predicate)
		{
			return _Form.FindAll(predicate);
		}

		#endregion
	}
}
