namespace QuabeLor.Forms.ButtonBars
{
	/// <summary>Grupo de um item de menu de uma lista.</summary>
	public enum ItemsTipo { Normal, Atividades }
}
