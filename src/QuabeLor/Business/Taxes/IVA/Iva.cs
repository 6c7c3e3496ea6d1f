using System.Globalization;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Taxes.IVA
{
	/// <summary>Uma taxa de IVA; Taxa em fracção (0,23 = 23%).</summary>
	public partial class Iva : DBEntityBase<Sige3Database>
	{
		public Iva(Sige3Database db) : base(db) { }

		public string Nome { get; set; }
		public decimal Taxa { get; set; }

		/// <summary>A taxa em percentagem, como texto (0,23 dá "23").</summary>
		public string Taxa100Str
		{
			get { return (Taxa * 100).ToString("0.##", CultureInfo.CurrentCulture); }
		}

		public override string ToString()
		{
			return Nome;
		}
	}

	public partial class IvaList : Sige3List<Iva>
	{
		public IvaList(Sige3Database db) : base(db) { }
	}
}
