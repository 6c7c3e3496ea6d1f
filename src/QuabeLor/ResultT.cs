using System;

namespace QuabeLor
{
	/// <summary>O resultado de uma operação com um valor: Ok e Value, ou a mensagem do erro.</summary>
	public class Result<T> : Result
	{
		public T Value { get; set; }

		public static Result<T> NewOk(T valor)
		{
			return new Result<T> { Ok = true, Value = valor };
		}

		public static new Result<T> Error(string mensagem)
		{
			return new Result<T> { Ok = false, Message = mensagem };
		}

		public static Result<T> Error(Exception ex)
		{
			return Error(ex.Message);
		}
	}
}
