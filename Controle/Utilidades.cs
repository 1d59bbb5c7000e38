/*
 * Helpers the forms share to read and fill the fields of a Telos entry form (the header's
 * components, or the current row of a grid's entry form) and to handle grids and required flags.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Telos.Client.Component.Atomics;
using Telos.Client.Component.Compounds;
using Telos.Client.Component.Compounds.Forms;
using Telos.Event;

namespace PelsaZa.OfficeManager.ControleCl
{
	public static class Utilidades
	{
		public static int ObterValorCampoInteiro(TelosEditableComponent componente)
		{
			return Convert.ToInt32(componente.PKValue ?? 0);
		}

		public static int ObterValorCampoInteiro(TelosEntryForm formulario, string campo)
		{
			return Convert.ToInt32(formulario.GetFieldValue(campo) ?? 0);
		}

		public static decimal ObterValorCampoDecimal(TelosEditableComponent componente)
		{
			return Convert.ToDecimal(componente.PKValue ?? 0m);
		}

		public static decimal ObterValorCampoDecimal(TelosEntryForm formulario, string campo)
		{
			return Convert.ToDecimal(formulario.GetFieldValue(campo) ?? 0m);
		}

		public static DateTime ObterValorCampoData(TelosEditableComponent componente)
		{
			return componente.PKValue == null ? DateTime.MinValue : Convert.ToDateTime(componente.PKValue);
		}

		/// <summary>The access key (the code the user types) of a field; for a field with no component, its stored value.</summary>
		public static object ObterChaveAcessoCampoFormulario(TelosEntryForm formulario, string campo)
		{
			TelosEditableComponent componente = formulario.Componentes.Find(c => c.Name == campo);
			return componente != null ? componente.EKValue : Convert.ToString(formulario.GetFieldValue(campo));
		}

		public static void BloquearComponentes(Control.ControlCollection controles, bool bloquear)
		{
			foreach (Control controle in controles)
			{
				controle.Enabled = !bloquear;
			}
		}

		public static void LimparGrid(TelosGrid grid)
		{
			grid.Objects.Tabela.Rows.Clear();
			grid.Objects.Excluidos.Clear();
			grid.GridControl.Items.Clear();
		}

		/// <summary>Lifts the required flag of every field; the hashtable returned holds the flags to put back.</summary>
		public static Hashtable RemoverObrigatoriedadeCampos(TelosForm formulario)
		{
			Hashtable obrigatorios = new Hashtable();
			foreach (TelosEditableComponent componente in formulario.Componentes)
			{
				obrigatorios[componente] = componente.Required;
				componente.Required = false;
			}
			return obrigatorios;
		}

		public static void RedefinirObrigatoriedadeCampos(TelosForm formulario, Hashtable obrigatorios)
		{
			foreach (TelosEditableComponent componente in formulario.Componentes)
			{
				if (obrigatorios.ContainsKey(componente)) componente.Required = (bool)obrigatorios[componente];
			}
		}

		/// <summary>Copies the row's columns into the form's fields of the same name.</summary>
		public static void PreencherCamposFormulario(TelosForm formulario, DataRow linha, bool validar, bool somenteCamposVazios, bool ignorarCamposInexistentes)
		{
			TelosEntryForm entrada = (TelosEntryForm)formulario;
			foreach (DataColumn coluna in linha.Table.Columns)
			{
				TelosEditableComponent componente = entrada.Componentes.Find(c => c.Name == coluna.ColumnName);
				if (componente == null && ignorarCamposInexistentes) continue;
				if (somenteCamposVazios && entrada.GetFieldValue(coluna.ColumnName) != null) continue;
				if (validar) componente.Validate(componente.Formatar(linha[coluna]));
				entrada.SetFieldValue(coluna.ColumnName, linha[coluna] is DBNull ? null : linha[coluna]);
			}
		}

		public static void PreencherCampoFormulario(TelosForm formulario, string campo, object valor)
		{
			((TelosEntryForm)formulario).SetFieldValue(campo, valor);
		}

		public static bool ModoDelecao(TelosDataForm formulario)
		{
			return ((TelosEntryForm)formulario).Objects.CurrentEvent == TELOSOBJECT_EVENT_TYPE.OBJ_DELETED;
		}

		public static bool ModoCriacao(TelosEntryForm formulario)
		{
			return formulario.Objects.CurrentEvent == TELOSOBJECT_EVENT_TYPE.OBJ_NEW;
		}

		/// <summary>One entry per grid row, in order: the column's code (KEY) or description (DESC), null for an empty cell.</summary>
		public static ArrayList ObterDadosGrid(TelosGrid grid, string coluna, Telos.Client.Component.Utilities.EDITABLE_COMPON_VALUE_TYPE tipo)
		{
			TelosEditableComponent componente = grid.Componentes.Find(c => c.Name == coluna);
			ArrayList dados = new ArrayList();
			foreach (DataRow linha in grid.Objects.Linhas)
			{
				object valor = linha[componente.SourceName];
				dados.Add(valor is DBNull ? null : tipo == Telos.Client.Component.Utilities.EDITABLE_COMPON_VALUE_TYPE.KEY ? componente.Formatar(valor) : componente.Descrever(valor));
			}
			return dados;
		}

		/// <summary>Shows or removes a tab page, keeping the tab the user was on, and locks or frees its controls.</summary>
		public static void ControlarAba(TabControl abas, TabPage aba, bool exibir, bool bloquear)
		{
			TabPage abaAtual = abas.SelectedTab;
			if (!exibir) abas.TabPages.Remove(aba);
			else if (!abas.TabPages.Contains(aba)) abas.TabPages.Add(aba);
			if (abas.TabPages.Contains(abaAtual)) abas.SelectedTab = abaAtual;
			BloquearComponentes(aba.Controls, bloquear);
		}

		/// <summary>Sends an operation and its arguments to the server through the form; the single value it returns.</summary>
		public static object ExecutarOperacao(TelosEntryForm formulario, string operacao, Telos.Collections.TelosHashTable argumentos)
		{
			DataSet parametros = formulario.Thread.RMDataBroker.MountParametersSet(argumentos);
			object retorno = formulario.Thread.RMDataBroker.GetReturnedValue(formulario.ProcessOperation(operacao, parametros));
			argumentos.Dispose();
			parametros.Dispose();
			return retorno;
		}
	}
}
