/*
 * Names a list of Vinculacao records, inheriting all List behavior unchanged.
 */
using System.Collections.Generic;

namespace Objeto_Transferencia
{
    public class VinculacaoColecao : List<Vinculacao>
    {
    }
}
