/*
 * Stand-in: namespaces that the forms import and never use. The libraries that hold them are not in
 * this repository; an empty declaration makes each one exist inside the product's own compilation.
 */
namespace Telos.Application { }
namespace Telos.CarolinaSPED { }
namespace Telos.Client.Presentation.Controls { }
namespace Telos.ObrasModel { }
namespace Telos.SGE.DataAccess { }
namespace Telos.ContabilModel { }
namespace Telos.MarketingModel { }
namespace Telos.NotasFiscaisModel { }
namespace Telos.NotasFiscaisFronteira { }
namespace Telos.Framework.Extensions { }
namespace Telos.Reflection { }
namespace Telos.Client.Component.Compounds.Lists { }
namespace Telos.Client.Component.Views { }
namespace Telos.Sql { }
namespace Telos.Telos { }
namespace Telos.Utilities { }
namespace Telos.ResourceManager { }
namespace Telos.Data { }
namespace Telos.Exceptions { }
namespace PelsaZa.SGE.NotasFiscais.Persistencia { }
namespace PelsaZa.SGE.NotasFiscais.Aplicacao { }
namespace PelsaZa.OfficeManager.PedidosCl { }
namespace PelsaZa.ControleCl { }
namespace PelsaZa.OfficeManager.CFOpCl { }
namespace PelsaZa.OfficeManager.VendasGn { }
namespace PelsaZa.OfficeManager.NotasFiscaisCl { }
namespace PelsaZa.OfficeManager.VendasCl { }
namespace PelsaZa.OfficeManager.EstoquesCl { }
namespace PelsaZa.OfficeManager.NotasFiscaisGn { }
namespace PelsaZa.OfficeManager.ClienteFornecedorCl { }
