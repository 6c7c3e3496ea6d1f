/*
 * Lists clients with an outstanding balance and sends debt emails to the clients selected in the
 * grid. ShowAll stores a tolerance in days and loads the first list. The filter reloads the list
 * with that same tolerance and keeps only entries whose Terceiro has a dependant in the chosen
 * user group or class. The single command gathers the selected rows and hands them to
 * frmEnviarEmail with the debt email type.
 */
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeLor.Business.Config;
using QuabeLor.Business.Sales;
using QuabeLor.Business.Wiki;
using QuabeLor.Data;
using QuabeLor.Forms;
using QuabeLor.Forms.NewForms;
using QuabeLor.Forms.NewForms.CommonControls;
using QuabeLor.Resources.Properties;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Reports;
using QuabeLor.Strings;
using QuabeLor.Business.Terceiros;
using QuabeLor.SIGE3.Facturacao;
using QuabeLor.Forms.SIGE3;
using QuabeLor.Types.Enums2;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Forms.Documentos;
using QuabeLor.Business.Documentos.Pagamentos;
using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Business.Calculator;
using Reporting;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Reports;
using QuabeLor.Reports.Extensions.Documents;
using QuabeLor.Business.Artigos;
using QuabeLor.Business.Config.Locais;
using QuabeLor.Business.Documentos.Conversores;
using QuabeLor.Business.Config.Series;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Sessões;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Business.Turmas;
using QuabeLor.Emails;

namespace QuabeLor.SIGE3.Facturacao.Forms
	{
	public class lvEnviarEmailsDivida : ListViewer
		{
		/// <summary>
		/// Static, so every instance shares it; ShowAll sets it before the list opens so
		/// FilterGrupoTurma can fetch with the same tolerance.
		/// </summary>
		private static int toleranciaDias;
		private UtilizadorGrupo grupo;
		private Turma turma;
		private System.ComponentModel.IContainer components = null;

		#region Constructors

		public lvEnviarEmailsDivida()
			{
			InitializeComponent();
			Title = "Enviar email a clientes com valor em dívida";

			HideEdit = true;
			HideNew = true;
			HideApagar = true;
			AddCommand<TerceiroValoresDividaList>( "Enviar Seleccionados", QuabeLor.Resources.Properties.Resources.icon_exportar, Processar, "", "" ).ItemCommand = false;

			UtilizadorGrupoList gruposLista = new UtilizadorGrupoList( Sige3AppBase.Database );
			gruposLista.Add( new UtilizadorGrupo( Sige3AppBase.Database ) { Nome = "[Todos]" } );
			gruposLista.AddRange( UtilizadorGrupo.GetAll() );
			TurmaList turmasLista = new TurmaList( Sige3AppBase.Database );
			turmasLista.Add( new Turma( Sige3AppBase.Database ) { Nome = "[Todos]" } );
			turmasLista.AddRange( TurmaList.GetAll() );

			Filter.AddParameter( CalteviaResources.Grupos, new UtilizadorGrupo( Sige3AppBase.Database ) { Nome = "[Todos]" }, gruposLista, "Nome" );
			Filter.AddParameter( CalteviaResources.Turmas, new Turma( Sige3AppBase.Database ) { Nome = "[Todos]" }, turmasLista, "NomeAno" );

			Filter.Method = FilterGrupoTurma;
			}

		#endregion Constructors

		#region Methods
		/// <summary>
		/// The list is built from the grid's selected rows, skipping rows with no bound item or no
		/// Terceiro, and the method always returns true.
		/// </summary>
		protected bool Processar( TerceiroValoresDividaList l )
			{
			TerceiroValoresDividaList lista = new TerceiroValoresDividaList();

			for( int i = 0; i < Grid.SelectedRows.Count; i++ )
				{
				TerceiroValoresDivida tvd = (TerceiroValoresDivida)Grid.SelectedRows[i].DataBoundItem;
				if( tvd != null && tvd.Terceiro != null )
					lista.Add( tvd );
				}

			frmEnviarEmail.Run( lista, EmailTipos.Divida );
			return true;
			}

		protected override void DataBind()
			{
			base.DataBind();

			AddColumn( "Codigo", "Código", 15 );
			AddColumn( "Nome", "Cliente", 70 );
			AddColumn( "Divida", "Valor em Dívida", 30 );
			}

		public static DialogResult ShowAll(int tolerancia)
			{
			toleranciaDias = tolerancia;
			return ShowLista<lvEnviarEmailsDivida, TerceiroValoresDivida>( TerceiroValoresDividaList.GetByTolerancia( tolerancia ) );
			}

		/// <summary>
		/// When both combos are at an ID of 0 it returns null instead of a list. Otherwise the
		/// group takes precedence: if a group is picked, its users are used and the combo at
		/// control index 3 is reset to its first entry. If only a class is picked, its users are
		/// used and the combo at index 1 is reset.
		/// </summary>
		private IEnumerable FilterGrupoTurma( object[] parameters )
			{
			grupo = parameters[0] as UtilizadorGrupo;
			turma = parameters[1] as Turma;

			if( grupo.ID == 0 && turma.ID == 0 )
				return null;

			TerceiroValoresDividaList lista = TerceiroValoresDividaList.GetByTolerancia( toleranciaDias );
			UtilizadorList users = new UtilizadorList( Sige3AppBase.Database );

			if( grupo.ID > 0 )
				{
				users = grupo.Utilizadores;
				(Filter.ParameterControls[3] as CComboBox).SelectedIndex = 0;
				}
			else
				{
				users = turma.Utilizadores;
				(Filter.ParameterControls[1] as CComboBox).SelectedIndex = 0;
				}


			// Walks backwards so RemoveAt does not shift entries still to be visited. With three
			// entries where only index 1 has no dependant in users, index 2 is kept and index 1 is
			// removed. Index 0 is then checked at its unchanged position.
			for (int i = lista.Count - 1; i >= 0; i--)
				{
				bool found = false;
				foreach(Utilizador u in lista[i].Terceiro.Dependentes)
					{
					if (users.IndexOfID(u.ID) >= 0)
						{
						found = true;
						break;
						}
					}

				if (!found)
					lista.RemoveAt( i );
				}

			return lista;
			}

		protected override void Dispose( bool disposing )
			{
			if( disposing && components != null )
				{
				components.Dispose();
				}
			base.Dispose( disposing );
			}

		private void InitializeComponent()
			{
			components = new System.ComponentModel.Container();
			AutoScaleMode = AutoScaleMode.Font;
			}
		#endregion
		}
	}
