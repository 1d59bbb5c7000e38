using System.Windows.Forms;
using Telos.Application;
using Telos.CarolinaSPED;
using Telos.Client.Presentation;
using Telos.Client.Presentation.Controls;
using Telos.Client.Presentation.Forms;
using MOD = Telos.ObrasModel;
using Telos.SGE.DataAccess;
using ContabilModel = Telos.ContabilModel;
using Telos.MarketingModel;
using Telos.NotasFiscaisModel;
using Telos.NotasFiscaisFronteira;
using Bd = PelsaZa.SGE.NotasFiscais.Persistencia;
using Ap = PelsaZa.SGE.NotasFiscais.Aplicacao;
using Telos.Framework.Extensions;

namespace PelsaZa.SGE.NotasFiscais.Fronteira
{
    public partial class FrmEditarApuracaoNotaFiscalSaida : FrmTelosDataEntry, IFrmTelosDataEntry
    {
    }
}
