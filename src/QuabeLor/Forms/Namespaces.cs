// Namespaces que alguns ficheiros do programa só nomeiam em using.
namespace QuabeLor.Forms.Validate
{
}

namespace QuabeLor.Forms.NewForms.DataControls
{
}

namespace QuabeLor.Forms.Documentos
{
}
