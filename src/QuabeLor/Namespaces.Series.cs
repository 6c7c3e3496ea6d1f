// Namespaces que lvProcessarEnvio e lvEnviarEmailsDivida só nomeiam em using.
namespace QuabeLor.Business.Artigos { }
namespace QuabeLor.Business.Calculator { }
namespace QuabeLor.Business.Config.Locais { }
namespace QuabeLor.Business.Config.Series { }
namespace QuabeLor.Business.Documentos.Conversores { }
namespace QuabeLor.Business.Documentos.Processamentos { }
namespace QuabeLor.Business.Sales { }
namespace QuabeLor.Business.Wiki { }
namespace QuabeLor.Business.Utilizadores.Grupos { }
namespace QuabeLor.Business.Utilizadores.Sessões { }
namespace QuabeLor.Reports { }
namespace QuabeLor.Reports.Extensions.Documents { }
namespace QuabeLor.Sige3.Reports { }
namespace Reporting { }
