/*
 * Names a list of Venda records and adds nothing beyond List<Venda>.
 */
using System.Collections.Generic;

namespace Objeto_Transferencia
{
    public class VendaColecao : List<Venda>
    {
    }
}
