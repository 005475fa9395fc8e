/*
 * Carries one sale's data as plain settable properties, with no validation.
 */
using System;

namespace Objeto_Transferencia
{
    public class Venda
    {
        public int IdVenda { get; set; }
        public DateTime Data { get; set; }
        public int IdProduto { get; set; }
        public string Produto { get; set; }
        public decimal Preco { get; set; }
        public int IdCliente { get; set; }
        public string ClienteFornecedor { get; set; }
        public decimal Quantidade { get; set; }
        /// <summary>
        /// Set directly; nothing here computes it from Preco times Quantidade.
        /// </summary>
        public decimal ValorTotal { get; set; }
    }
}
