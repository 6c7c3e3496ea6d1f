namespace QuabeLor
{
	/// <summary>Procedimento de um argumento.</summary>
	public delegate void Sub<T>(T valor);
}
