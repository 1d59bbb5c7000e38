/*
 * Conversions shared by client and server code: reading typed values out of a TelosHashTable and
 * moving DataSets to and from XML (with their schema, so column types survive the trip).
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using Telos.Collections;

namespace PelsaZa.OfficeManager.ControleGn
{
	public static class UtilidadesGn
	{
		public static bool LerBoolean(TelosHashTable tabela, string chave)
		{
			return tabela[chave] != null && Convert.ToBoolean(tabela[chave]);
		}

		public static DateTime LerDateTime(TelosHashTable tabela, string chave)
		{
			return tabela[chave] == null ? DateTime.MinValue : Convert.ToDateTime(tabela[chave], CultureInfo.InvariantCulture);
		}

		/// <summary>The value as text; an absent or null value gives an empty text.</summary>
		public static string LerString(TelosHashTable tabela, string chave)
		{
			return Convert.ToString(tabela[chave], CultureInfo.InvariantCulture);
		}

		/// <summary>The TelosHashTable a text written by SaveString holds.</summary>
		public static TelosHashTable Desserializar(this string texto)
		{
			TelosHashTable tabela = new TelosHashTable();
			tabela.LoadString(texto);
			return tabela;
		}

		public static string DataSetParaXML(this DataSet dados)
		{
			StringWriter texto = new StringWriter();
			dados.WriteXml(texto, XmlWriteMode.WriteSchema);
			return texto.ToString();
		}

		/// <summary>An empty text gives null: there is no DataSet to read.</summary>
		public static DataSet XMLParaDataSet(this string xml)
		{
			if (string.IsNullOrEmpty(xml)) return null;
			DataSet dados = new DataSet();
			dados.ReadXml(new StringReader(xml), XmlReadMode.ReadSchema);
			return dados;
		}
	}
}
