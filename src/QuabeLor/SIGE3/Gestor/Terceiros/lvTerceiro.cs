using System.Windows.Forms;
using QuabeLor.Business.Terceiros;
using QuabeLor.Forms.NewForms;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;

namespace QuabeLor.SIGE3.Gestor.Terceiros
{
	/// <summary>A lista dos terceiros de um tipo (clientes ou fornecedores); os novos são desse tipo.</summary>
	public class lvTerceiro : ListViewer
	{
		/// <summary>O tipo que ShowByTipo mostra; lido pelo construtor para os novos.</summary>
		static TerceiroTipos _tipo;

		public lvTerceiro()
		{
			TerceiroTipos tipo = _tipo;
			CreateItem = () => new Terceiro(Sige3AppBase.Database) { Tipo = tipo };
		}

		protected override void DataBind()
		{
			base.DataBind();
			AddColumn("Codigo", "Código", 15);
			AddColumn("Nome", "Nome", 50);
			AddColumn("NIF", "NIF", 15);
			AddColumn("Localidade", "Localidade", 20);
			AddColumn("email", "Email", 25);
		}

		public static DialogResult ShowByTipo(TerceiroTipos tipo)
		{
			_tipo = tipo;
			return Show<lvTerceiro>(() => TerceiroList.GetByTipo(tipo), null, tipo == TerceiroTipos.Fornecedor ? "Fornecedores" : "Clientes");
		}
	}
}
