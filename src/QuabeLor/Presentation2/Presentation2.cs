// Namespace que frmAbrirFecharCaixa só nomeia em using.
namespace QuabeLor.Presentation2
{
}
