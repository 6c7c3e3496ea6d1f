// Namespaces do Gestor que frmAtribuirCliente só nomeia em using.
namespace QuabeLor.SIGE3.Gestor.Forms
{
}

namespace QuabeLor.SIGE3.Gestor.Properties
{
}
