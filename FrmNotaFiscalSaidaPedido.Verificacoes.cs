/*
 * Checks for the outgoing invoice form built from an order. One method lists the product grid rows
 * whose item CFOP key differs from the invoice's CFOP, with one readable message per row. The
 * other reports whether the current operation type is flagged as a return.
 */
using Telos.Client.Presentation.Forms;

namespace PelsaZa.SGE.NotasFiscais.Fronteira
{
    using System;
    using System.Collections;
    using System.Windows.Forms;

    using Telos.Collections;
    using PelsaZa.OfficeManager.PedidosCl;
    using Telos.Client.Component.Compounds;
    using Telos.Client.Component.Utilities;
    using Telos.Client.Component.Atomics;
    using PelsaZa.ControleCl;
    using PelsaZa.OfficeManager;
    using PelsaZa.OfficeManager.ControleCl;
    using PelsaZa.OfficeManager.CFOpCl;
    using PelsaZa.OfficeManager.VendasGn;
    using PelsaZa.OfficeManager.NotasFiscaisCl;
    using PelsaZa.OfficeManager.VendasCl;
    using PelsaZa.OfficeManager.EstoquesCl;
    using PelsaZa.OfficeManager.NotasFiscaisGn;
    using PelsaZa.OfficeManager.ClienteFornecedorCl;

    public partial class FrmNotaFiscalSaidaPedido : FrmTelosDataEntry
    {
        private ArrayList VerificarCFOpItens()
        {
            ArrayList mensagens = new ArrayList();
            // Cfop da nota
            string cfopNota = componCfopNota.EKValue;

            // All three columns are read from the same grid, so index i in each list refers to the
            // same row, and the loop depends on that alignment.
            ArrayList cfops = Utilidades.ObterDadosGrid(componDgProdutos, componDgProdutosCFOPItem.Name, EDITABLE_COMPON_VALUE_TYPE.KEY);
            ArrayList cfopDesc = Utilidades.ObterDadosGrid(componDgProdutos, componDgProdutosCFOPItem.Name, EDITABLE_COMPON_VALUE_TYPE.DESC);
            ArrayList materials = Utilidades.ObterDadosGrid(componDgProdutos, componDgProdutosDescricaoMaterial.Name, EDITABLE_COMPON_VALUE_TYPE.KEY);

            for (int i = 0; i < cfops.Count; i++)
            {
                string cfop = (string)cfops[i];
                // Keys are compared, not descriptions; the description is read only to build the
                // message text.
                if (!cfopNota.Equals(cfop))
                {
                    string material = (string)materials[i];
                    string cfopDes = (string)cfopDesc[i];

                    mensagens.Add($"Material: {material} - CFOp: {cfopDes}");
                }
            }

            // An empty list means every row matched the invoice CFOP.
            return mensagens;
        }

        private bool EhDevolucao()
        {
            // Only the exact value "S" counts as a return; any other value, including a lowercase
            // "s", yields false.
            return (string)infTipoOperacao["Devolucao"] == "S";
        }
    }
}
