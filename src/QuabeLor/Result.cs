namespace QuabeLor
{
	/// <summary>O resultado de uma operação: se correu bem e, se não, a mensagem.</summary>
	public class Result
	{
		public bool Ok { get; set; }
		public string Message { get; set; }

		public static Result NewOk()
		{
			return new Result { Ok = true };
		}

		public static Result Error(string mensagem)
		{
			return new Result { Ok = false, Message = mensagem };
		}
	}
}
