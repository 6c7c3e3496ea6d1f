/*
 * Wraps ucDocumentosProcessamentos in a modal dialog: Run builds the form, passes the view types
 * and the Processamento to the control, and closes the form when the control raises OnOk.
 */
using System.Drawing;
using System.Windows.Forms;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Forms;

namespace QuabeLor.SIGE3.Facturacao.Forms.Processamentos
  {
  public class frmDocumentosProcessamentos : FormCalteviaBase
    {
    private ucDocumentosProcessamentos ucDocumentosProcessamentos1;
    private System.ComponentModel.IContainer components = null;

    public frmDocumentosProcessamentos()
      {
      InitializeComponent();
      }

    /// <summary>
    /// SetViewType is called before Init, and the OnOk handler is attached before ShowDialog, which
    /// blocks until the form closes; the using block then disposes the form.
    /// </summary>
    public static void Run(Processamento obj, params QuabeLor.Forms.ListBase.ViewTypes[] viewType)
      {
      using frmDocumentosProcessamentos frm = new frmDocumentosProcessamentos();
      frm.ucDocumentosProcessamentos1.SetViewType( viewType );
      frm.ucDocumentosProcessamentos1.Init( frm,  obj );
      frm.ucDocumentosProcessamentos1.OnOk += new Event( frm.OnOk );
      frm.ShowDialog();
      }

    private void OnOk()
      {
      Close();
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
      ucDocumentosProcessamentos1 = new ucDocumentosProcessamentos();
      SuspendLayout();
      ucDocumentosProcessamentos1.BackColor = Color.WhiteSmoke;
      ucDocumentosProcessamentos1.Dock = DockStyle.Fill;
      ucDocumentosProcessamentos1.Location = new Point( 0, 0 );
      ucDocumentosProcessamentos1.Name = "ucDocumentosProcessamentos1";
      ucDocumentosProcessamentos1.Size = new Size( 609, 365 );
      ucDocumentosProcessamentos1.TabIndex = 0;
      AutoScaleDimensions = new SizeF( 6F, 13F );
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size( 609, 365 );
      Controls.Add( ucDocumentosProcessamentos1 );
      Name = "frmDocumentosProcessamentos";
      Text = "Documentos do Processamento";
      ResumeLayout( false );
      }
    }
  }
