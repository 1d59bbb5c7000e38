/*
 * Stand-in for the application server (not in this repository): the operations of the
 * invoice-entry form (FrmNotaFiscalSaidaPedido), over the same data as Servidor.cs.
 */
using System;
using System.Collections.Generic;

namespace Telos.Server
{
	public static partial class TelosServer
	{
		private static object ProcessarPedido(string operacao, Dictionary<string, object> argumentos)
		{
			switch (operacao)
			{
				default:
					throw new InvalidOperationException("Operação desconhecida: " + operacao);
			}
		}
	}
}
