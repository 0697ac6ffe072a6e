using System.Windows.Forms;

namespace QuadeRo
{
	/// <summary>
	/// A licence process (update, registration) run for the given owner form.
	/// </summary>
	public delegate bool ExecuteLicenseProcessDelegate(Form inFrm);
}
