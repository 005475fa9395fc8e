/*
 * Declares plain data-carrier classes: public auto-properties with no constructors, logic or
 * validation, each paired with a collection type that derives from List<T> and adds nothing. A new
 * instance starts with strings null, numbers zero, bools false and DateTime values at
 * DateTime.MinValue, and it keeps whatever a caller assigns. No property is computed from another,
 * so totals, averages and flags hold only what was stored. The same names recur across classes,
 * sometimes with different types, so copying between classes may need conversion.
 */
using System;
using System.Collections.Generic;

namespace Objeto_Transferencia
{
    /// <summary>
    /// Every property except IdCliente is a string, so VlUni, QND, Total and the D-prefixed fields
    /// hold text exactly as assigned. Summing, ordering by value or comparing them as dates needs
    /// the caller to parse them first, and an unset one is null rather than empty.
    /// </summary>
    public class Aurora
    {
        public string CPFCNPJ { get; set; }

        public string ClienteFornecedor { get; set; }

        public string Tipo { get; set; }

        public string Linhagem { get; set; }

        public string Dped { get; set; }

        public string Dvend { get; set; }

        public string DFatu { get; set; }

        public string VlUni { get; set; }

        public string QND { get; set; }

        public string Total { get; set; }

        public string CustoRoy { get; set; }

        public string TotalRoy { get; set; }

        /// <summary>
        /// Defaults to 0 when never assigned, and readers cannot tell that from an explicit 0.
        /// </summary>
        public int IdCliente { get; set; }
    }

    /// <summary>
    /// Being a distinct type, an AuroraColecao can be passed where one is required, but a plain
    /// List&lt;Aurora&gt; cannot be without copying. It inherits List behaviour: insertion order,
    /// duplicate and null entries allowed, and no synchronization.
    /// </summary>
    public class AuroraColecao : List<Aurora>
    {
    }

    /// <summary>
    /// Holds an int Causa, a string Causas and a bool BBloqueio side by side. The class keeps no
    /// link between them, so assigning one never updates another.
    /// </summary>
    public class Bloqueio
    {
        public int IdBloqueio { get; set; }

        /// <summary>
        /// A non-nullable DateTime. A record built without it reports DateTime.MinValue rather than
        /// null, and the class sets no Kind.
        /// </summary>
        public DateTime Data { get; set; }

        public int IdReprodutor { get; set; }

        public int Brinco { get; set; }

        public int Causa { get; set; }

        public string Causas { get; set; }

        public bool BBloqueio { get; set; }

        public string Nome { get; set; }
    }

    /// <summary>
    /// Splits a moment into a DateTime Data and a string Hora. The class neither combines nor
    /// checks them, so a consumer wanting a single timestamp must join and parse the two itself.
    /// </summary>
    public class Chat
    {
        public string NomeUsuario { get; set; }

        public int IdChat { get; set; }

        public DateTime Data { get; set; }

        /// <summary>
        /// Free text, so any format or an empty string is accepted.
        /// </summary>
        public string Hora { get; set; }

        public int IdUsuario { get; set; }

        public string Msg { get; set; }
    }

    public class ChatColecao : List<Chat>
    {
    }

    /// <summary>
    /// Groups many decimal measurements with three bools and three strings. Fields such as
    /// VolumeTotal, Diluente or ConcentracaoPorDose are stored, not derived, so changing Volume or
    /// Concentracao leaves them as they were.
    /// </summary>
    public class Coleta
    {
        public int IdColeta { get; set; }

        public string Hora { get; set; }

        public DateTime Data { get; set; }

        public int IdReprodutor { get; set; }

        public int Brinco { get; set; }

        public decimal Temperatura { get; set; }

        public decimal Tara { get; set; }

        public decimal Peso { get; set; }

        public decimal Volume { get; set; }

        public decimal Concentracao { get; set; }

        /// <summary>
        /// A bool here, while TipoDescarte below is a string. The two are independent, so Descarte
        /// can be false while TipoDescarte still holds text.
        /// </summary>
        public bool Descarte { get; set; }

        public bool Tradicional { get; set; }

        public bool PosCervical { get; set; }

        public decimal DoseTradicional { get; set; }

        public decimal DosePosCervical { get; set; }

        public decimal ConcentracaoPorDose { get; set; }

        public decimal Diluente { get; set; }

        public decimal VolumeTotal { get; set; }

        public decimal Motilidade { get; set; }

        public string Descricao { get; set; }

        public string SubDescricao { get; set; }

        public string TipoDescarte { get; set; }
    }

    public class ColetaColecao : List<Coleta>
    {
    }

    /// <summary>
    /// One row per IdCompra, carrying the client's name next to its id. Both are plain copies with
    /// no lookup behind them.
    /// </summary>
    public class Compras
    {
        public int IdCompra { get; set; }

        public DateTime Data { get; set; }

        /// <summary>
        /// A decimal rather than an integer type, so fractional values are accepted, and an
        /// explicit (int) cast truncates them toward zero.
        /// </summary>
        public decimal NumeroNota { get; set; }

        public int IdCliente { get; set; }

        public string ClienteFornecedor { get; set; }

        public decimal ValorNota { get; set; }
    }

    public class ComprasColecao : List<Compras>
    {
    }

    /// <summary>
    /// Holds a wide mix of string, bool, int and DateTime fields, none of them required. A caller
    /// filling only some of them leaves the rest at their defaults, and readers cannot tell a
    /// default from an assigned value.
    /// </summary>
    public class Comunicacao
    {
        public int IdComunicacao { get; set; }

        public string Account { get; set; }

        public string Code { get; set; }

        public string EmailPed { get; set; }

        public string EmailVed { get; set; }

        public string EmailCr { get; set; }

        public string Smtp { get; set; }

        public string SenhaPed { get; set; }

        public string SenhaVed { get; set; }

        public string SenhaCr { get; set; }

        public bool AtivaSms { get; set; }

        public bool AtivaEmail { get; set; }

        public string CPS { get; set; }

        public string ComunicadoPed { get; set; }

        public string ComunicadoEx { get; set; }

        public string ComunicadoReg { get; set; }

        public string ComunicadoCr { get; set; }

        public int IdSG { get; set; }

        public DateTime Data { get; set; }

        public string Hora { get; set; }

        public int IdUsuario { get; set; }

        public string Assunto { get; set; }

        public string Descricao { get; set; }

        public string Solucao { get; set; }

        public bool Atendido { get; set; }

        /// <summary>
        /// Non-nullable, so a record whose Atendido is false still carries a DataAtendimento, which
        /// is DateTime.MinValue unless set.
        /// </summary>
        public DateTime DataAtendimento { get; set; }

        public bool Sugestao { get; set; }

        public bool Reclamacao { get; set; }

        public int IdVendas { get; set; }

        /// <summary>
        /// A string here, while Pedidos.Lote is an int, so moving a value between the two needs
        /// conversion.
        /// </summary>
        public string Lote { get; set; }
    }

    public class ComunicacaoColecao : List<Comunicacao>
    {
    }

    /// <summary>
    /// Wraps a single int so a count can travel as a list element. Contador starts at 0.
    /// </summary>
    public class ConfirmPedidoCount
    {
        public int Contador { get; set; }
    }

    public class ConfirmPedidoCountColecao : List<ConfirmPedidoCount>
    {
    }

    /// <summary>
    /// Pairs a DateTime Insertar with a separate string Hora and an IdCliente, with nothing joining
    /// the date and time parts.
    /// </summary>
    public class ControlePedFixo
    {
        public int IdControle { get; set; }

        public DateTime Insertar { get; set; }

        public string Hora { get; set; }

        public int IdCliente { get; set; }
    }

    public class ControlePedFixoColecao : List<ControlePedFixo>
    {
    }

    /// <summary>
    /// The bools Sms and Email sit beside the message and contact strings. None of them depends on
    /// another, so a flag can be true while its text is null.
    /// </summary>
    public class Correio
    {
        public int IdCorreio { get; set; }

        public DateTime Data { get; set; }

        public string Hora { get; set; }

        public int Cliente { get; set; }

        public string ClienteFornecedor { get; set; }

        public bool Sms { get; set; }

        public bool Email { get; set; }

        public string MenSms { get; set; }

        public string MenEmail { get; set; }

        public string ContatoSms { get; set; }

        public string ContatoEmail { get; set; }
    }

    public class CorreioColecao : List<Correio>
    {
    }

    /// <summary>
    /// Pairs a string Central with a bool Valor. A CustomizacaoColecao does not enforce unique
    /// Central values, so code that looks entries up by Central must decide which duplicate
    /// applies.
    /// </summary>
    public class Customizacao
    {
        public string Central { get; set; }

        public bool Valor { get; set; }
    }

    public class CustomizacaoColecao : List<Customizacao>
    {
    }

    /// <summary>
    /// The int IdCausa and the string CausasDescarte are independent. The string has the same name
    /// and type as ODescarteCausas.CausasDescarte, so it can be copied across directly.
    /// </summary>
    public class Descarte
    {
        public int IdDescarte { get; set; }

        public DateTime Data { get; set; }

        public int IdReprodutor { get; set; }

        public int Brinco { get; set; }

        public int IdCausa { get; set; }

        public string CausasDescarte { get; set; }

        public string Nome { get; set; }

        public bool Ativo { get; set; }
    }

    /// <summary>
    /// HoraPed is a string here but a DateTime in Cliente, so moving it between the two classes
    /// needs parsing or formatting.
    /// </summary>
    public class DiaSemana
    {
        public int IdDiaSemana { get; set; }

        public string DiaNome { get; set; }

        public bool Restricao { get; set; }

        public string HoraPed { get; set; }
    }

    public class DiaSemanaColecao : List<DiaSemana>
    {
    }

    /// <summary>
    /// Holds unit values beside totals (ValorUni with ValorTotal, ValorPipUni with ValorTotalPip,
    /// ValorCatUni with ValorTotalCat, ValorUniSERV with ValorTotalSERV) plus ValorGeral. None is
    /// computed: setting Doses to 10 and ValorUni to 2.5 leaves ValorTotal at 0 unless it is also
    /// assigned.
    /// </summary>
    public class DosesVendas
    {
        public int IdVendas { get; set; }

        public DateTime DataVenda { get; set; }

        public string Hora { get; set; }

        /// <summary>
        /// Spelled Idcliente, and Idcoleta likewise, where other classes use IdCliente and
        /// IdColeta. Case-sensitive name-based mapping treats these as different members.
        /// </summary>
        public int Idcliente { get; set; }

        public string ClienteFornecedor { get; set; }

        public int IdReprodutor { get; set; }

        public int Brinco { get; set; }

        public int Idcoleta { get; set; }

        public string Tipo { get; set; }

        public decimal Doses { get; set; }

        public decimal ValorUni { get; set; }

        public decimal ValorTotal { get; set; }

        public decimal PipetaPorca { get; set; }

        public decimal PipetaLeitoa { get; set; }

        public decimal Cateter { get; set; }

        public decimal ValorPipUni { get; set; }

        public decimal ValorCatUni { get; set; }

        public decimal ValorTotalPip { get; set; }

        public decimal ValorTotalCat { get; set; }

        public decimal ValorUniSERV { get; set; }

        public decimal ValorTotalSERV { get; set; }

        public decimal ValorGeral { get; set; }

        public string Email { get; set; }

        public int IdTransporte { get; set; }
    }

    public class DosesVendasColecao : List<DosesVendas>
    {
    }

    /// <summary>
    /// One stock row despite the plural name. LoteT, LotePc and Estoque are separate stored
    /// decimals, and none is derived from the others.
    /// </summary>
    public class Estoques
    {
        public int IdColeta { get; set; }

        public DateTime Data { get; set; }

        public int IdReprodutor { get; set; }

        public int Brinco { get; set; }

        public string Tatuagem { get; set; }

        public string NomeRaca { get; set; }

        public string TipoDose { get; set; }

        public decimal LoteT { get; set; }

        public decimal LotePc { get; set; }

        public decimal Estoque { get; set; }
    }

    /// <summary>
    /// Holds Estoques items, the plural-named row type above.
    /// </summary>
    public class EstoqueColecao : List<Estoques>
    {
    }

    /// <summary>
    /// IdEntrega is a string even with its Id prefix, as it also is in Cliente, PedidoFixo and
    /// Pedidos, so it copies between those classes without conversion. IdRaca and IdCliente are
    /// ints.
    /// </summary>
    public class Kanban
    {
        public int IdKanban { get; set; }

        public DateTime Data { get; set; }

        public string NomeRaca { get; set; }

        public int IdCliente { get; set; }

        public string ClienteFornecedor { get; set; }

        public string Cidade { get; set; }

        public int IdRaca { get; set; }

        public string IdEntrega { get; set; }

        public string NomeTransporte { get; set; }

        public string Tipo { get; set; }

        public decimal Quantidade { get; set; }

        public decimal PipetaPorca { get; set; }

        public decimal PipetaLeitoa { get; set; }

        public decimal Cateter { get; set; }

        public bool Ativo { get; set; }

        public int CodCPS { get; set; }
    }

    public class KanbanColecao : List<Kanban>
    {
    }

    /// <summary>
    /// Total is an int here but a decimal in Km. Assigning from Km needs an explicit cast, which
    /// drops any fraction.
    /// </summary>
    public class KmCustoDose
    {
        public int Total { get; set; }
    }

    public class KmCustoDoseColecao : List<KmCustoDose>
    {
    }

    /// <summary>
    /// All four properties are strings with lowercase names. Numeric content must be parsed before
    /// any arithmetic, and an unset one is null.
    /// </summary>
    public class Mapa
    {
        public string produzidas { get; set; }

        public string vendidas { get; set; }

        public string desprezadas { get; set; }

        public string raca { get; set; }
    }

    public class MapaColecao : List<Mapa>
    {
    }

    /// <summary>
    /// Media is stored like the other decimals, not derived from Total, Coleta or Descarte, so it
    /// only changes when assigned.
    /// </summary>
    public class MediaDosePrincipal
    {
        public int IdColeta { get; set; }

        public decimal T { get; set; }

        public decimal Pc { get; set; }

        public decimal Media { get; set; }

        public decimal Total { get; set; }

        public decimal Coleta { get; set; }

        public decimal Descarte { get; set; }

        public string Nome { get; set; }
    }

    public class MediaDosePrincipalColecao : List<MediaDosePrincipal>
    {
    }

    /// <summary>
    /// Coleta is a string alongside the int IdColeta. The class does not keep them consistent.
    /// </summary>
    public class Microbiologico
    {
        public int IdMicrobiologico { get; set; }

        public DateTime Data { get; set; }

        public int IdColeta { get; set; }

        public int Brinco { get; set; }

        public decimal Valor { get; set; }

        public string Diagnostico { get; set; }

        public string Coleta { get; set; }

        public string Nome { get; set; }

        public string Laboratorio { get; set; }
    }

    public class MicrobiologicoColecao : List<Microbiologico>
    {
    }

    /// <summary>
    /// Total is a stored decimal, not a sum of Acrossoma through Caudal. Editing any of those
    /// leaves Total unchanged, and Resultado is likewise plain text.
    /// </summary>
    public class Morfologia
    {
        public int IdMorfologia { get; set; }

        public DateTime Data { get; set; }

        public int IdReprodutor { get; set; }

        public int Brinco { get; set; }

        public decimal Acrossoma { get; set; }

        public decimal Cabeca { get; set; }

        public decimal Colo { get; set; }

        public decimal GotaProximal { get; set; }

        public decimal GotaDistal { get; set; }

        public decimal PecaIntermediaria { get; set; }

        public decimal Caudal { get; set; }

        public decimal Total { get; set; }

        public string Resultado { get; set; }

        public int IdColeta { get; set; }

        public string Coleta { get; set; }

        public string Nome { get; set; }

        public string Laboratorio { get; set; }
    }

    public class MorfologiaColecao : List<Morfologia>
    {
    }

    /// <summary>
    /// Brinco is a string here, unlike the int Brinco in Coleta, Bloqueio and others, so copying
    /// across needs parsing or ToString. The three timed decimals are independent.
    /// </summary>
    public class Motilidade
    {
        public int IdMotilidade { get; set; }

        public int IdColeta { get; set; }

        public string Brinco { get; set; }

        public decimal VinteQuatro { get; set; }

        public decimal QuarentaOito { get; set; }

        public decimal SetentaDuas { get; set; }

        public string Viabilidade { get; set; }

        public string Coleta { get; set; }

        public string Nome { get; set; }

        public string Laboratorio { get; set; }
    }

    public class MotilidadeColecao : List<Motilidade>
    {
    }

    /// <summary>
    /// Its collection, ODescarteCausasColecao, is declared further down rather than right after it.
    /// </summary>
    public class ODescarteCausas
    {
        public int IdDescarteCausas { get; set; }

        public string CausasDescarte { get; set; }
    }

    /// <summary>
    /// Holds Descarte rows, not ODescarteCausas.
    /// </summary>
    public class DescarteColecao : List<Descarte>
    {
    }

    public class BloqueioCausas
    {
        public int IdCausas { get; set; }

        public string Causas { get; set; }
    }

    public class BloqueioCausasColecao : List<BloqueioCausas>
    {
    }

    public class BloqueioColecao : List<Bloqueio>
    {
    }

    /// <summary>
    /// The widest row type, mixing contact, pricing, transport, scheduling and login fields. Bools
    /// default to false, so a freshly built Cliente reads as not Ativo, not Restrito and with no
    /// weekday selected until set.
    /// </summary>
    public class Cliente
    {
        public int IdCliente { get; set; }

        public string ClienteFornecedor { get; set; }

        public string CpfCnpj { get; set; }

        public string Endereco { get; set; }

        public string Cidade { get; set; }

        public string Estado { get; set; }

        public string TelR { get; set; }

        public string TelC { get; set; }

        public string TelC2 { get; set; }

        public int IdRaca { get; set; }

        public string NomeRaca { get; set; }

        public decimal PrecoT { get; set; }

        public decimal PrecoPc { get; set; }

        public decimal PipetaPorca { get; set; }

        public decimal PipetaLeitoa { get; set; }

        public decimal Cateter { get; set; }

        public decimal PrecoSERV { get; set; }

        public decimal PrecoSERV2 { get; set; }

        public int IdTransporte { get; set; }

        /// <summary>
        /// Spelled NomeTrasnporte, which differs from NomeTransporte in Kanban, Km and
        /// Transportador, so name-based copying does not pair them automatically.
        /// </summary>
        public string NomeTrasnporte { get; set; }

        public string IdEntrega { get; set; }

        public int IdVinculacao { get; set; }

        public string NomeVinculacao { get; set; }

        public string Email { get; set; }

        public string Email2 { get; set; }

        public bool CompradorSemen { get; set; }

        public int IdUsuario { get; set; }

        public string NomeUsuario { get; set; }

        public bool Sms { get; set; }

        public bool Ativo { get; set; }

        /// <summary>
        /// A DateTime here, and HoraPedCPS is too, whereas DiaSemana.HoraPed is a string.
        /// </summary>
        public DateTime HoraPed { get; set; }

        public string DiaNome { get; set; }

        public bool Restrito { get; set; }

        public DateTime HoraPedCPS { get; set; }

        public string Versao { get; set; }

        public bool RestricaoReprodutor { get; set; }

        public string AppVersao { get; set; }

        public decimal TSI { get; set; }

        public string ScreenCode { get; set; }

        public string ClassGranja { get; set; }

        public string Senha { get; set; }

        public string Habilitacao { get; set; }

        /// <summary>
        /// Seven independent bools. Any combination is stored as given, including all false or all
        /// true.
        /// </summary>
        public bool Segunda { get; set; }

        public bool Terca { get; set; }

        public bool Quarta { get; set; }

        public bool Quinta { get; set; }

        public bool Sexta { get; set; }

        public bool Sabado { get; set; }

        public bool Domingo { get; set; }
    }

    public class ClienteColecao : List<Cliente>
    {
    }

    /// <summary>
    /// Many independent bools (Ativo, Iniciante, Bloqueado, AtivaRestricao, Descarte). The class
    /// accepts any combination, and Qnd and QNDrestricao are separate decimals that do not
    /// constrain each other.
    /// </summary>
    public class EntradaReprodutor
    {
        public int IdReprodutor { get; set; }

        public int Brinco { get; set; }

        public string Tatuagem { get; set; }

        public DateTime DataEntrada { get; set; }

        public DateTime DataNascimento { get; set; }

        public int IdRaca { get; set; }

        public string Nome { get; set; }

        public int IdCliente { get; set; }

        public string ClienteFornecedor { get; set; }

        public bool Ativo { get; set; }

        public bool Iniciante { get; set; }

        public bool Bloqueado { get; set; }

        public DateTime DataProducao { get; set; }

        public bool AtivaRestricao { get; set; }

        public decimal TSI { get; set; }

        public string ScreenCode { get; set; }

        public string Tipo { get; set; }

        public decimal QNDrestricao { get; set; }

        public decimal Libido { get; set; }

        public decimal Produtividade { get; set; }

        public decimal Resistencia { get; set; }

        public decimal Patologia { get; set; }

        /// <summary>
        /// Score is text, while Libido, Produtividade, Resistencia and Patologia are decimals.
        /// Nothing computes Score from them.
        /// </summary>
        public string Score { get; set; }

        public bool Descarte { get; set; }

        public decimal Qnd { get; set; }
    }

    public class EntradaReprodutorColecao : List<EntradaReprodutor>
    {
    }

    /// <summary>
    /// Every decimal is a stored value with no range check, so zero or negative values are kept as
    /// assigned.
    /// </summary>
    public class Indice
    {
        public int IdIndices { get; set; }

        public decimal DosesPorSemana { get; set; }

        public decimal DosesColetaT { get; set; }

        public decimal DosesColetaPc { get; set; }

        public decimal DoseConcentracaoT { get; set; }

        public decimal DoseConcentracaoPc { get; set; }

        public decimal DosesMachoAno { get; set; }

        public decimal PorcentagemDescarte { get; set; }

        public decimal VolT { get; set; }

        public decimal VolPc { get; set; }

        /// <summary>
        /// Static, so one value is shared by every Indice and every thread rather than belonging to
        /// a row. Assigning it anywhere changes what all readers see, and because it is typed
        /// object, reading it as anything specific needs a cast.
        /// </summary>
        public static object nome { get; set; }
    }

    public class IndiceColecao : List<Indice>
    {
    }

    /// <summary>
    /// KmDevido, CustoDevido, Total and DoseTrans are stored, not computed. Setting KmSaida to 100
    /// and KmChegada to 150 leaves KmDevido at 0 unless it is assigned too.
    /// </summary>
    public class Km
    {
        public int IdKm { get; set; }

        public DateTime Data { get; set; }

        public int IdTransporte { get; set; }

        public decimal CustoKm { get; set; }

        public decimal KmSaida { get; set; }

        public decimal KmChegada { get; set; }

        public decimal KmDevido { get; set; }

        public decimal CustoDevido { get; set; }

        public string NomeTransporte { get; set; }

        public decimal Total { get; set; }

        public decimal DoseTrans { get; set; }

        public decimal TempInicial { get; set; }

        public decimal TempFinal { get; set; }
    }

    public class KmColecao : List<Km>
    {
    }

    public class ODescarteCausasColecao : List<ODescarteCausas>
    {
    }

    /// <summary>
    /// Codigo and Serie are long, so values beyond the int range fit. DataAtivacao and
    /// DataExpiracao are not checked against each other.
    /// </summary>
    public class Orion
    {
        public int IdOrion { get; set; }

        public DateTime DataAtivacao { get; set; }

        public DateTime DataExpiracao { get; set; }

        public long Codigo { get; set; }

        public long Serie { get; set; }
    }

    public class OrionColecao : List<Orion>
    {
    }

    /// <summary>
    /// The int DiaSemana and the string DiaNome are independent, and the property shares its name
    /// with the DiaSemana class declared above.
    /// </summary>
    public class PedidoFixo
    {
        public int IdPedidoAuto { get; set; }

        public DateTime Data { get; set; }

        public string Hora { get; set; }

        public int DiaSemana { get; set; }

        public string DiaNome { get; set; }

        public int IdCliente { get; set; }

        public string ClienteFornecedor { get; set; }

        public int IdRaca { get; set; }

        public string Nome { get; set; }

        public int IdTransporte { get; set; }

        public string IdEntrega { get; set; }

        public string Tipo { get; set; }

        public string TelC { get; set; }

        public decimal Quantidade { get; set; }

        public decimal PipetaPorca { get; set; }

        public decimal PipetaLeitoa { get; set; }

        /// <summary>
        /// Named CAT here where the other order-like classes use Cateter, so name-based mapping
        /// does not match it to them.
        /// </summary>
        public decimal CAT { get; set; }

        public bool Sms { get; set; }

        public bool Ativo { get; set; }

        public string NomeUsuario { get; set; }

        public int IdUsuario { get; set; }
    }

    public class PedidoFixoColecao : List<PedidoFixo>
    {
    }

    /// <summary>
    /// Each property has a same-named, same-typed counterpart in Pedidos, so a Pedidos row can be
    /// copied into one field by field without conversion.
    /// </summary>
    public class PedidoGridMenor
    {
        public int IdPedido { get; set; }

        public DateTime DataProducao { get; set; }

        public string Tipo { get; set; }

        public decimal Quantidade { get; set; }

        public decimal PipetaPorca { get; set; }

        public decimal PipetaLeitoa { get; set; }

        public decimal Cateter { get; set; }

        public int IdCliente { get; set; }

        public string ClienteFornecedor { get; set; }

        public string Nome { get; set; }
    }

    public class PedidoGridMenorColecao : List<PedidoGridMenor>
    {
    }

    /// <summary>
    /// Carries both Data and Datavenda as separate DateTimes, and IdVenda as an int where
    /// DosesVendas uses IdVendas.
    /// </summary>
    public class Pedidos
    {
        public int IdPedido { get; set; }

        public DateTime Data { get; set; }

        public string Hora { get; set; }

        public DateTime DataProducao { get; set; }

        public int IdCliente { get; set; }

        public string ClienteFornecedor { get; set; }

        public int IdRaca { get; set; }

        public string Nome { get; set; }

        public int IdTransporte { get; set; }

        public string IdEntrega { get; set; }

        public string Tipo { get; set; }

        public decimal Quantidade { get; set; }

        public decimal PipetaPorca { get; set; }

        public decimal PipetaLeitoa { get; set; }

        public decimal Cateter { get; set; }

        public decimal Gel { get; set; }

        public decimal CNJ { get; set; }

        public string Email { get; set; }

        public string Email2 { get; set; }

        public int IdUsuario { get; set; }

        public string NomeUsuario { get; set; }

        public int CodCPS { get; set; }

        public int Lote { get; set; }

        public DateTime Datavenda { get; set; }

        public string Tattoo { get; set; }

        public string Linhagem { get; set; }

        public decimal Doses { get; set; }

        public int IdVenda { get; set; }
    }

    public class PedidosColecao : List<Pedidos>
    {
    }

    /// <summary>
    /// ProducaoColeta below has the same properties with the same types, minus IdCliente.
    /// </summary>
    public class Producao
    {
        public int IdProduzido { get; set; }

        public DateTime Data { get; set; }

        public int IdRaca { get; set; }

        public string Nome { get; set; }

        public string Tipo { get; set; }

        public decimal Quantidade { get; set; }

        public int IdCliente { get; set; }
    }

    public class ProducaoColecao : List<Producao>
    {
    }

    public class ProducaoColeta
    {
        public int IdProduzido { get; set; }

        public DateTime Data { get; set; }

        public int IdRaca { get; set; }

        public string Nome { get; set; }

        public string Tipo { get; set; }

        public decimal Quantidade { get; set; }
    }

    public class ProducaoColetaColecao : List<ProducaoColeta>
    {
    }

    /// <summary>
    /// Ativo starts false, so a new Produto reads as inactive until set. Preco has no range check.
    /// </summary>
    public class Produto
    {
        public int IdProduto { get; set; }

        public string NomeProduto { get; set; }

        public decimal Preco { get; set; }

        public bool Ativo { get; set; }
    }

    public class ProdutoColecao : List<Produto>
    {
    }

    /// <summary>
    /// A new Raca likewise reads as inactive until Ativo is assigned.
    /// </summary>
    public class Raca
    {
        public int IdRaca { get; set; }

        public string Nome { get; set; }

        public bool Ativo { get; set; }
    }

    public class RacaColecao : List<Raca>
    {
    }

    /// <summary>
    /// ValorNotaFiscal is stored, not computed. ValorPorKg 2 and Quantidade 50 leave it at 0 unless
    /// it is assigned too.
    /// </summary>
    public class Racao
    {
        public int IdRacao { get; set; }

        public DateTime Data { get; set; }

        public int IdCliente { get; set; }

        public string ClienteFornecedor { get; set; }

        public int IdTipoRacao { get; set; }

        public string NomeRacao { get; set; }

        public decimal ValorPorKg { get; set; }

        public decimal Quantidade { get; set; }

        public decimal ValorNotaFiscal { get; set; }
    }

    public class RacaoColecao : List<Racao>
    {
    }

    public class RegistroSms
    {
        public int IdRegistroSms { get; set; }

        public DateTime Data { get; set; }

        public int IdCliente { get; set; }
    }

    public class RegistroSmsColecao : List<RegistroSms>
    {
    }

    /// <summary>
    /// Carries both an int IdSms and a decimal IdSmsDec. The class keeps no relation between them.
    /// </summary>
    public class Sms
    {
        public int IdSms { get; set; }

        public DateTime Data { get; set; }

        public int IdCliente { get; set; }

        public decimal IdSmsDec { get; set; }
    }

    public class SmsColecao : List<Sms>
    {
    }

    public class TipoRacao
    {
        public int IdTipoRacao { get; set; }

        public string NomeRacao { get; set; }
    }

    public class TipoRacaoColecao : List<TipoRacao>
    {
    }

    /// <summary>
    /// Both properties also appear in EntradaReprodutor with the same names and types, so they copy
    /// across directly.
    /// </summary>
    public class TransferenciaReprodutor
    {
        public int IdReprodutor { get; set; }

        public bool Bloqueado { get; set; }
    }

    public class TransferenciaReprodutorColecao : List<TransferenciaReprodutor>
    {
    }

    /// <summary>
    /// CustoKm has the same name and type as Km.CustoKm, but the two are not linked.
    /// </summary>
    public class Transportador
    {
        public int IdTransporte { get; set; }

        public string NomeTransporte { get; set; }

        public string CNPJ { get; set; }

        public decimal CustoKm { get; set; }

        public bool Ativo { get; set; }
    }

    public class TransportadorColecao : List<Transportador>
    {
    }

    /// <summary>
    /// The seven day bools and the seven int *Hora fields are independent properties. No range is
    /// enforced, so negative or very large ints are stored as given.
    /// </summary>
    public class Usuario
    {
        public int IdUsuario { get; set; }

        public string Habilitacao { get; set; }

        public string NomeUsuario { get; set; }

        public string Senha { get; set; }

        public string Email { get; set; }

        public bool Ativo { get; set; }

        public bool T { get; set; }

        public bool Pc { get; set; }

        public bool Segunda { get; set; }

        public bool Terca { get; set; }

        public bool Quarta { get; set; }

        public bool Quinta { get; set; }

        public bool Sexta { get; set; }

        public bool Sabado { get; set; }

        public bool Domingo { get; set; }

        public int SegHora { get; set; }

        public int TerHora { get; set; }

        public int QuaHora { get; set; }

        public int QuiHora { get; set; }

        public int SexHora { get; set; }

        public int SabHora { get; set; }

        public int DomHora { get; set; }
    }

    /// <summary>
    /// Plain List&lt;Usuario&gt;: keeps insertion order and does not prevent two entries with the
    /// same IdUsuario.
    /// </summary>
    public class UsuarioColecao : List<Usuario>
    {
    }
}
