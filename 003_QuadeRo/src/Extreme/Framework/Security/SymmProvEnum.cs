namespace Extreme.Framework.Security {
	#region Enums
	/// <summary>
	/// Enumeration of available symmetric providers
	/// </summary>
	public enum SymmProvEnum { DES, RC2, Rijndael, TripleDES };
	#endregion
}
