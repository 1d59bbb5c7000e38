/*
 * Stand-in for the application server and its database (neither is in this repository). The
 * database is the DataSet of Dados.xml, kept in memory while the program runs; the operations the
 * forms send through ProcessOperation are computed from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Telos.Collections;

namespace Telos.Server
{
	public static partial class TelosServer
	{
		private static DataSet banco;

		public static string Caminho = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dados.xml");

		public static DataSet Banco
		{
			get
			{
				if (banco == null) Carregar();
				return banco;
			}
		}

		public static void Carregar()
		{
			banco = new DataSet();
			banco.ReadXml(Caminho, XmlReadMode.ReadSchema);
		}

		public static DataTable Tabela(string nome)
		{
			return Banco.Tables[nome];
		}

		private static object Converter(object valor, Type tipo)
		{
			return valor == null || valor is DBNull ? null : Convert.ChangeType(valor, tipo, System.Globalization.CultureInfo.InvariantCulture);
		}

		private static bool Atende(DataRow linha, IDictionary<string, object> filtros)
		{
			return filtros.All(f => !linha.Table.Columns.Contains(f.Key) || Equals(Converter(linha[f.Key], linha.Table.Columns[f.Key].DataType), Converter(f.Value, linha.Table.Columns[f.Key].DataType)));
		}

		/// <summary>A copy of the rows whose fields hold the values given.</summary>
		public static DataTable Recuperar(string tabela, IDictionary<string, object> filtros)
		{
			DataTable origem = Tabela(tabela);
			DataTable copia = origem.Clone();
			foreach (DataRow linha in origem.Rows.Cast<DataRow>().Where(l => Atende(l, filtros))) copia.ImportRow(linha);
			copia.AcceptChanges();
			return copia;
		}

		public static DataTable Recuperar(string tabela, string campo, object valor)
		{
			return Recuperar(tabela, new Dictionary<string, object> { { campo, valor } });
		}

		public static DataRow Procurar(string tabela, string campo, object valor)
		{
			return Tabela(tabela).Rows.Cast<DataRow>().FirstOrDefault(l => Atende(l, new Dictionary<string, object> { { campo, valor } }));
		}

		private static int NovoId(DataTable tabela)
		{
			return tabela.Rows.Count == 0 ? 1 : tabela.Rows.Cast<DataRow>().Max(l => Convert.ToInt32(l[0])) + 1;
		}

		/// <summary>Writes an object; a new one gets the next AutoId. Returns its AutoId.</summary>
		public static object GravarObjeto(string tabela, IDictionary<string, object> valores)
		{
			DataTable destino = Tabela(tabela);
			string chave = destino.Columns[0].ColumnName;
			object id = valores.ContainsKey(chave) ? valores[chave] : null;
			DataRow linha = id == null ? null : Procurar(tabela, chave, id);
			if (linha == null)
			{
				linha = destino.NewRow();
				linha[0] = id = NovoId(destino);
				destino.Rows.Add(linha);
			}
			foreach (KeyValuePair<string, object> valor in valores.Where(v => v.Key != chave && destino.Columns.Contains(v.Key)))
			{
				linha[valor.Key] = Converter(valor.Value, destino.Columns[valor.Key].DataType) ?? DBNull.Value;
			}
			return linha[0];
		}

		/// <summary>Replaces the child rows of a parent by the rows given.</summary>
		public static void GravarFilhos(string tabela, string campoPai, object idPai, IEnumerable<DataRow> linhas)
		{
			DataTable destino = Tabela(tabela);
			List<DataRow> novas = linhas.ToList();
			foreach (DataRow antiga in destino.Rows.Cast<DataRow>().Where(l => Atende(l, new Dictionary<string, object> { { campoPai, idPai } })).ToList()) antiga.Delete();
			destino.AcceptChanges();
			foreach (DataRow linha in novas)
			{
				DataRow nova = destino.NewRow();
				foreach (DataColumn coluna in destino.Columns.Cast<DataColumn>().Where(c => linha.Table.Columns.Contains(c.ColumnName)))
				{
					nova[coluna] = linha[coluna.ColumnName];
				}
				nova[campoPai] = idPai;
				if (nova[0] is DBNull) nova[0] = NovoId(destino);
				destino.Rows.Add(nova);
			}
			destino.AcceptChanges();
		}

		public static void Excluir(string tabela, object id, IEnumerable<KeyValuePair<string, string>> filhos)
		{
			foreach (KeyValuePair<string, string> filho in filhos) GravarFilhos(filho.Key, filho.Value, id, new DataRow[0]);
			Procurar(tabela, Tabela(tabela).Columns[0].ColumnName, id).Delete();
			Tabela(tabela).AcceptChanges();
		}

		/// <summary>Runs a named operation on the parameters packed by the data broker.</summary>
		public static DataSet Processar(string operacao, DataSet parametros)
		{
			Dictionary<string, object> argumentos = parametros.Tables[0].Rows.Cast<DataRow>().ToDictionary(l => (string)l["Nome"], l => l["Valor"]);
			object valor;
			switch (operacao)
			{
				case "ObterInfoInicial3072":
					valor = Serializar(Tabela("Configuracao").Rows[0]);
					break;
				case "TipoNotaGeraApuracao3077":
					DataRow tipo = Procurar("TipoOperacaoNF", "AutoId", argumentos["idTipoOperacao"]);
					valor = tipo != null && (bool)tipo["GeraApuracao"];
					break;
				case "GerarPreLancamentosApuracao3096":
					valor = GerarPreLancamentosApuracao((string)argumentos["dadosProdutosServicos"]);
					break;
				default:
					valor = ProcessarPedido(operacao, argumentos);
					break;
			}
			DataSet retorno = new DataSet("Retorno");
			retorno.Tables.Add("Retorno").Columns.Add("Valor", typeof(object));
			retorno.Tables[0].Rows.Add(valor);
			return retorno;
		}

		/// <summary>
		/// Draft allocation entries: each product's and service's Valor goes to the account and result
		/// centre of its material or service; rows of the same account and centre are summed.
		/// </summary>
		private static string GerarPreLancamentosApuracao(string dadosProdutosServicos)
		{
			DataSet itens = new DataSet();
			itens.ReadXml(new StringReader(dadosProdutosServicos), XmlReadMode.ReadSchema);
			var lancamentos = itens.Tables.Cast<DataTable>().Take(2).SelectMany((t, i) => t.Rows.Cast<DataRow>().Select(l => new
			{
				Origem = Procurar(i == 0 ? "Material" : "ServicoPadronizado", "AutoId", l[0]),
				Valor = Convert.ToDecimal(l["Valor"])
			})).Where(l => l.Origem != null).GroupBy(l => new { Conta = (int)l.Origem["ContaApuracao"], Centro = (int)l.Origem["CentroApuracao"] });

			DataSet retorno = new DataSet("PreLancamentos");
			DataTable tabela = retorno.Tables.Add("PreLancamento");
			tabela.Columns.Add("ContaApuracao", typeof(int));
			tabela.Columns.Add("CentroApuracao", typeof(int));
			tabela.Columns.Add("Valor", typeof(decimal));
			foreach (var grupo in lancamentos) tabela.Rows.Add(grupo.Key.Conta, grupo.Key.Centro, grupo.Sum(l => l.Valor));
			StringWriter texto = new StringWriter();
			retorno.WriteXml(texto, XmlWriteMode.WriteSchema);
			return texto.ToString();
		}
	}
}
