// Namespaces que frmWizardRecibo, frmLiquidarAdiantamentos e frmEscolheRetencao só nomeiam em using.
namespace QuabeLor.Business.Financeiro
{
}

namespace QuabeLor.Business.Planos
{
}

namespace QuabeLor.Business.DataEntry
{
}

namespace QuabeLor.Business.Facturacao
{
}

namespace QuabeLor.Exceptions
{
}
