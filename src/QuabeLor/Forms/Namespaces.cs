// Namespaces que os ficheiros do primeiro commit só nomeiam em using.
namespace QuabeLor.Forms.Validate
{
}

namespace QuabeLor.Forms.NewForms.DataControls
{
}

namespace QuabeLor.Forms.Documentos
{
}
