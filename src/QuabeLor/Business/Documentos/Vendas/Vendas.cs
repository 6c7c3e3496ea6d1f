// Namespace que frmProcessar só nomeia em using.
namespace QuabeLor.Business.Documentos.Vendas
{
}
