// Namespace que frmNewDoc só nomeia em using.
namespace QuabeLor.Business.Entidades
{
}
