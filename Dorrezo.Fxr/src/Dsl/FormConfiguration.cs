/*
 * Collects form tasks and conditional blocks through the internal When, And, Or, Then, Else and
 * End calls. Execute runs the queued tasks in queue order against one form. Because Execute
 * empties the queue afterwards, each configuration runs once, and a second Execute finds nothing
 * to do.
 */
using System;

namespace Dorrezo.Fxr.Dsl
{
	[Serializable]
	public sealed class FormConfiguration
	{
		#region Constructor

		public FormConfiguration()
		{
		}
		#endregion

		#region Fields

		readonly FormConfigurationTaskQueue _Queue = new FormConfigurationTaskQueue();

		#endregion

		#region Methods

		internal void Add(IFormTask task)
		{
			_Queue.Add(task);
		}

		internal void When(ComponentCondition condition)
		{
			_Queue.When(condition);
		}

		internal void And(ComponentCondition condition)
		{
			_Queue.And(condition);
		}

		internal void Or(ComponentCondition condition)
		{
			_Queue.Or(condition);
		}

		internal void Then(IFormTask task)
		{
			_Queue.Then(task);
		}

		internal void Else(IFormTask task)
		{
			_Queue.Else(task);
		}

		internal void End()
		{
			_Queue.End();
		}

		public void Execute(Elements.IForm form)
		{
			try
			{
				foreach (IFormTask task in _Queue)
				{
					task.Execute(form);
				}
			}
			finally
			{
				// When a task throws, the queue is still cleared,
				// including the tasks that had not yet run.
				_Queue.Clear();
			}
		}

		/// <summary>
		/// The number of tasks still queued, which is zero after any Execute.
		/// </summary>
		internal int Count
		{
			get
            {
                return _Queue.Count;
            }
		}

		#endregion
	}
}
