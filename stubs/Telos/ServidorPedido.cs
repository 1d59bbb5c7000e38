/*
 * Stand-in for the application server (not in this repository): the operations of the
 * invoice-entry form (FrmNotaFiscalSaidaPedido), over the same data as Servidor.cs.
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
		private static object ProcessarPedido(string operacao, Dictionary<string, object> argumentos)
		{
			DataRow cliente = argumentos.ContainsKey("idCliente") ? Procurar("Cliente", "AutoId", argumentos["idCliente"]) : null;
			DataRow tipo = argumentos.ContainsKey("idTipoOperacao") ? Procurar("TipoOperacaoNF", "AutoId", argumentos["idTipoOperacao"]) : null;
			switch (operacao)
			{
				case "ObterInformacoesCliente":
					return ObterInformacoesCliente(cliente);
				case "ObterICMSClienteEmpresa":
					return ObterICMSClienteEmpresa(cliente);
				case "ObterHashTableTipoOperacao":
					return tipo == null ? "Erro" : Serializar(tipo);
				case "ObterCFOsPossiveisTipoOperacao":
					return tipo == null ? "Erro" : ObterCFOsPossiveis(tipo);
				case "DocumentoContabiliza":
					return tipo != null && (bool)tipo["Contabiliza"];
				case "GerarPreLancamentosContabeis":
					return GerarPreLancamentosContabeis(tipo, Convert.ToDecimal(argumentos["valorTotalNota"]));
				case "RecuperarNaturezaParaApuracao":
					return RecuperarNaturezaParaApuracao(cliente, Convert.ToInt32(argumentos["idContaDebito"]));
				default:
					throw new InvalidOperationException("Operação desconhecida: " + operacao);
			}
		}

		/// <summary>A row as the text of a TelosHashTable: one item per column, empty columns as null.</summary>
		private static string Serializar(DataRow linha)
		{
			TelosHashTable valores = new TelosHashTable();
			foreach (DataColumn coluna in linha.Table.Columns) valores[coluna.ColumnName] = linha[coluna] is DBNull ? null : linha[coluna];
			return valores.SaveString();
		}

		/// <summary>The client's fields by index (0 code, 1 payment method ... 9 financial nature); "null" where it has none.</summary>
		private static string ObterInformacoesCliente(DataRow cliente)
		{
			string[] campos = { "Codigo", "MeioPagamento", "RetemISS", "PessoaTipo", "Observacao", "AgenteRecebedor", "Suframa", "Embarque", "DestacaIPI", "NaturezaFinanceira" };
			TelosHashTable informacoes = new TelosHashTable();
			for (int i = 0; i < campos.Length; i++) informacoes[i] = cliente[campos[i]] is DBNull ? "null" : Convert.ToString(cliente[campos[i]]);
			return informacoes.SaveString();
		}

		/// <summary>The ICMS rate from the company's state (the stand-in serves one company) to the client's; -1 when none is registered.</summary>
		private static decimal ObterICMSClienteEmpresa(DataRow cliente)
		{
			DataTable aliquotas = Recuperar("AliquotaICMSEstado", new Dictionary<string, object> { { "UFOrigem", Tabela("Empresa").Rows[0]["UF"] }, { "UFDestino", cliente["UF"] } });
			return aliquotas.Rows.Count == 0 ? -1m : (decimal)aliquotas.Rows[0]["Aliquota"];
		}

		/// <summary>The CFOPs the operation type allows, keyed by AutoId, each serialized with its code and description.</summary>
		private static string ObterCFOsPossiveis(DataRow tipo)
		{
			TelosHashTable cfops = new TelosHashTable();
			foreach (DataRow permitido in Recuperar("TipoOperacaoCFOp", "TipoOperacao", tipo["AutoId"]).Rows)
			{
				cfops[permitido["CFOp"]] = Serializar(Procurar("CFOp", "AutoId", permitido["CFOp"]));
			}
			return cfops.SaveString();
		}

		/// <summary>One pre-entry of the invoice total from the operation type's debit to its credit account, when the type is posted.</summary>
		private static string GerarPreLancamentosContabeis(DataRow tipo, decimal valorTotalNota)
		{
			DataSet retorno = new DataSet("PreLancamentosContabeis");
			DataTable lancamentos = retorno.Tables.Add("PreLancamentoContabil");
			lancamentos.Columns.Add("ContaDebito", typeof(int));
			lancamentos.Columns.Add("ContaCredito", typeof(int));
			lancamentos.Columns.Add("Valor", typeof(decimal));
			if (tipo != null && (bool)tipo["Contabiliza"] && valorTotalNota > 0) lancamentos.Rows.Add(tipo["ContaDebito"], tipo["ContaCredito"], valorTotalNota);
			StringWriter texto = new StringWriter();
			retorno.WriteXml(texto, XmlWriteMode.WriteSchema);
			return texto.ToString();
		}

		/// <summary>The codes of the financial natures of the debit account and of the client's own nature, as a quoted list.</summary>
		private static string RecuperarNaturezaParaApuracao(DataRow cliente, int idContaDebito)
		{
			return string.Join(",", Tabela("NaturezaFinanceira").Rows.Cast<DataRow>()
				.Where(n => Equals(n["ContaContabil"], idContaDebito) || Equals(n["Codigo"], cliente["NaturezaFinanceira"]))
				.Select(n => "'" + n["Codigo"] + "'"));
		}
	}
}
