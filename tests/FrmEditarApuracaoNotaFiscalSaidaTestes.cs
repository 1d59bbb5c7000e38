using System.Windows.Forms;
using Xunit;
using static Testes.Apoio;

namespace Testes
{
	[Collection("Formularios")]
	public class FrmEditarApuracaoNotaFiscalSaidaTestes
	{
		private const string Classe = "FrmEditarApuracaoNotaFiscalSaida";

		[Fact]
		public void AbreANotaDoFiltroComItensEApuracao()
		{
			Form form = Abrir(Classe, "1");

			Assert.Empty(Mensagens);
			Assert.Equal("1001", Texto(form, "cpoNumero"));
			Assert.Equal("10/03/2026", Texto(form, "cpoDataEmissao"));
			Assert.Equal("1001", Texto(form, "cpoClienteNota"));
			Assert.Equal("400,00", Texto(form, "cpoValorTotalNota"));
			Assert.Equal(2, Campo<ListView>(form, "dgProdutos").Items.Count);
			Assert.Single(Campo<ListView>(form, "dgServicos").Items);
			Assert.Equal(3, Campo<ListView>(form, "dgApuracao").Items.Count);
			Assert.Equal("Documento: 400,00", Texto(form, "btnValorTotalDocumento"));
			Assert.Equal("Lançado: 400,00", Texto(form, "btnValorTotalLancado"));
			Assert.Equal("Pendente: 0,00", Texto(form, "btnValorTotalPendente"));
		}
	}
}
