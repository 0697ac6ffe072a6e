namespace PelriLix
{
	/// <summary>
	/// The actions a macro command runs on the main form.
	/// </summary>
	public interface IActionExecutioner
	{
		void autoConnect();
		void AutoArchiveVersion(DataBaseSide inDataBaseSide);
		void autoQuitAppExecution();
	}
}
