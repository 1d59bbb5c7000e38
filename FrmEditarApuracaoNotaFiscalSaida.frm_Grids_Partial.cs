/*
 * Drives the three list grids, one each for breakdown entries, products and services, each through
 * its own compon* component. Every grid callback has the same shape: the component's Pre step, the
 * main step, then Pos, all inside one try. The catch registers a generic error on the thread
 * context only when none is set, and then shows it. The breakdown grid's Edit, Expand and New
 * paths also call AdicionarValoresApuracao before the component creates or opens an entry, and
 * AtualizarRotulosTotaisApuracao after the Pos step. The products and services grids make no such
 * extra calls.
 */
using System;
using System.Threading;
using System.Resources;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Telos.Exceptions;
using Telos.Telos;
using Telos.Event;
using Telos.Client.Context;
using Telos.Collections;
using Telos.Context;
using Telos.Client.Component.Compounds.Forms;
using Telos.Client.Component.Atomics;
using Telos.Client.Component.Compounds.Lists;
using Telos.Client.Component;
using Telos.Client.Component.Compounds;
using Telos.Client.Component.Views;
using Telos.Data;
using Telos.Sql;
using Telos.Utilities;
using Telos.ResourceManager;
using Telos.Client.Presentation.Forms;

namespace PelsaZa.SGE.NotasFiscais.Fronteira
{
  public partial class FrmEditarApuracaoNotaFiscalSaida : FrmTelosDataEntry, IFrmTelosDataEntry, IFrmTelosNet
  {

    #region DataGrid dgApuracao 

    /// <summary>
    /// FillPre picks the back color that Fill then uses; hasModifiedRows is passed by ref, so the
    /// caller sees whatever Fill sets.
    /// </summary>
    public void dgApuracao_Fill(System.Boolean refreshing, ref System.Boolean hasModifiedRows)
    {
      try
      {
        System.Drawing.Color backColor;
        componDgApuracao.FillPre(refreshing, out backColor);
        componDgApuracao.Fill(
          refreshing, backColor, ref hasModifiedRows);
        componDgApuracao.FillPos(refreshing);
      }
      catch (Exception exc)
      {
        // As in every callback here, code 36 under "TelosCl" is raised only when the thread
        // context holds no error number, so an error the component registered first is the one
        // shown.
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    /// <summary>
    /// hasAppCols passes by ref through MountColumns, so the caller reads the value that step
    /// leaves; Pre and Pos bracket it.
    /// </summary>
    public void dgApuracao_MountColumns(ref System.Boolean hasAppCols)
    {
      try
      {
        componDgApuracao.MountColumnsPre();
        componDgApuracao.MountColumns(ref hasAppCols);
        componDgApuracao.MountColumnsPos();
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    /// <summary>
    /// Returns null when any mount step throws, after the error has been shown; otherwise it
    /// returns the item built by MountRow once MountRowPos has run on it.
    /// </summary>
    public System.Windows.Forms.ListViewItem dgApuracao_MountRow(System.Data.DataRow objRow, System.Int32 rowIndex, ref System.Boolean modified)
    {
      // Starts as null so the method has a value to return even when MountRow never completes.
      System.Windows.Forms.ListViewItem item = null;
      try
      {
        TELOSOBJECT_EVENT_TYPE eventGrid;
        TelosHashTable objIDs;
        // MountRowPre derives the row's event type and object IDs from objRow and may set
        // modified; MountRow consumes both together with rowIndex.
        componDgApuracao.MountRowPre(objRow, out eventGrid, out objIDs, ref modified);
        item = componDgApuracao.MountRow(objRow, eventGrid, objIDs, rowIndex);
        componDgApuracao.MountRowPos(item);
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
      return item;
    }

    public void dgApuracao_Delete_Click(System.Object sender, System.EventArgs e)
    {
      try
      {
        componDgApuracao.DeleteObjectPre();
        // The int returned by DeleteObject is the only input DeleteObjectPos gets about the
        // removed entry.
        int rid = componDgApuracao.DeleteObject();
        componDgApuracao.DeleteObjectPos(rid);
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    public void dgApuracao_Edit_Click(System.Object sender, System.EventArgs e)
    {
      try
      {
        componDgApuracao.EditObjectPre();

        // Called after EditObjectPre and before EditObject, so the component's edit step runs
        // after it; if the pre step throws, it is not called.
        AdicionarValoresApuracao();

        componDgApuracao.EditObject();
        componDgApuracao.EditObjectPos();
        // Last in the try block, so any exception in an earlier step skips it.
        AtualizarRotulosTotaisApuracao();
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    public void dgApuracao_Expand_Click(System.Object sender, System.EventArgs e)
    {
      // Set before the try and reset in finally, so the cursor returns to default even when
      // expanding fails.
      Cursor.Current = Cursors.WaitCursor;

      try
      {
        componDgApuracao.ExpandObjectPre();

        // Same place as in Edit: after the Pre step and before the component expands the entry.
        AdicionarValoresApuracao();

        componDgApuracao.ExpandObject();
        componDgApuracao.ExpandObjectPos();
        // Like Edit, it runs only after ExpandObjectPos has returned.
        AtualizarRotulosTotaisApuracao();
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    public void dgApuracao_New_Click(System.Object sender, System.EventArgs e)
    {
      try
      {
        // Here it runs before CreateNewObjectPre rather than after it as in Edit and Expand, so it
        // runs even when the pre step then throws.
        AdicionarValoresApuracao();

        componDgApuracao.CreateNewObjectPre();
        componDgApuracao.CreateNewObject();
        componDgApuracao.CreateNewObjectPos();
        // Runs only when all three creation steps have returned.
        AtualizarRotulosTotaisApuracao();
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    public void dgApuracao_Undo_Click(System.Object sender, System.EventArgs e)
    {
      try
      {
        componDgApuracao.UndoObjectEventPre();
        // The int from UndoObjectEvent is handed unchanged to UndoObjectEventPos.
        int undoEvent = componDgApuracao.UndoObjectEvent();
        componDgApuracao.UndoObjectEventPos(undoEvent);
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    #endregion

    #region DataGrid dgProdutos 

    /// <summary>
    /// Same fill sequence as the breakdown grid, on componDgProdutos, with hasModifiedRows again
    /// passed by ref to the caller.
    /// </summary>
    public void dgProdutos_Fill(System.Boolean refreshing, ref System.Boolean hasModifiedRows)
    {
      try
      {
        System.Drawing.Color backColor;
        componDgProdutos.FillPre(refreshing, out backColor);
        componDgProdutos.Fill(
          refreshing, backColor, ref hasModifiedRows);
        componDgProdutos.FillPos(refreshing);
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    /// <summary>
    /// Same column sequence as the breakdown grid; hasAppCols comes back through the ref parameter.
    /// </summary>
    public void dgProdutos_MountColumns(ref System.Boolean hasAppCols)
    {
      try
      {
        componDgProdutos.MountColumnsPre();
        componDgProdutos.MountColumns(ref hasAppCols);
        componDgProdutos.MountColumnsPos();
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    /// <summary>
    /// As with the breakdown grid, a failure in any mount step returns null after the error is
    /// shown.
    /// </summary>
    public System.Windows.Forms.ListViewItem dgProdutos_MountRow(System.Data.DataRow objRow, System.Int32 rowIndex, ref System.Boolean modified)
    {
      System.Windows.Forms.ListViewItem item = null;
      try
      {
        TELOSOBJECT_EVENT_TYPE eventGrid;
        TelosHashTable objIDs;
        // The event type and object IDs from MountRowPre feed MountRow for the same row.
        componDgProdutos.MountRowPre(objRow, out eventGrid, out objIDs, ref modified);
        item = componDgProdutos.MountRow(objRow, eventGrid, objIDs, rowIndex);
        componDgProdutos.MountRowPos(item);
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
      return item;
    }

    public void dgProdutos_Delete_Click(System.Object sender, System.EventArgs e)
    {
      try
      {
        componDgProdutos.DeleteObjectPre();
        // The int from DeleteObject goes straight to DeleteObjectPos.
        int rid = componDgProdutos.DeleteObject();
        componDgProdutos.DeleteObjectPos(rid);
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    /// <summary>
    /// Plain three-step edit: unlike the breakdown grid, no values are added before the edit and no
    /// totals labels are refreshed after it.
    /// </summary>
    public void dgProdutos_Edit_Click(System.Object sender, System.EventArgs e)
    {
      try
      {
        componDgProdutos.EditObjectPre();
        componDgProdutos.EditObject();
        componDgProdutos.EditObjectPos();
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    public void dgProdutos_Expand_Click(System.Object sender, System.EventArgs e)
    {
      // Wait cursor for the duration of the expand; the finally block restores the default whether
      // or not a step throws.
      Cursor.Current = Cursors.WaitCursor;

      try
      {
        componDgProdutos.ExpandObjectPre();
        componDgProdutos.ExpandObject();
        componDgProdutos.ExpandObjectPos();
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    public void dgProdutos_New_Click(System.Object sender, System.EventArgs e)
    {
      try
      {
        // Creation goes straight through the component's three steps, with nothing added before
        // them.
        componDgProdutos.CreateNewObjectPre();
        componDgProdutos.CreateNewObject();
        componDgProdutos.CreateNewObjectPos();
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    public void dgProdutos_Undo_Click(System.Object sender, System.EventArgs e)
    {
      try
      {
        componDgProdutos.UndoObjectEventPre();
        // The int from UndoObjectEvent is handed to UndoObjectEventPos.
        int undoEvent = componDgProdutos.UndoObjectEvent();
        componDgProdutos.UndoObjectEventPos(undoEvent);
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    #endregion

    #region DataGrid dgServicos 

    /// <summary>
    /// Same fill sequence on componDgServicos: FillPre supplies the back color and Fill reports
    /// modified rows through the ref flag.
    /// </summary>
    public void dgServicos_Fill(System.Boolean refreshing, ref System.Boolean hasModifiedRows)
    {
      try
      {
        System.Drawing.Color backColor;
        componDgServicos.FillPre(refreshing, out backColor);
        componDgServicos.Fill(
          refreshing, backColor, ref hasModifiedRows);
        componDgServicos.FillPos(refreshing);
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    /// <summary>
    /// hasAppCols reaches the caller through the ref parameter as MountColumns leaves it.
    /// </summary>
    public void dgServicos_MountColumns(ref System.Boolean hasAppCols)
    {
      try
      {
        componDgServicos.MountColumnsPre();
        componDgServicos.MountColumns(ref hasAppCols);
        componDgServicos.MountColumnsPos();
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    /// <summary>
    /// Returns null if any mount step throws, after the error is shown; otherwise the item as
    /// MountRowPos leaves it.
    /// </summary>
    public System.Windows.Forms.ListViewItem dgServicos_MountRow(System.Data.DataRow objRow, System.Int32 rowIndex, ref System.Boolean modified)
    {
      System.Windows.Forms.ListViewItem item = null;
      try
      {
        TELOSOBJECT_EVENT_TYPE eventGrid;
        TelosHashTable objIDs;
        componDgServicos.MountRowPre(objRow, out eventGrid, out objIDs, ref modified);
        item = componDgServicos.MountRow(objRow, eventGrid, objIDs, rowIndex);
        componDgServicos.MountRowPos(item);
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
      return item;
    }

    public void dgServicos_Delete_Click(System.Object sender, System.EventArgs e)
    {
      try
      {
        componDgServicos.DeleteObjectPre();
        // DeleteObject's returned int is the only input DeleteObjectPos receives.
        int rid = componDgServicos.DeleteObject();
        componDgServicos.DeleteObjectPos(rid);
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    /// <summary>
    /// Plain three-step edit, as for products; no totals are recalculated.
    /// </summary>
    public void dgServicos_Edit_Click(System.Object sender, System.EventArgs e)
    {
      try
      {
        componDgServicos.EditObjectPre();
        componDgServicos.EditObject();
        componDgServicos.EditObjectPos();
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    public void dgServicos_Expand_Click(System.Object sender, System.EventArgs e)
    {
      // Set before the try so the finally block can always restore the default cursor, even on
      // error.
      Cursor.Current = Cursors.WaitCursor;

      try
      {
        componDgServicos.ExpandObjectPre();
        componDgServicos.ExpandObject();
        componDgServicos.ExpandObjectPos();
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    public void dgServicos_New_Click(System.Object sender, System.EventArgs e)
    {
      try
      {
        // A throw from CreateNewObjectPre skips creation and the post step.
        componDgServicos.CreateNewObjectPre();
        componDgServicos.CreateNewObject();
        componDgServicos.CreateNewObjectPos();
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    public void dgServicos_Undo_Click(System.Object sender, System.EventArgs e)
    {
      try
      {
        componDgServicos.UndoObjectEventPre();
        // The int from UndoObjectEvent is passed to UndoObjectEventPos; if the undo throws, the
        // post step does not run.
        int undoEvent = componDgServicos.UndoObjectEvent();
        componDgServicos.UndoObjectEventPos(undoEvent);
      }
      catch (Exception exc)
      {
        if (Thread.Exception.Number == 0)
          Thread.Exception.Raise("TelosCl", 36, exc.Message, exc);
        Thread.Presentation.ShowException();
      }
    }

    #endregion

  }
}
