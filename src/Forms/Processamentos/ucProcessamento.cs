/*
 * Header editor for one processing: the description text box is bound to the object's Nome, and
 * the date and type are shown in read-only labels.
 */
using System.ComponentModel;
using System.Windows.Forms;
using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Forms;
using QuabeLor.Forms.NewForms.CommonControls;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
{
	/// <summary>O cabeçalho de um processamento: a descrição (editável), a data e o tipo.</summary>
	public class ucProcessamento : UserControl
	{
		Processamento _processamento;
		readonly CTextBox txtNome = new CTextBox { Name = "txtNome" };
		readonly Label lblData = new Label { Name = "lblData", AutoSize = true };
		readonly Label lblTipo = new Label { Name = "lblTipo", AutoSize = true };

		public ucProcessamento()
		{
			Linha("Descrição:", txtNome, 16);
			Linha("Data:", lblData, 50);
			Linha("Tipo:", lblTipo, 80);
			txtNome.Width = 220;
		}

		void Linha(string texto, Control c, int y)
		{
			Controls.Add(new Label { Text = texto, Location = new System.Drawing.Point(12, y + 3), AutoSize = true });
			c.Location = new System.Drawing.Point(90, y);
			Controls.Add(c);
		}

		/// <summary>O processamento editado; sem nenhum, lê-se um novo.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Processamento Processamento
		{
			get
			{
				// On first read, outside the designer, creates a new unsaved processing, so
				// runtime callers don't get null.
				if (_processamento == null && !CalteviaEnv.InDesignMode)
					Mostrar(new Processamento(QuabeLor.Sige3.Business.Sige3AppBase.Database));
				return _processamento;
			}
			set
			{
				// Setting null only clears the reference; the next read creates a new processing.
				if (value != null) Mostrar(value);
				else _processamento = null;
			}
		}

		void Mostrar(Processamento p)
		{
			_processamento = p;
			// The binding writes edits straight into p, so a caller that wants to undo them must
			// reread the object.
			txtNome.Bind(p, "Nome");
			lblData.Text = p.Data.ToString("dd-MM-yyyy");
			lblTipo.Text = p.TipoNome;
		}
	}
}
