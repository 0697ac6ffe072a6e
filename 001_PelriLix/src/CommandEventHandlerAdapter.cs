using System;

namespace PelriLix
{
	/// <summary>
	/// CommandEventHandlerAdapter class is used to adapt raising
	/// event's sender and event's data to command
	/// </summary>
	public class CommandEventHandlerAdapter
	{
        /// <summary>
        /// Command's target
        /// </summary>
        private	ExplorerTreeNodeCommand m_Target;

		/// <summary> CommandEventHandlerAdapter's constructor
		/// Set's command's target
		/// </summary>
		/// <param name="target">Command's target</param>
		public CommandEventHandlerAdapter(ExplorerTreeNodeCommand target)
		{
			// AdapterMethod ignores the sender and event data and only calls the stored target's
			// Method, so any EventHandler-shaped event can fire the command.
			m_Target = target;
		}

		/// <summary>
		/// Invoke command's method
		/// </summary>
		/// <param name="sender">Event's sender</param>
		/// <param name="e">Event's data</param>
	    public void AdapterMethod(object sender, System.EventArgs e)
		{
			// Invoke method
			m_Target.Method.Invoke();
		}
	}
}
