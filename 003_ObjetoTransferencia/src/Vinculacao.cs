/*
 * Carries an id, a name and an active flag, without validation.
 */
namespace Objeto_Transferencia
{
    public class Vinculacao
    {
        public int IdVinculacao { get; set; }
        public string Nome { get; set; }
        public bool Ativo { get; set; }
    }
}
