-- Banco bdCPS: tabelas, visões e procedures do SPERMCONTROL, em T-SQL do SQL Server.
-- Rodar no banco bdCPS; os lotes são separados por GO.

CREATE TABLE dbo.TblUsuarios (
    IdUsuario int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Habilitacao varchar(50) NULL,
    NomeUsuario varchar(100) NOT NULL,
    Senha varchar(50) NULL,
    Ativo bit NOT NULL DEFAULT 1
)
GO

-- Dias da semana em que cada usuário pode fazer pedido fixo.
CREATE TABLE dbo.TblClienteLiberacao (
    IdLiberacao int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IdUsuario int NOT NULL,
    Segunda bit NOT NULL DEFAULT 0,
    Terca bit NOT NULL DEFAULT 0,
    Quarta bit NOT NULL DEFAULT 0,
    Quinta bit NOT NULL DEFAULT 0,
    Sexta bit NOT NULL DEFAULT 0,
    Sabado bit NOT NULL DEFAULT 0,
    Domingo bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE dbo.TblDiaSemana (
    IdDiaSemana int NOT NULL PRIMARY KEY,
    DiaNome varchar(20) NOT NULL
)
GO

INSERT INTO dbo.TblDiaSemana (IdDiaSemana, DiaNome) VALUES (1, 'Domingo')
INSERT INTO dbo.TblDiaSemana (IdDiaSemana, DiaNome) VALUES (2, 'Segunda-Feira')
INSERT INTO dbo.TblDiaSemana (IdDiaSemana, DiaNome) VALUES (3, 'Terça-Feira')
INSERT INTO dbo.TblDiaSemana (IdDiaSemana, DiaNome) VALUES (4, 'Quarta-Feira')
INSERT INTO dbo.TblDiaSemana (IdDiaSemana, DiaNome) VALUES (5, 'Quinta-Feira')
INSERT INTO dbo.TblDiaSemana (IdDiaSemana, DiaNome) VALUES (6, 'Sexta-Feira')
INSERT INTO dbo.TblDiaSemana (IdDiaSemana, DiaNome) VALUES (7, 'Sábado')
GO

CREATE TABLE dbo.TblRacas (
    IdRaca int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nome varchar(50) NOT NULL,
    Ativo bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE dbo.TblTransportador (
    IdTransporte int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    NomeTransporte varchar(100) NOT NULL,
    CNPJ varchar(20) NULL,
    CustoKm decimal(18,2) NOT NULL DEFAULT 0,
    Ativo bit NOT NULL DEFAULT 1,
    IdUsuario int NULL
)
GO

CREATE TABLE dbo.TblVinculacao (
    IdVinculacao int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nome varchar(100) NOT NULL,
    Ativo bit NOT NULL DEFAULT 1,
    Vinculacao2 bit NOT NULL DEFAULT 0,
    Agente bit NOT NULL DEFAULT 0,
    Comissao bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE dbo.TblCliente (
    IdCliente int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ClienteFornecedor varchar(150) NOT NULL,
    CpfCnpj varchar(20) NULL,
    Endereco varchar(150) NULL,
    Cidade varchar(100) NULL,
    Estado varchar(2) NULL,
    TelR varchar(20) NULL,
    TelC varchar(20) NULL,
    TelC2 varchar(20) NULL,
    IdRaca int NULL,
    PrecoT decimal(18,2) NOT NULL DEFAULT 0,
    PrecoPc decimal(18,2) NOT NULL DEFAULT 0,
    PrecoSERV decimal(18,2) NOT NULL DEFAULT 0,
    PrecoSERV2 decimal(18,2) NOT NULL DEFAULT 0,
    PipetaPorca decimal(18,2) NOT NULL DEFAULT 0,
    PipetaLeitoa decimal(18,2) NOT NULL DEFAULT 0,
    Cateter decimal(18,2) NOT NULL DEFAULT 0,
    IdTransporte int NULL,
    IdEntrega int NULL,
    IdVinculacao int NULL,
    Email varchar(150) NULL,
    Email2 varchar(150) NULL,
    CompradorSemen bit NOT NULL DEFAULT 0,
    IdUsuario int NULL,
    Sms bit NULL,
    Ativo bit NOT NULL DEFAULT 1,
    AppVersao varchar(20) NULL,
    TSI decimal(18,2) NOT NULL DEFAULT 0,
    ScreenCode varchar(50) NULL,
    ClassGranja varchar(50) NULL
)
GO

CREATE TABLE dbo.TblBloqueioCausas (
    IdCausas int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Causas varchar(100) NOT NULL
)
GO

CREATE TABLE dbo.TblDescarteCausas (
    IdDescarteCausa int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CausasDescarte varchar(100) NOT NULL
)
GO

CREATE TABLE dbo.TblEntradaReprodutor (
    IdReprodutor int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Brinco int NOT NULL,
    Tatuagem varchar(50) NULL,
    DataEntrada datetime NULL,
    DataNascimento datetime NULL,
    IdRaca int NOT NULL,
    IdCliente int NULL,
    Ativo bit NOT NULL DEFAULT 1,
    Iniciante bit NOT NULL DEFAULT 0,
    Bloqueado bit NOT NULL DEFAULT 0,
    Quarentena bit NOT NULL DEFAULT 0,
    TSI decimal(18,2) NOT NULL DEFAULT 0,
    ScreenCode varchar(50) NULL,
    Libido decimal(18,2) NOT NULL DEFAULT 0,
    Resistencia decimal(18,2) NOT NULL DEFAULT 0,
    Patologia decimal(18,2) NOT NULL DEFAULT 0,
    Produtividade decimal(18,2) NOT NULL DEFAULT 0,
    Score varchar(20) NULL
)
GO

-- Coleta de sêmen: QNDt e QNDPc são as doses tradicionais e pós-cervicais produzidas.
CREATE TABLE dbo.TblColeta (
    IdColeta int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Hora varchar(10) NULL,
    Data datetime NOT NULL,
    IdReprodutor int NOT NULL,
    Temperatura decimal(18,2) NOT NULL DEFAULT 0,
    Tara decimal(18,2) NOT NULL DEFAULT 0,
    Peso decimal(18,2) NOT NULL DEFAULT 0,
    Volume decimal(18,2) NOT NULL DEFAULT 0,
    Concentracao decimal(18,2) NOT NULL DEFAULT 0,
    Descarte bit NOT NULL DEFAULT 0,
    Tradicional bit NOT NULL DEFAULT 0,
    PosCervical bit NOT NULL DEFAULT 0,
    TipoDose varchar(2) NULL,
    QNDt decimal(18,2) NOT NULL DEFAULT 0,
    QNDPc decimal(18,2) NOT NULL DEFAULT 0,
    ConcentracaoPorDose decimal(18,2) NOT NULL DEFAULT 0,
    Diluente decimal(18,2) NOT NULL DEFAULT 0,
    VolumeTotal decimal(18,2) NOT NULL DEFAULT 0,
    Motilidade decimal(18,2) NOT NULL DEFAULT 0,
    Descricao varchar(200) NULL,
    SubDescricao varchar(200) NULL,
    TipoDescarte varchar(50) NULL
)
GO

-- Estoque de doses por lote (IdColeta).
CREATE TABLE dbo.TblEstoque (
    IdColeta int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Data datetime NOT NULL,
    IdReprodutor int NOT NULL,
    TipoDose varchar(2) NOT NULL,
    LoteT decimal(18,2) NOT NULL DEFAULT 0,
    LotePc decimal(18,2) NOT NULL DEFAULT 0,
    Estoque decimal(18,2) NOT NULL DEFAULT 0
)
GO

CREATE TABLE dbo.TblProdutos (
    IdProduto int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Produto varchar(100) NOT NULL,
    Preco decimal(18,2) NOT NULL DEFAULT 0,
    Ativo bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE dbo.TblTipoRacao (
    IdTipoRacao int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    NomeRacao varchar(100) NOT NULL
)
GO

CREATE TABLE dbo.TblVendaDoses (
    IdVendas int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DataVenda datetime NOT NULL,
    Hora varchar(10) NULL,
    IdCliente int NOT NULL,
    IdReprodutor int NOT NULL,
    IdColeta int NOT NULL,
    Tipo varchar(2) NOT NULL,
    Doses decimal(18,2) NOT NULL DEFAULT 0,
    ValorTotal decimal(18,2) NOT NULL DEFAULT 0,
    PipetaPorca decimal(18,2) NOT NULL DEFAULT 0,
    PipetaLeitoa decimal(18,2) NOT NULL DEFAULT 0,
    Cateter decimal(18,2) NOT NULL DEFAULT 0,
    ValorTotalPip decimal(18,2) NOT NULL DEFAULT 0,
    ValorTotalCat decimal(18,2) NOT NULL DEFAULT 0,
    ValorTotalSERV decimal(18,2) NOT NULL DEFAULT 0,
    ValorGeral decimal(18,2) NOT NULL DEFAULT 0,
    IdTransporte int NULL
)
GO

CREATE TABLE dbo.TblPedidos (
    IdPedido int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Data datetime NOT NULL,
    Hora varchar(10) NULL,
    DataProducao datetime NOT NULL,
    IdCliente int NOT NULL,
    IdRaca int NOT NULL,
    Tipo varchar(2) NOT NULL,
    Quantidade decimal(18,2) NOT NULL DEFAULT 0,
    PipetaPorca decimal(18,2) NOT NULL DEFAULT 0,
    PipetaLeitoa decimal(18,2) NOT NULL DEFAULT 0,
    Cateter decimal(18,2) NOT NULL DEFAULT 0,
    Gel decimal(18,2) NOT NULL DEFAULT 0,
    CNJ decimal(18,2) NOT NULL DEFAULT 0,
    IdUsuario int NULL
)
GO

-- Reprodutores com o nome da raça.
CREATE VIEW dbo.View_EntradaReprodutor AS
SELECT rep.IdReprodutor, rep.Brinco, rep.Tatuagem, rep.IdRaca, rac.Nome, rep.Ativo
FROM dbo.TblEntradaReprodutor AS rep
INNER JOIN dbo.TblRacas AS rac ON rep.IdRaca = rac.IdRaca
GO

-- Estoque de cada lote com o reprodutor e a raça.
CREATE VIEW dbo.View_EstoqueVenda AS
SELECT est.IdColeta, est.Data, est.IdReprodutor, rep.Brinco, rep.Tatuagem, rac.Nome AS NomeRaca,
    est.TipoDose, est.LoteT, est.LotePc, est.Estoque
FROM dbo.TblEstoque AS est
INNER JOIN dbo.TblEntradaReprodutor AS rep ON est.IdReprodutor = rep.IdReprodutor
INNER JOIN dbo.TblRacas AS rac ON rep.IdRaca = rac.IdRaca
GO

-- Pedido fixo semanal de um cliente: DiaSemana é o IdDiaSemana (1 domingo a 7 sábado).
CREATE TABLE dbo.TblPedidoFixo (
    IdPedidoAuto int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Data datetime NOT NULL,
    Hora varchar(10) NULL,
    DiaSemana int NOT NULL,
    IdCliente int NOT NULL,
    IdRaca int NOT NULL,
    Tipo varchar(2) NOT NULL,
    Quantidade decimal(18,2) NOT NULL DEFAULT 0,
    PipetaPorca decimal(18,2) NULL,
    PipetaLeitoa decimal(18,2) NULL,
    CAT decimal(18,2) NULL,
    Ativo bit NOT NULL DEFAULT 1,
    IdUsuario int NOT NULL
)
GO

-- Registro das exclusões de pedido fixo: DiaSemana guarda o nome do dia.
CREATE TABLE dbo.TblPedidoFixoExcluir (
    IdExclusao int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IdPedido int NOT NULL,
    Data datetime NOT NULL,
    Hora varchar(10) NULL,
    IdUsuario int NULL,
    Tipo varchar(2) NULL,
    Quantidade decimal(18,2) NULL,
    DiaSemana varchar(20) NULL
)
GO

-- Kanban da produção: IdKanban vem de quem insere; o do pedido fixo é o IdPedidoAuto dele.
CREATE TABLE dbo.TblKanban (
    IdKanban int NOT NULL PRIMARY KEY,
    Data datetime NOT NULL,
    IdCliente int NOT NULL,
    IdRaca int NOT NULL,
    Tipo varchar(2) NOT NULL,
    Quantidade decimal(18,2) NOT NULL DEFAULT 0,
    PipetaPorca decimal(18,2) NOT NULL DEFAULT 0,
    PipetaLeitoa decimal(18,2) NOT NULL DEFAULT 0,
    Cateter decimal(18,2) NOT NULL DEFAULT 0,
    Ativo bit NOT NULL DEFAULT 1
)
GO

-- Viagens dos transportadores.
CREATE TABLE dbo.TblTransportadorKm (
    IdKm int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Data datetime NOT NULL,
    IdTransporte int NOT NULL,
    CustoKm decimal(18,2) NOT NULL DEFAULT 0,
    KmSaida decimal(18,2) NOT NULL DEFAULT 0,
    KmChegada decimal(18,2) NOT NULL DEFAULT 0,
    KmDevido decimal(18,2) NOT NULL DEFAULT 0,
    CustoDevido decimal(18,2) NOT NULL DEFAULT 0,
    DoseTrans decimal(18,2) NOT NULL DEFAULT 0,
    TempInicial decimal(18,1) NOT NULL DEFAULT 0,
    TempFinal decimal(18,1) NOT NULL DEFAULT 0
)
GO

-- Configuração de comunicação da central (a linha 1 é a que as telas leem).
CREATE TABLE dbo.TblComunicacao (
    IdComunicacao int NOT NULL PRIMARY KEY,
    CPS varchar(100) NULL,
    Account varchar(100) NULL,
    Code varchar(100) NULL,
    EmailPed varchar(150) NULL,
    SenhaPed varchar(100) NULL,
    EmailVed varchar(150) NULL,
    SenhaVed varchar(100) NULL,
    EmailCr varchar(150) NULL,
    SenhaCr varchar(100) NULL,
    Smtp varchar(150) NULL,
    AtivaSms bit NOT NULL DEFAULT 0,
    AtivaEmail bit NOT NULL DEFAULT 0,
    ComunicadoPed varchar(500) NULL,
    ComunicadoEx varchar(500) NULL,
    ComunicadoReg varchar(500) NULL,
    ComunicadoCr varchar(500) NULL
)
GO

CREATE TABLE dbo.TblSugestaoReclamacao (
    IdSG int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Data datetime NOT NULL,
    Hora varchar(10) NULL,
    IdUsuario int NOT NULL,
    Assunto varchar(150) NULL,
    Descricao varchar(500) NULL,
    Solucao varchar(500) NULL,
    Atendido bit NOT NULL DEFAULT 0,
    DataAtendimento datetime NULL,
    Sugestao bit NOT NULL DEFAULT 0,
    Reclamacao bit NOT NULL DEFAULT 0,
    IdVendas int NULL,
    Lote varchar(200) NULL
)
GO

CREATE PROCEDURE dbo.uspTblKanbanExcluir
    @IdKanban int
AS
BEGIN
    DELETE FROM TblKanban WHERE IdKanban = @IdKanban
    SELECT @IdKanban AS Retorno
END
GO

-- Exclui o pedido fixo e devolve o IdKanban do kanban ligado a ele (o próprio IdPedidoAuto).
CREATE PROCEDURE dbo.uspTblPedidoFixoExcluir
    @IdPedidoAuto int
AS
BEGIN
    DELETE FROM TblPedidoFixo WHERE IdPedidoAuto = @IdPedidoAuto
    SELECT @IdPedidoAuto AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblTransportadorKmInserir
    @Data datetime,
    @IdTransporte int,
    @CustoKm decimal(18,2),
    @KmSaida decimal(18,2),
    @KmChegada decimal(18,2),
    @KmDevido decimal(18,2),
    @CustoDevido decimal(18,2),
    @DoseTrans decimal(18,2),
    @TempInicial decimal(18,1),
    @TempFinal decimal(18,1)
AS
BEGIN
    INSERT INTO TblTransportadorKm (Data, IdTransporte, CustoKm, KmSaida, KmChegada, KmDevido, CustoDevido, DoseTrans, TempInicial, TempFinal)
    VALUES (@Data, @IdTransporte, @CustoKm, @KmSaida, @KmChegada, @KmDevido, @CustoDevido, @DoseTrans, @TempInicial, @TempFinal)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblTransporteKmAlterar
    @IdKm int,
    @Data datetime,
    @IdTransporte int,
    @CustoKm decimal(18,2),
    @KmSaida decimal(18,2),
    @KmChegada decimal(18,2),
    @KmDevido decimal(18,2),
    @CustoDevido decimal(18,2),
    @DoseTrans decimal(18,2),
    @TempInicial decimal(18,1),
    @TempFinal decimal(18,1)
AS
BEGIN
    UPDATE TblTransportadorKm SET Data = @Data, IdTransporte = @IdTransporte, CustoKm = @CustoKm, KmSaida = @KmSaida,
        KmChegada = @KmChegada, KmDevido = @KmDevido, CustoDevido = @CustoDevido, DoseTrans = @DoseTrans,
        TempInicial = @TempInicial, TempFinal = @TempFinal
    WHERE IdKm = @IdKm
    SELECT @IdKm AS Retorno
END
GO

-- Viagens dos transportadores do usuário, pelo nome do transportador e pelo período.
CREATE PROCEDURE dbo.uspTblTransportadorKmConsultarPorNomeApp
    @Nome varchar(100),
    @Data1 datetime,
    @Data2 datetime,
    @IdUsuario int
AS
BEGIN
    SELECT km.IdKm, km.Data, km.IdTransporte, km.CustoKm, km.KmSaida, km.KmChegada, km.KmDevido, km.CustoDevido,
        tra.NomeTransporte, km.DoseTrans, km.TempInicial, km.TempFinal
    FROM TblTransportadorKm AS km
    INNER JOIN TblTransportador AS tra ON km.IdTransporte = tra.IdTransporte
    WHERE tra.NomeTransporte LIKE '%' + @Nome + '%' AND km.Data BETWEEN @Data1 AND @Data2 AND tra.IdUsuario = @IdUsuario
    ORDER BY km.Data DESC, km.IdKm DESC
END
GO

-- Clientes ----------------------------------------------------------------------------------------

CREATE PROCEDURE dbo.uspTblClienteInserir
    @ClienteFornecedor varchar(150),
    @CpfCnpj varchar(20),
    @Endereco varchar(150),
    @Cidade varchar(100),
    @Estado varchar(2),
    @TelR varchar(20),
    @TelC varchar(20),
    @TelC2 varchar(20),
    @IdRaca int,
    @PrecoT decimal(18,2),
    @PrecoPc decimal(18,2),
    @PrecoSERV decimal(18,2),
    @PrecoSERV2 decimal(18,2),
    @PipetaPorca decimal(18,2),
    @PipetaLeitoa decimal(18,2),
    @Cateter decimal(18,2),
    @IdTransporte int,
    @IdEntrega varchar(10),
    @IdVinculacao int,
    @Email varchar(150),
    @CompradorSemen bit,
    @IdUsuario int,
    @Sms bit,
    @Ativo bit
AS
BEGIN
    INSERT INTO TblCliente (ClienteFornecedor, CpfCnpj, Endereco, Cidade, Estado, TelR, TelC, TelC2, IdRaca, PrecoT, PrecoPc,
        PrecoSERV, PrecoSERV2, PipetaPorca, PipetaLeitoa, Cateter, IdTransporte, IdEntrega, IdVinculacao, Email, CompradorSemen,
        IdUsuario, Sms, Ativo)
    VALUES (@ClienteFornecedor, @CpfCnpj, @Endereco, @Cidade, @Estado, @TelR, @TelC, @TelC2, @IdRaca, @PrecoT, @PrecoPc,
        @PrecoSERV, @PrecoSERV2, @PipetaPorca, @PipetaLeitoa, @Cateter, @IdTransporte, @IdEntrega, @IdVinculacao, @Email, @CompradorSemen,
        @IdUsuario, @Sms, @Ativo)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblClienteAppVersaoAlterar
    @IdCliente int,
    @AppVersao varchar(20)
AS
BEGIN
    UPDATE TblCliente SET AppVersao = @AppVersao WHERE IdCliente = @IdCliente
    SELECT @IdCliente AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblClienteDadosAlterar
    @IdCliente int,
    @Email varchar(150),
    @Email2 varchar(150),
    @TelC varchar(20),
    @TelC2 varchar(20)
AS
BEGIN
    UPDATE TblCliente SET Email = @Email, Email2 = @Email2, TelC = @TelC, TelC2 = @TelC2 WHERE IdCliente = @IdCliente
    SELECT @IdCliente AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblClienteAlterar
    @IdCliente int,
    @ClienteFornecedor varchar(150),
    @CpfCnpj varchar(20),
    @Endereco varchar(150),
    @Cidade varchar(100),
    @Estado varchar(2),
    @TelR varchar(20),
    @TelC varchar(20),
    @TelC2 varchar(20),
    @IdRaca int,
    @PrecoT decimal(18,2),
    @PrecoPc decimal(18,2),
    @PrecoSERV decimal(18,2),
    @PrecoSERV2 decimal(18,2),
    @PipetaPorca decimal(18,2),
    @PipetaLeitoa decimal(18,2),
    @Cateter decimal(18,2),
    @IdTransporte int,
    @IdEntrega varchar(10),
    @IdVinculacao int,
    @Email varchar(150),
    @CompradorSemen bit,
    @IdUsuario int,
    @Sms bit,
    @Ativo bit
AS
BEGIN
    UPDATE TblCliente SET ClienteFornecedor = @ClienteFornecedor, CpfCnpj = @CpfCnpj, Endereco = @Endereco, Cidade = @Cidade,
        Estado = @Estado, TelR = @TelR, TelC = @TelC, TelC2 = @TelC2, IdRaca = @IdRaca, PrecoT = @PrecoT, PrecoPc = @PrecoPc,
        PrecoSERV = @PrecoSERV, PrecoSERV2 = @PrecoSERV2, PipetaPorca = @PipetaPorca, PipetaLeitoa = @PipetaLeitoa,
        Cateter = @Cateter, IdTransporte = @IdTransporte, IdEntrega = @IdEntrega, IdVinculacao = @IdVinculacao, Email = @Email,
        CompradorSemen = @CompradorSemen, IdUsuario = @IdUsuario, Sms = @Sms, Ativo = @Ativo
    WHERE IdCliente = @IdCliente
    SELECT @IdCliente AS Retorno
END
GO

-- Alteração em massa dos clientes da vinculação @Destino: raça, transportador, vinculação, Sms e
-- Ativo passam a ser os dados; devolve quantos clientes mudaram.
CREATE PROCEDURE dbo.uspTblClienteAlterar2
    @Destino int,
    @IdRaca int,
    @IdTransporte int,
    @IdVinculacao int,
    @Sms bit,
    @Ativo bit
AS
BEGIN
    UPDATE TblCliente SET IdRaca = @IdRaca, IdTransporte = @IdTransporte, IdVinculacao = @IdVinculacao, Sms = @Sms, Ativo = @Ativo
    WHERE IdVinculacao = @Destino
    SELECT @@ROWCOUNT AS Retorno
END
GO

-- Alteração em massa dos preços dos clientes da vinculação @Destino; devolve quantos mudaram.
CREATE PROCEDURE dbo.uspTblClienteAlterar3
    @Destino int,
    @PrecoT decimal(18,2),
    @PrecoPc decimal(18,2),
    @PrecoSERV decimal(18,2),
    @PrecoSERV2 decimal(18,2),
    @PipetaPorca decimal(18,2),
    @PipetaLeitoa decimal(18,2),
    @Cateter decimal(18,2)
AS
BEGIN
    UPDATE TblCliente SET PrecoT = @PrecoT, PrecoPc = @PrecoPc, PrecoSERV = @PrecoSERV, PrecoSERV2 = @PrecoSERV2,
        PipetaPorca = @PipetaPorca, PipetaLeitoa = @PipetaLeitoa, Cateter = @Cateter
    WHERE IdVinculacao = @Destino
    SELECT @@ROWCOUNT AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblClienteExcluir
    @IdCliente int
AS
BEGIN
    DELETE FROM TblCliente WHERE IdCliente = @IdCliente
    SELECT @IdCliente AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblClienteConsultaPorId
    @IdCliente int
AS
BEGIN
    SELECT cli.IdCliente, cli.ClienteFornecedor, cli.CpfCnpj, cli.Endereco, cli.Cidade, cli.Estado, cli.TelR, cli.TelC, cli.TelC2,
        cli.IdRaca, cli.PrecoT, cli.PrecoPc, cli.PrecoSERV, cli.PrecoSERV2, cli.PipetaPorca, cli.PipetaLeitoa, cli.Cateter,
        cli.IdTransporte, cli.IdEntrega, cli.IdVinculacao, cli.Email, cli.CompradorSemen, cli.IdUsuario, usu.NomeUsuario,
        ISNULL(cli.Sms, 0) AS Sms, cli.Ativo
    FROM TblCliente AS cli
    LEFT JOIN TblUsuarios AS usu ON cli.IdUsuario = usu.IdUsuario
    WHERE cli.IdCliente = @IdCliente
END
GO

-- Usuários ----------------------------------------------------------------------------------------

CREATE PROCEDURE dbo.uspTblUsuarioInserir
    @Habilitacao varchar(50),
    @NomeUsuario varchar(100),
    @Senha varchar(50),
    @Ativo bit
AS
BEGIN
    INSERT INTO TblUsuarios (Habilitacao, NomeUsuario, Senha, Ativo) VALUES (@Habilitacao, @NomeUsuario, @Senha, @Ativo)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblUsuarioAlterar
    @IdUsuario int,
    @Habilitacao varchar(50),
    @NomeUsuario varchar(100),
    @Senha varchar(50),
    @Ativo bit
AS
BEGIN
    UPDATE TblUsuarios SET Habilitacao = @Habilitacao, NomeUsuario = @NomeUsuario, Senha = @Senha, Ativo = @Ativo
    WHERE IdUsuario = @IdUsuario
    SELECT @IdUsuario AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblUsuarioExcluir
    @IdUsuario int
AS
BEGIN
    DELETE FROM TblUsuarios WHERE IdUsuario = @IdUsuario
    SELECT @IdUsuario AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblUsuarioConsultarPorNome
    @Nome varchar(100)
AS
BEGIN
    SELECT IdUsuario, Habilitacao, NomeUsuario, Senha, Ativo FROM TblUsuarios
    WHERE NomeUsuario LIKE '%' + @Nome + '%'
    ORDER BY NomeUsuario
END
GO

-- Vinculações -------------------------------------------------------------------------------------

CREATE PROCEDURE dbo.uspTblVinculacaoInserir
    @Nome varchar(100),
    @Ativo bit
AS
BEGIN
    INSERT INTO TblVinculacao (Nome, Ativo) VALUES (@Nome, @Ativo)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblVinculacaoAlterar
    @IdVinculacao int,
    @Nome varchar(100),
    @Ativo bit
AS
BEGIN
    UPDATE TblVinculacao SET Nome = @Nome, Ativo = @Ativo WHERE IdVinculacao = @IdVinculacao
    SELECT @IdVinculacao AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblVinculacaoExcluir
    @IdVinculacao int
AS
BEGIN
    DELETE FROM TblVinculacao WHERE IdVinculacao = @IdVinculacao
    SELECT @IdVinculacao AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblVinculacaoConsultarPorNome
    @Nome varchar(100)
AS
BEGIN
    SELECT IdVinculacao, Nome, Ativo FROM TblVinculacao WHERE Nome LIKE '%' + @Nome + '%' ORDER BY Nome
END
GO

CREATE PROCEDURE dbo.uspTblVinculacaoConsultaPorId
    @IdVinculacao int
AS
BEGIN
    SELECT IdVinculacao, Nome, Ativo FROM TblVinculacao WHERE IdVinculacao = @IdVinculacao
END
GO

-- Raças -------------------------------------------------------------------------------------------

CREATE PROCEDURE dbo.uspTblRacaInserir
    @Nome varchar(50),
    @Ativo bit
AS
BEGIN
    INSERT INTO TblRacas (Nome, Ativo) VALUES (@Nome, @Ativo)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblRacaAlterar
    @IdRaca int,
    @Nome varchar(50),
    @Ativo bit
AS
BEGIN
    UPDATE TblRacas SET Nome = @Nome, Ativo = @Ativo WHERE IdRaca = @IdRaca
    SELECT @IdRaca AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblRacaExcluir
    @IdRaca int
AS
BEGIN
    DELETE FROM TblRacas WHERE IdRaca = @IdRaca
    SELECT @IdRaca AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblRacaConsultarPorNome
    @Nome varchar(50)
AS
BEGIN
    SELECT IdRaca, Nome, Ativo FROM TblRacas WHERE Nome LIKE '%' + @Nome + '%' ORDER BY Nome
END
GO

CREATE PROCEDURE dbo.uspTblRacaConsultaPorId
    @IdRaca int
AS
BEGIN
    SELECT IdRaca, Nome, Ativo FROM TblRacas WHERE IdRaca = @IdRaca
END
GO

-- Transportadores e viagens -----------------------------------------------------------------------

CREATE PROCEDURE dbo.uspTblTransportadorInserir
    @NomeTransporte varchar(100),
    @CNPJ varchar(20),
    @CustoKm decimal(18,2),
    @Ativo bit
AS
BEGIN
    INSERT INTO TblTransportador (NomeTransporte, CNPJ, CustoKm, Ativo) VALUES (@NomeTransporte, @CNPJ, @CustoKm, @Ativo)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblTransportadorAlterar
    @IdTransporte int,
    @NomeTransporte varchar(100),
    @CNPJ varchar(20),
    @CustoKm decimal(18,2),
    @Ativo bit
AS
BEGIN
    UPDATE TblTransportador SET NomeTransporte = @NomeTransporte, CNPJ = @CNPJ, CustoKm = @CustoKm, Ativo = @Ativo
    WHERE IdTransporte = @IdTransporte
    SELECT @IdTransporte AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblTransportadorExcluir
    @IdTransporte int
AS
BEGIN
    DELETE FROM TblTransportador WHERE IdTransporte = @IdTransporte
    SELECT @IdTransporte AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblTransportadorConsultarPorNome
    @NomeTransporte varchar(100)
AS
BEGIN
    SELECT IdTransporte, NomeTransporte, CNPJ, CustoKm, Ativo FROM TblTransportador
    WHERE NomeTransporte LIKE '%' + @NomeTransporte + '%'
    ORDER BY NomeTransporte
END
GO

CREATE PROCEDURE dbo.uspTransportadorPorId
    @IdTransporte int
AS
BEGIN
    SELECT IdTransporte, NomeTransporte, CNPJ, CustoKm, Ativo FROM TblTransportador WHERE IdTransporte = @IdTransporte
END
GO

CREATE PROCEDURE dbo.uspTblTransporteKmAlterar2
    @IdKm int,
    @TempInicial decimal(18,1),
    @TempFinal decimal(18,1)
AS
BEGIN
    UPDATE TblTransportadorKm SET TempInicial = @TempInicial, TempFinal = @TempFinal WHERE IdKm = @IdKm
    SELECT @IdKm AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblTransportadorKmExcluir
    @IdKm int
AS
BEGIN
    DELETE FROM TblTransportadorKm WHERE IdKm = @IdKm
    SELECT @IdKm AS Retorno
END
GO

-- Viagens de um transportador no período, da mais antiga à mais nova.
CREATE PROCEDURE dbo.uspTblTransporteKmConsultarPorId
    @IdTransporte int,
    @Data1 datetime,
    @Data2 datetime
AS
BEGIN
    SELECT km.IdKm, km.Data, tra.NomeTransporte, km.CustoKm, km.KmSaida, km.KmChegada, km.KmDevido, km.CustoDevido,
        km.DoseTrans, km.TempInicial, km.TempFinal
    FROM TblTransportadorKm AS km
    INNER JOIN TblTransportador AS tra ON km.IdTransporte = tra.IdTransporte
    WHERE km.IdTransporte = @IdTransporte AND km.Data BETWEEN @Data1 AND @Data2
    ORDER BY km.Data, km.IdKm
END
GO

-- Produtos, ração, estoque, compras e vendas ------------------------------------------------------

-- Ração comprada de um fornecedor (cliente).
CREATE TABLE dbo.TblRacao (
    IdRacao int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Data datetime NOT NULL,
    IdCliente int NOT NULL,
    IdTipoRacao int NOT NULL,
    ValorPorKg decimal(18,2) NOT NULL DEFAULT 0,
    Quantidade decimal(18,2) NOT NULL DEFAULT 0,
    ValorNotaFiscal decimal(18,2) NOT NULL DEFAULT 0
)
GO

CREATE TABLE dbo.TblCompras (
    IdCompra int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Data datetime NOT NULL,
    NumeroNota decimal(18,0) NOT NULL,
    IdCliente int NOT NULL,
    ValorNota decimal(18,2) NOT NULL DEFAULT 0
)
GO

-- Venda de produtos (não de doses).
CREATE TABLE dbo.TblVendas (
    IdVenda int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Data datetime NOT NULL,
    IdProduto int NOT NULL,
    Preco decimal(18,2) NOT NULL DEFAULT 0,
    IdCliente int NOT NULL,
    Quantidade decimal(18,2) NOT NULL DEFAULT 0,
    ValorTotal decimal(18,2) NOT NULL DEFAULT 0
)
GO

CREATE PROCEDURE dbo.uspTblProdutoInserir
    @Produto varchar(100),
    @Preco decimal(18,2),
    @Ativo bit
AS
BEGIN
    INSERT INTO TblProdutos (Produto, Preco, Ativo) VALUES (@Produto, @Preco, @Ativo)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblProdutoAlterar
    @IdProduto int,
    @Produto varchar(100),
    @Preco decimal(18,2),
    @Ativo bit
AS
BEGIN
    UPDATE TblProdutos SET Produto = @Produto, Preco = @Preco, Ativo = @Ativo WHERE IdProduto = @IdProduto
    SELECT @IdProduto AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblProdutoExcluir
    @IdProduto int
AS
BEGIN
    DELETE FROM TblProdutos WHERE IdProduto = @IdProduto
    SELECT @IdProduto AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblProdutoConsultarPorNome
    @Nome varchar(100)
AS
BEGIN
    SELECT IdProduto, Produto, Preco, Ativo FROM TblProdutos WHERE Produto LIKE '%' + @Nome + '%' ORDER BY Produto
END
GO

CREATE PROCEDURE dbo.uspTblRacaoInserir
    @Data datetime,
    @IdCliente int,
    @IdTipoRacao int,
    @ValorPorKg decimal(18,2),
    @Quantidade decimal(18,2),
    @ValorNotaFiscal decimal(18,2)
AS
BEGIN
    INSERT INTO TblRacao (Data, IdCliente, IdTipoRacao, ValorPorKg, Quantidade, ValorNotaFiscal)
    VALUES (@Data, @IdCliente, @IdTipoRacao, @ValorPorKg, @Quantidade, @ValorNotaFiscal)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblRacaoAlterar
    @IdRacao int,
    @Data datetime,
    @IdCliente int,
    @IdTipoRacao int,
    @ValorPorKg decimal(18,2),
    @Quantidade decimal(18,2),
    @ValorNotaFiscal decimal(18,2)
AS
BEGIN
    UPDATE TblRacao SET Data = @Data, IdCliente = @IdCliente, IdTipoRacao = @IdTipoRacao, ValorPorKg = @ValorPorKg,
        Quantidade = @Quantidade, ValorNotaFiscal = @ValorNotaFiscal
    WHERE IdRacao = @IdRacao
    SELECT @IdRacao AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblRacaoExcluir
    @IdRacao int
AS
BEGIN
    DELETE FROM TblRacao WHERE IdRacao = @IdRacao
    SELECT @IdRacao AS Retorno
END
GO

-- Compras de ração pelo nome do fornecedor, da mais nova à mais antiga.
CREATE PROCEDURE dbo.uspTblRacaoConsultarPorNome
    @Nome varchar(150)
AS
BEGIN
    SELECT rac.IdRacao, rac.Data, rac.IdCliente, cli.ClienteFornecedor, rac.IdTipoRacao, tip.NomeRacao, rac.ValorPorKg,
        rac.Quantidade, rac.ValorNotaFiscal
    FROM TblRacao AS rac
    INNER JOIN TblCliente AS cli ON rac.IdCliente = cli.IdCliente
    INNER JOIN TblTipoRacao AS tip ON rac.IdTipoRacao = tip.IdTipoRacao
    WHERE cli.ClienteFornecedor LIKE '%' + @Nome + '%'
    ORDER BY rac.Data DESC, rac.IdRacao DESC
END
GO

CREATE PROCEDURE dbo.uspTblEstoqueInserir
    @Data datetime,
    @IdReprodutor int,
    @TipoDose varchar(2),
    @LoteT decimal(18,2),
    @LotePc decimal(18,2),
    @Estoque decimal(18,2)
AS
BEGIN
    INSERT INTO TblEstoque (Data, IdReprodutor, TipoDose, LoteT, LotePc, Estoque)
    VALUES (@Data, @IdReprodutor, @TipoDose, @LoteT, @LotePc, @Estoque)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblEstoqueAlterar
    @IdColeta int,
    @Estoque decimal(18,2)
AS
BEGIN
    UPDATE TblEstoque SET Estoque = @Estoque WHERE IdColeta = @IdColeta
    SELECT @IdColeta AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblEstoqueExcluir
    @IdColeta int
AS
BEGIN
    DELETE FROM TblEstoque WHERE IdColeta = @IdColeta
    SELECT @IdColeta AS Retorno
END
GO

-- Todos os lotes dos reprodutores cuja tatuagem contém @Nome, do mais novo ao mais antigo.
CREATE PROCEDURE dbo.uspTblEstoqueConsultarPorNome
    @Nome varchar(50)
AS
BEGIN
    SELECT IdColeta, Data, IdReprodutor, Brinco, TipoDose, LoteT, LotePc, Estoque FROM View_EstoqueVenda
    WHERE Tatuagem LIKE '%' + @Nome + '%'
    ORDER BY Data DESC, IdColeta DESC
END
GO

-- Os mesmos lotes, só os que ainda têm doses em estoque.
CREATE PROCEDURE dbo.uspTblEstoqueConsultarPorNome2
    @Nome varchar(50)
AS
BEGIN
    SELECT IdColeta, Data, IdReprodutor, Brinco, TipoDose, LoteT, LotePc, Estoque FROM View_EstoqueVenda
    WHERE Tatuagem LIKE '%' + @Nome + '%' AND Estoque > 0
    ORDER BY Data DESC, IdColeta DESC
END
GO

CREATE PROCEDURE dbo.uspTblEstoqueConsultarPorId
    @IdColeta int
AS
BEGIN
    SELECT IdColeta, Estoque FROM TblEstoque WHERE IdColeta = @IdColeta
END
GO

CREATE PROCEDURE dbo.uspTblCompraInserir
    @Data datetime,
    @IdCliente int,
    @NumeroNota decimal(18,0),
    @ValorNota decimal(18,2)
AS
BEGIN
    INSERT INTO TblCompras (Data, IdCliente, NumeroNota, ValorNota) VALUES (@Data, @IdCliente, @NumeroNota, @ValorNota)
    SELECT @@IDENTITY AS Retorno
END
GO

-- @Causa chega com o mesmo IdCliente e não é usado.
CREATE PROCEDURE dbo.uspTblCompraAlterar
    @IdCompra int,
    @IdCliente int,
    @Data datetime,
    @NumeroNota decimal(18,0),
    @Causa int = NULL,
    @ValorNota decimal(18,2)
AS
BEGIN
    UPDATE TblCompras SET IdCliente = @IdCliente, Data = @Data, NumeroNota = @NumeroNota, ValorNota = @ValorNota
    WHERE IdCompra = @IdCompra
    SELECT @IdCompra AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblCompraExcluir
    @IdCompra int
AS
BEGIN
    DELETE FROM TblCompras WHERE IdCompra = @IdCompra
    SELECT @IdCompra AS Retorno
END
GO

-- Compras pelo nome do fornecedor, da mais nova à mais antiga.
CREATE PROCEDURE dbo.uspTblCompraConsultarPorNome
    @Nome varchar(150)
AS
BEGIN
    SELECT com.IdCompra, com.Data, com.NumeroNota, com.IdCliente, cli.ClienteFornecedor, com.ValorNota
    FROM TblCompras AS com
    INNER JOIN TblCliente AS cli ON com.IdCliente = cli.IdCliente
    WHERE cli.ClienteFornecedor LIKE '%' + @Nome + '%'
    ORDER BY com.Data DESC, com.IdCompra DESC
END
GO

CREATE PROCEDURE dbo.uspTblVendaInserir
    @Data datetime,
    @IdProduto int,
    @Preco decimal(18,2),
    @IdCliente int,
    @Quantidade decimal(18,2),
    @ValorTotal decimal(18,2)
AS
BEGIN
    INSERT INTO TblVendas (Data, IdProduto, Preco, IdCliente, Quantidade, ValorTotal)
    VALUES (@Data, @IdProduto, @Preco, @IdCliente, @Quantidade, @ValorTotal)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblVendaAlterar
    @IdVenda int,
    @Data datetime,
    @IdProduto int,
    @Preco decimal(18,2),
    @IdCliente int,
    @Quantidade decimal(18,2),
    @ValorTotal decimal(18,2)
AS
BEGIN
    UPDATE TblVendas SET Data = @Data, IdProduto = @IdProduto, Preco = @Preco, IdCliente = @IdCliente,
        Quantidade = @Quantidade, ValorTotal = @ValorTotal
    WHERE IdVenda = @IdVenda
    SELECT @IdVenda AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblVendaExcluir
    @IdVenda int
AS
BEGIN
    DELETE FROM TblVendas WHERE IdVenda = @IdVenda
    SELECT @IdVenda AS Retorno
END
GO

-- Vendas do período aos clientes cujo nome contém @Nome, por data.
CREATE PROCEDURE dbo.uspTblVendaConsultarPorNome
    @Data1 datetime,
    @Data2 datetime,
    @Nome varchar(150)
AS
BEGIN
    SELECT ven.IdVenda, ven.Data, ven.IdProduto, pro.Produto, ven.Preco, ven.IdCliente, cli.ClienteFornecedor, ven.Quantidade,
        ven.ValorTotal
    FROM TblVendas AS ven
    INNER JOIN TblProdutos AS pro ON ven.IdProduto = pro.IdProduto
    INNER JOIN TblCliente AS cli ON ven.IdCliente = cli.IdCliente
    WHERE ven.Data BETWEEN @Data1 AND @Data2 AND cli.ClienteFornecedor LIKE '%' + @Nome + '%'
    ORDER BY ven.Data, ven.IdVenda
END
GO

-- Reprodutores: entrada, bloqueios, descartes, transferências, restrições e índices ---------------

CREATE TABLE dbo.TblBloqueio (
    IdBloqueio int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Data datetime NOT NULL,
    IdReprodutor int NOT NULL,
    Causa int NOT NULL,
    BBloqueio bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE dbo.TblDescarte (
    IdDescarte int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Data datetime NOT NULL,
    IdReprodutor int NOT NULL,
    Causa int NOT NULL
)
GO

-- Reprodutor que um cliente não recebe na data de produção.
CREATE TABLE dbo.TblReprodutorRestricaoFixa (
    IdRestricaoFixa int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IdCliente int NOT NULL,
    IdReprodutor int NOT NULL,
    DataProducao datetime NOT NULL
)
GO

-- Restrição de disponibilidade de um reprodutor para um cliente, ligada ou desligada.
CREATE TABLE dbo.TblReprodutorRestricaoDisp (
    IdRestricaoDisp int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IdCliente int NOT NULL,
    IdReprodutor int NOT NULL,
    AtivaRestricao bit NOT NULL DEFAULT 1
)
GO

-- Quantidade de doses de um reprodutor reservada a um cliente numa data.
CREATE TABLE dbo.TblReprodutorRestricaoCobertura (
    IdRestricaoCobertura int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IdCliente int NOT NULL,
    IdReprodutor int NOT NULL,
    Qnd decimal(18,2) NOT NULL DEFAULT 0,
    Data datetime NOT NULL,
    Tipo varchar(2) NULL
)
GO

CREATE TABLE dbo.TblIndices (
    IdIndices int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nome varchar(100) NULL,
    DosesPorSemana decimal(18,2) NOT NULL DEFAULT 0,
    DosesColetaT decimal(18,2) NOT NULL DEFAULT 0,
    DosesColetaPc decimal(18,2) NOT NULL DEFAULT 0,
    DoseConcentracaoT decimal(18,2) NOT NULL DEFAULT 0,
    DoseConcentracaoPc decimal(18,2) NOT NULL DEFAULT 0,
    DosesMachoAno decimal(18,2) NOT NULL DEFAULT 0,
    PorcentagemDescarte decimal(18,2) NOT NULL DEFAULT 0,
    VolT decimal(18,2) NOT NULL DEFAULT 0,
    VolPc decimal(18,2) NOT NULL DEFAULT 0
)
GO

CREATE PROCEDURE dbo.uspTblEntradaReprodutorInserir
    @Brinco int,
    @Tatuagem varchar(50),
    @DataEntrada datetime,
    @DataNascimento datetime,
    @IdRaca int,
    @IdCliente int,
    @Ativo bit,
    @Iniciante bit,
    @Bloqueado bit
AS
BEGIN
    INSERT INTO TblEntradaReprodutor (Brinco, Tatuagem, DataEntrada, DataNascimento, IdRaca, IdCliente, Ativo, Iniciante, Bloqueado)
    VALUES (@Brinco, @Tatuagem, @DataEntrada, @DataNascimento, @IdRaca, @IdCliente, @Ativo, @Iniciante, @Bloqueado)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblEntradaReprodutorAlterar
    @IdReprodutor int,
    @Brinco int,
    @Tatuagem varchar(50),
    @DataEntrada datetime,
    @DataNascimento datetime,
    @IdRaca int,
    @IdCliente int,
    @Ativo bit,
    @Iniciante bit,
    @Bloqueado bit
AS
BEGIN
    UPDATE TblEntradaReprodutor SET Brinco = @Brinco, Tatuagem = @Tatuagem, DataEntrada = @DataEntrada,
        DataNascimento = @DataNascimento, IdRaca = @IdRaca, IdCliente = @IdCliente, Ativo = @Ativo, Iniciante = @Iniciante,
        Bloqueado = @Bloqueado
    WHERE IdReprodutor = @IdReprodutor
    SELECT @IdReprodutor AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblEntradaReprodutorAlterar2
    @IdReprodutor int,
    @Iniciante bit
AS
BEGIN
    UPDATE TblEntradaReprodutor SET Iniciante = @Iniciante WHERE IdReprodutor = @IdReprodutor
    SELECT @IdReprodutor AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblEntradaReprodutorExcluir
    @IdReprodutor int
AS
BEGIN
    DELETE FROM TblEntradaReprodutor WHERE IdReprodutor = @IdReprodutor
    SELECT @IdReprodutor AS Retorno
END
GO

-- Entradas do período pela tatuagem, com a raça e o cliente de origem.
CREATE PROCEDURE dbo.uspTblEntradaReprodutorConsultarPorNome
    @Data1 datetime,
    @Data2 datetime,
    @Nome varchar(50)
AS
BEGIN
    SELECT rep.IdReprodutor, rep.Brinco, rep.Tatuagem, rep.DataEntrada, rep.DataNascimento, rep.IdRaca, rac.Nome, rep.IdCliente,
        cli.ClienteFornecedor, rep.Ativo, rep.Iniciante, rep.Bloqueado
    FROM TblEntradaReprodutor AS rep
    INNER JOIN TblRacas AS rac ON rep.IdRaca = rac.IdRaca
    LEFT JOIN TblCliente AS cli ON rep.IdCliente = cli.IdCliente
    WHERE rep.DataEntrada BETWEEN @Data1 AND @Data2 AND rep.Tatuagem LIKE '%' + @Nome + '%'
    ORDER BY rep.DataEntrada, rep.Brinco
END
GO

-- Entradas do período pelo número do brinco.
CREATE PROCEDURE dbo.uspTblEntradaReprodutorConsultarPorId
    @Data1 datetime,
    @Data2 datetime,
    @Brinco int
AS
BEGIN
    SELECT rep.IdReprodutor, rep.Brinco, rep.Tatuagem, rep.DataEntrada, rep.DataNascimento, rep.IdRaca, rac.Nome, rep.IdCliente,
        cli.ClienteFornecedor, rep.Ativo, rep.Iniciante, rep.Bloqueado
    FROM TblEntradaReprodutor AS rep
    INNER JOIN TblRacas AS rac ON rep.IdRaca = rac.IdRaca
    LEFT JOIN TblCliente AS cli ON rep.IdCliente = cli.IdCliente
    WHERE rep.DataEntrada BETWEEN @Data1 AND @Data2 AND rep.Brinco = @Brinco
    ORDER BY rep.DataEntrada
END
GO

CREATE PROCEDURE dbo.uspTblBloqueioInserir
    @IdReprodutor int,
    @Data datetime,
    @Causa int,
    @BBloqueio bit
AS
BEGIN
    INSERT INTO TblBloqueio (IdReprodutor, Data, Causa, BBloqueio) VALUES (@IdReprodutor, @Data, @Causa, @BBloqueio)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblBloqueioAlterar
    @IdBloqueio int,
    @Data datetime,
    @IdReprodutor int,
    @Causa int,
    @BBloqueio bit
AS
BEGIN
    UPDATE TblBloqueio SET Data = @Data, IdReprodutor = @IdReprodutor, Causa = @Causa, BBloqueio = @BBloqueio
    WHERE IdBloqueio = @IdBloqueio
    SELECT @IdBloqueio AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblBloqueioExcluir
    @IdBloqueio int
AS
BEGIN
    DELETE FROM TblBloqueio WHERE IdBloqueio = @IdBloqueio
    SELECT @IdBloqueio AS Retorno
END
GO

-- Bloqueios do período pela tatuagem do reprodutor, com a causa e a raça.
CREATE PROCEDURE dbo.uspTblBloqueioConsultarPorNome
    @Data1 datetime,
    @Data2 datetime,
    @Nome varchar(50)
AS
BEGIN
    SELECT blo.IdBloqueio, blo.Data, blo.IdReprodutor, rep.Brinco, blo.Causa, cau.Causas, blo.BBloqueio, rac.Nome
    FROM TblBloqueio AS blo
    INNER JOIN TblEntradaReprodutor AS rep ON blo.IdReprodutor = rep.IdReprodutor
    INNER JOIN TblRacas AS rac ON rep.IdRaca = rac.IdRaca
    INNER JOIN TblBloqueioCausas AS cau ON blo.Causa = cau.IdCausas
    WHERE blo.Data BETWEEN @Data1 AND @Data2 AND rep.Tatuagem LIKE '%' + @Nome + '%'
    ORDER BY blo.Data, blo.IdBloqueio
END
GO

-- Bloqueios do período pelo brinco do reprodutor.
CREATE PROCEDURE dbo.uspTblBloqueioConsultarPorId
    @Data1 datetime,
    @Data2 datetime,
    @Nome varchar(50)
AS
BEGIN
    SELECT blo.IdBloqueio, blo.Data, blo.IdReprodutor, rep.Brinco, blo.Causa, cau.Causas, blo.BBloqueio, rac.Nome
    FROM TblBloqueio AS blo
    INNER JOIN TblEntradaReprodutor AS rep ON blo.IdReprodutor = rep.IdReprodutor
    INNER JOIN TblRacas AS rac ON rep.IdRaca = rac.IdRaca
    INNER JOIN TblBloqueioCausas AS cau ON blo.Causa = cau.IdCausas
    WHERE blo.Data BETWEEN @Data1 AND @Data2 AND rep.Brinco = @Nome
    ORDER BY blo.Data, blo.IdBloqueio
END
GO

CREATE PROCEDURE dbo.uspTblDescarteInserir
    @Data datetime,
    @IdReprodutor int,
    @Causa int
AS
BEGIN
    INSERT INTO TblDescarte (Data, IdReprodutor, Causa) VALUES (@Data, @IdReprodutor, @Causa)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblDescarteAlterar
    @IdDescarte int,
    @Data datetime,
    @IdReprodutor int,
    @Causa int
AS
BEGIN
    UPDATE TblDescarte SET Data = @Data, IdReprodutor = @IdReprodutor, Causa = @Causa WHERE IdDescarte = @IdDescarte
    SELECT @IdDescarte AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblDescarteExcluir
    @IdDescarte int
AS
BEGIN
    DELETE FROM TblDescarte WHERE IdDescarte = @IdDescarte
    SELECT @IdDescarte AS Retorno
END
GO

-- Descartes do período pela tatuagem do reprodutor, com a causa e a raça.
CREATE PROCEDURE dbo.uspTblDescarteConsultarPorNome
    @Data1 datetime,
    @Data2 datetime,
    @Nome varchar(50)
AS
BEGIN
    SELECT des.IdDescarte, des.Data, des.IdReprodutor, des.Causa, rep.Brinco, cau.CausasDescarte, rac.Nome
    FROM TblDescarte AS des
    INNER JOIN TblEntradaReprodutor AS rep ON des.IdReprodutor = rep.IdReprodutor
    INNER JOIN TblRacas AS rac ON rep.IdRaca = rac.IdRaca
    INNER JOIN TblDescarteCausas AS cau ON des.Causa = cau.IdDescarteCausa
    WHERE des.Data BETWEEN @Data1 AND @Data2 AND rep.Tatuagem LIKE '%' + @Nome + '%'
    ORDER BY des.Data, des.IdDescarte
END
GO

-- Descartes do período pelo brinco do reprodutor.
CREATE PROCEDURE dbo.uspTblDescarteConsultarPorId
    @Data1 datetime,
    @Data2 datetime,
    @Nome varchar(50)
AS
BEGIN
    SELECT des.IdDescarte, des.Data, des.IdReprodutor, rep.Brinco, rac.Nome, des.Causa, cau.CausasDescarte
    FROM TblDescarte AS des
    INNER JOIN TblEntradaReprodutor AS rep ON des.IdReprodutor = rep.IdReprodutor
    INNER JOIN TblRacas AS rac ON rep.IdRaca = rac.IdRaca
    INNER JOIN TblDescarteCausas AS cau ON des.Causa = cau.IdDescarteCausa
    WHERE des.Data BETWEEN @Data1 AND @Data2 AND rep.Brinco = @Nome
    ORDER BY des.Data, des.IdDescarte
END
GO

-- Transferência: bloqueia ou libera o reprodutor.
CREATE PROCEDURE dbo.uspTblTransferenciaReprodutorAlterar
    @IdReprodutor int,
    @Bloqueado bit
AS
BEGIN
    UPDATE TblEntradaReprodutor SET Bloqueado = @Bloqueado WHERE IdReprodutor = @IdReprodutor
    SELECT @IdReprodutor AS Retorno
END
GO

-- Descarte: ativa ou desativa o reprodutor.
CREATE PROCEDURE dbo.uspTblTransferenciaReprodutorAlterar2
    @IdReprodutor int,
    @Ativo bit
AS
BEGIN
    UPDATE TblEntradaReprodutor SET Ativo = @Ativo WHERE IdReprodutor = @IdReprodutor
    SELECT @IdReprodutor AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblReprodutorRestricaoFixaInserir
    @IdCliente int,
    @IdReprodutor int,
    @DataProducao datetime
AS
BEGIN
    INSERT INTO TblReprodutorRestricaoFixa (IdCliente, IdReprodutor, DataProducao) VALUES (@IdCliente, @IdReprodutor, @DataProducao)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblReprodutorRestricaoFixaConsultarNome
    @IdCliente int
AS
BEGIN
    SELECT cli.ClienteFornecedor, res.DataProducao, rep.Tatuagem, rac.Nome, res.IdCliente, res.IdReprodutor
    FROM TblReprodutorRestricaoFixa AS res
    INNER JOIN TblCliente AS cli ON res.IdCliente = cli.IdCliente
    INNER JOIN TblEntradaReprodutor AS rep ON res.IdReprodutor = rep.IdReprodutor
    INNER JOIN TblRacas AS rac ON rep.IdRaca = rac.IdRaca
    WHERE res.IdCliente = @IdCliente
    ORDER BY res.DataProducao, rep.Tatuagem
END
GO

CREATE PROCEDURE dbo.uspTblReprodutorRestricaoFixaExcluir
    @IdReprodutor int,
    @IdCliente int
AS
BEGIN
    DELETE FROM TblReprodutorRestricaoFixa WHERE IdReprodutor = @IdReprodutor AND IdCliente = @IdCliente
    SELECT @@ROWCOUNT AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblReprodutorRestricaoDispInserir
    @IdCliente int,
    @IdReprodutor int,
    @AtivaRestricao bit
AS
BEGIN
    INSERT INTO TblReprodutorRestricaoDisp (IdCliente, IdReprodutor, AtivaRestricao) VALUES (@IdCliente, @IdReprodutor, @AtivaRestricao)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblReprodutorRestricaoDispConsultarNome
    @IdCliente int
AS
BEGIN
    SELECT cli.ClienteFornecedor, rep.Tatuagem, rac.Nome, res.IdCliente, res.IdReprodutor
    FROM TblReprodutorRestricaoDisp AS res
    INNER JOIN TblCliente AS cli ON res.IdCliente = cli.IdCliente
    INNER JOIN TblEntradaReprodutor AS rep ON res.IdReprodutor = rep.IdReprodutor
    INNER JOIN TblRacas AS rac ON rep.IdRaca = rac.IdRaca
    WHERE res.IdCliente = @IdCliente AND res.AtivaRestricao = 1
    ORDER BY rep.Tatuagem
END
GO

CREATE PROCEDURE dbo.uspTblReprodutorRestricaoDispExcluir
    @IdReprodutor int,
    @IdCliente int
AS
BEGIN
    DELETE FROM TblReprodutorRestricaoDisp WHERE IdReprodutor = @IdReprodutor AND IdCliente = @IdCliente
    SELECT @@ROWCOUNT AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblIndiceInserir
    @Nome varchar(100) = NULL
AS
BEGIN
    INSERT INTO TblIndices (Nome) VALUES (@Nome)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblIndiceAlterar
    @IdIndices int,
    @DosesPorSemana decimal(18,2),
    @DosesColetaT decimal(18,2),
    @DosesColetaPc decimal(18,2),
    @DoseConcentracaoT decimal(18,2),
    @DoseConcentracaoPc decimal(18,2),
    @DosesMachoAno decimal(18,2),
    @PorcentagemDescarte decimal(18,2),
    @VolT decimal(18,2),
    @VolPc decimal(18,2)
AS
BEGIN
    UPDATE TblIndices SET DosesPorSemana = @DosesPorSemana, DosesColetaT = @DosesColetaT, DosesColetaPc = @DosesColetaPc,
        DoseConcentracaoT = @DoseConcentracaoT, DoseConcentracaoPc = @DoseConcentracaoPc, DosesMachoAno = @DosesMachoAno,
        PorcentagemDescarte = @PorcentagemDescarte, VolT = @VolT, VolPc = @VolPc
    WHERE IdIndices = @IdIndices
    SELECT @IdIndices AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblIndiceExcluir
    @IdIndices int
AS
BEGIN
    DELETE FROM TblIndices WHERE IdIndices = @IdIndices
    SELECT @IdIndices AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblIndiceConsultarPorNome
    @Nome varchar(100)
AS
BEGIN
    SELECT IdIndices, DosesPorSemana, DosesColetaT, DosesColetaPc, DoseConcentracaoT, DoseConcentracaoPc, DosesMachoAno,
        PorcentagemDescarte, VolT, VolPc
    FROM TblIndices WHERE Nome LIKE '%' + @Nome + '%'
    ORDER BY IdIndices
END
GO

CREATE PROCEDURE dbo.uspTblIndiceConsultaPorId
    @IdIndices int
AS
BEGIN
    SELECT IdIndices, DosesPorSemana, DosesColetaT, DosesColetaPc, DoseConcentracaoT, DoseConcentracaoPc, DosesMachoAno,
        PorcentagemDescarte, VolT, VolPc
    FROM TblIndices WHERE IdIndices = @IdIndices
END
GO

-- Coletas, exames, produção e relatórios de doses ---------------------------------------------------

CREATE TABLE dbo.TblMotilidade (
    IdMotilidade int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IdColeta int NOT NULL,
    VinteQuatro decimal(18,2) NOT NULL DEFAULT 0,
    QuarentaOito decimal(18,2) NOT NULL DEFAULT 0,
    SetentaDuas decimal(18,2) NOT NULL DEFAULT 0,
    Viabilidade varchar(50) NULL,
    Laboratorio varchar(100) NULL
)
GO

CREATE TABLE dbo.TblMorfologia (
    IdMorfologia int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Data datetime NOT NULL,
    IdReprodutor int NOT NULL,
    Acrossoma decimal(18,2) NOT NULL DEFAULT 0,
    Cabeca decimal(18,2) NOT NULL DEFAULT 0,
    Colo decimal(18,2) NOT NULL DEFAULT 0,
    GotaProximal decimal(18,2) NOT NULL DEFAULT 0,
    GotaDistal decimal(18,2) NOT NULL DEFAULT 0,
    PecaIntermediaria decimal(18,2) NOT NULL DEFAULT 0,
    Caudal decimal(18,2) NOT NULL DEFAULT 0,
    Total decimal(18,2) NOT NULL DEFAULT 0,
    Resultado varchar(50) NULL,
    IdColeta int NOT NULL,
    Laboratorio varchar(100) NULL
)
GO

CREATE TABLE dbo.TblMicrobiologico (
    IdMicrobiologico int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Data datetime NOT NULL,
    IdColeta int NOT NULL,
    Valor decimal(18,2) NOT NULL,
    Diagnostico varchar(200) NULL,
    Laboratorio varchar(100) NULL
)
GO

-- Doses pedidas para produção; IdProduzido vem de quem insere.
CREATE TABLE dbo.TblProducao (
    IdProduzido int NOT NULL PRIMARY KEY,
    Data datetime NOT NULL,
    IdRaca int NOT NULL,
    Tipo varchar(2) NOT NULL,
    Quantidade decimal(18,2) NOT NULL DEFAULT 0,
    IdCliente int NULL
)
GO

-- Doses coletadas (produzidas) por raça e tipo.
CREATE TABLE dbo.TblProducaoColeta (
    IdProduzido int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Data datetime NOT NULL,
    IdRaca int NOT NULL,
    Tipo varchar(2) NOT NULL,
    Quantidade decimal(18,2) NOT NULL DEFAULT 0
)
GO

CREATE PROCEDURE dbo.uspTblColetaInserir
    @Hora varchar(10),
    @Data datetime,
    @IdReprodutor int,
    @Temperatura decimal(18,2),
    @Tara decimal(18,2),
    @Peso decimal(18,2),
    @Volume decimal(18,2),
    @Concentracao decimal(18,2),
    @Descarte bit,
    @Tradicional bit,
    @PosCervical bit,
    @DoseTradicional decimal(18,2),
    @DosePosCervical decimal(18,2),
    @ConcentracaoPorDose decimal(18,2),
    @Diluente decimal(18,2),
    @VolumeTotal decimal(18,2),
    @Motilidade decimal(18,2),
    @Descricao varchar(200),
    @SubDescricao varchar(200),
    @TipoDescarte varchar(50)
AS
BEGIN
    INSERT INTO TblColeta (Hora, Data, IdReprodutor, Temperatura, Tara, Peso, Volume, Concentracao, Descarte, Tradicional, PosCervical,
        TipoDose, QNDt, QNDPc, ConcentracaoPorDose, Diluente, VolumeTotal, Motilidade, Descricao, SubDescricao, TipoDescarte)
    VALUES (@Hora, @Data, @IdReprodutor, @Temperatura, @Tara, @Peso, @Volume, @Concentracao, @Descarte, @Tradicional, @PosCervical,
        CASE WHEN @Tradicional = 1 THEN 'T' WHEN @PosCervical = 1 THEN 'Pc' ELSE '' END, @DoseTradicional, @DosePosCervical,
        @ConcentracaoPorDose, @Diluente, @VolumeTotal, @Motilidade, @Descricao, @SubDescricao, @TipoDescarte)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblColetaAlterar
    @IdColeta int,
    @Hora varchar(10),
    @Data datetime,
    @IdReprodutor int,
    @Temperatura decimal(18,2),
    @Tara decimal(18,2),
    @Peso decimal(18,2),
    @Volume decimal(18,2),
    @Concentracao decimal(18,2),
    @Descarte bit,
    @Tradicional bit,
    @PosCervical bit,
    @DoseTradicional decimal(18,2),
    @DosePosCervical decimal(18,2),
    @ConcentracaoPorDose decimal(18,2),
    @Diluente decimal(18,2),
    @VolumeTotal decimal(18,2),
    @Motilidade decimal(18,2),
    @Descricao varchar(200),
    @SubDescricao varchar(200),
    @TipoDescarte varchar(50)
AS
BEGIN
    UPDATE TblColeta SET Hora = @Hora, Data = @Data, IdReprodutor = @IdReprodutor, Temperatura = @Temperatura, Tara = @Tara,
        Peso = @Peso, Volume = @Volume, Concentracao = @Concentracao, Descarte = @Descarte, Tradicional = @Tradicional,
        PosCervical = @PosCervical, TipoDose = CASE WHEN @Tradicional = 1 THEN 'T' WHEN @PosCervical = 1 THEN 'Pc' ELSE '' END,
        QNDt = @DoseTradicional, QNDPc = @DosePosCervical, ConcentracaoPorDose = @ConcentracaoPorDose, Diluente = @Diluente,
        VolumeTotal = @VolumeTotal, Motilidade = @Motilidade, Descricao = @Descricao, SubDescricao = @SubDescricao,
        TipoDescarte = @TipoDescarte
    WHERE IdColeta = @IdColeta
    SELECT @IdColeta AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblColetaExcluir
    @IdColeta int
AS
BEGIN
    DELETE FROM TblColeta WHERE IdColeta = @IdColeta
    SELECT @IdColeta AS Retorno
END
GO

-- Coletas do período pela tatuagem do reprodutor.
CREATE PROCEDURE dbo.uspTblColetaConsultarPorNome
    @Nome varchar(50),
    @Data1 datetime,
    @Data2 datetime
AS
BEGIN
    SELECT col.IdColeta, col.Hora, col.Data, col.IdReprodutor, rep.Brinco, col.Temperatura, col.Tara, col.Peso, col.Volume,
        col.Concentracao, col.Descarte, col.Tradicional, col.PosCervical, col.QNDt AS DoseTradicional, col.QNDPc AS DosePosCervical,
        col.ConcentracaoPorDose, col.Diluente, col.VolumeTotal, col.Motilidade, col.Descricao, col.SubDescricao, col.TipoDescarte
    FROM TblColeta AS col
    INNER JOIN TblEntradaReprodutor AS rep ON col.IdReprodutor = rep.IdReprodutor
    WHERE col.Data BETWEEN @Data1 AND @Data2 AND rep.Tatuagem LIKE '%' + @Nome + '%'
    ORDER BY col.Data, col.IdColeta
END
GO

CREATE PROCEDURE dbo.uspTblMotilidadeInserir
    @IdColeta int,
    @VinteQuatro decimal(18,2),
    @QuarentaOito decimal(18,2),
    @SetentaDuas decimal(18,2),
    @Viabilidade varchar(50),
    @Laboratorio varchar(100)
AS
BEGIN
    INSERT INTO TblMotilidade (IdColeta, VinteQuatro, QuarentaOito, SetentaDuas, Viabilidade, Laboratorio)
    VALUES (@IdColeta, @VinteQuatro, @QuarentaOito, @SetentaDuas, @Viabilidade, @Laboratorio)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblMotilidadeAlterar
    @IdMotilidade int,
    @IdColeta int,
    @VinteQuatro decimal(18,2),
    @QuarentaOito decimal(18,2),
    @SetentaDuas decimal(18,2),
    @Viabilidade varchar(50),
    @Laboratorio varchar(100)
AS
BEGIN
    UPDATE TblMotilidade SET IdColeta = @IdColeta, VinteQuatro = @VinteQuatro, QuarentaOito = @QuarentaOito,
        SetentaDuas = @SetentaDuas, Viabilidade = @Viabilidade, Laboratorio = @Laboratorio
    WHERE IdMotilidade = @IdMotilidade
    SELECT @IdMotilidade AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblMotilidadeExcluir
    @IdMotilidade int
AS
BEGIN
    DELETE FROM TblMotilidade WHERE IdMotilidade = @IdMotilidade
    SELECT @IdMotilidade AS Retorno
END
GO

-- Motilidade das coletas do período pela tatuagem do reprodutor; Coleta é a data da coleta.
CREATE PROCEDURE dbo.uspTblMotilidadeConsultarPorNome
    @Nome varchar(50),
    @Data1 datetime,
    @Data2 datetime
AS
BEGIN
    SELECT mot.IdMotilidade, mot.IdColeta, rep.Brinco, mot.VinteQuatro, mot.QuarentaOito, mot.SetentaDuas, mot.Viabilidade,
        col.Data AS Coleta, rac.Nome, mot.Laboratorio
    FROM TblMotilidade AS mot
    INNER JOIN TblColeta AS col ON mot.IdColeta = col.IdColeta
    INNER JOIN TblEntradaReprodutor AS rep ON col.IdReprodutor = rep.IdReprodutor
    INNER JOIN TblRacas AS rac ON rep.IdRaca = rac.IdRaca
    WHERE col.Data BETWEEN @Data1 AND @Data2 AND rep.Tatuagem LIKE '%' + @Nome + '%'
    ORDER BY col.Data, mot.IdMotilidade
END
GO

CREATE PROCEDURE dbo.uspTblMorfologiaInserir
    @Data datetime,
    @IdReprodutor int,
    @Acrossoma decimal(18,2),
    @Cabeca decimal(18,2),
    @Colo decimal(18,2),
    @GotaProximal decimal(18,2),
    @GotaDistal decimal(18,2),
    @PecaIntermediaria decimal(18,2),
    @Caudal decimal(18,2),
    @Total decimal(18,2),
    @Resultado varchar(50),
    @IdColeta int,
    @Laboratorio varchar(100)
AS
BEGIN
    INSERT INTO TblMorfologia (Data, IdReprodutor, Acrossoma, Cabeca, Colo, GotaProximal, GotaDistal, PecaIntermediaria, Caudal, Total,
        Resultado, IdColeta, Laboratorio)
    VALUES (@Data, @IdReprodutor, @Acrossoma, @Cabeca, @Colo, @GotaProximal, @GotaDistal, @PecaIntermediaria, @Caudal, @Total,
        @Resultado, @IdColeta, @Laboratorio)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblMorfologiaExcluir
    @IdMorfologia int
AS
BEGIN
    DELETE FROM TblMorfologia WHERE IdMorfologia = @IdMorfologia
    SELECT @IdMorfologia AS Retorno
END
GO

-- Morfologias do período pela tatuagem do reprodutor; Coleta é a data da coleta.
CREATE PROCEDURE dbo.uspTblMorfologiaPorNome
    @Nome varchar(50),
    @Data1 datetime,
    @Data2 datetime
AS
BEGIN
    SELECT mor.IdMorfologia, mor.Data, mor.IdReprodutor, rep.Brinco, mor.Acrossoma, mor.Cabeca, mor.Colo, mor.GotaProximal,
        mor.GotaDistal, mor.PecaIntermediaria, mor.Caudal, mor.Total, mor.Resultado, mor.IdColeta, col.Data AS Coleta, rac.Nome,
        mor.Laboratorio
    FROM TblMorfologia AS mor
    INNER JOIN TblEntradaReprodutor AS rep ON mor.IdReprodutor = rep.IdReprodutor
    INNER JOIN TblRacas AS rac ON rep.IdRaca = rac.IdRaca
    LEFT JOIN TblColeta AS col ON mor.IdColeta = col.IdColeta
    WHERE mor.Data BETWEEN @Data1 AND @Data2 AND rep.Tatuagem LIKE '%' + @Nome + '%'
    ORDER BY mor.Data, mor.IdMorfologia
END
GO

CREATE PROCEDURE dbo.uspTblMicrobiologicoInserir
    @Data datetime,
    @IdColeta int,
    @Valor decimal(18,2),
    @Diagnostico varchar(200),
    @Laboratorio varchar(100)
AS
BEGIN
    INSERT INTO TblMicrobiologico (Data, IdColeta, Valor, Diagnostico, Laboratorio) VALUES (@Data, @IdColeta, @Valor, @Diagnostico, @Laboratorio)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblMicrobiologicoExcluir
    @IdMicrobiologico int
AS
BEGIN
    DELETE FROM TblMicrobiologico WHERE IdMicrobiologico = @IdMicrobiologico
    SELECT @IdMicrobiologico AS Retorno
END
GO

-- Exames microbiológicos do período pela tatuagem do reprodutor da coleta.
CREATE PROCEDURE dbo.uspTblMicrobiologicoConsultarPorNome
    @Nome varchar(50),
    @Data1 datetime,
    @Data2 datetime
AS
BEGIN
    SELECT mic.IdMicrobiologico, mic.Data, mic.IdColeta, rep.Brinco, mic.Valor, mic.Diagnostico, col.Data AS Coleta, rac.Nome,
        mic.Laboratorio
    FROM TblMicrobiologico AS mic
    INNER JOIN TblColeta AS col ON mic.IdColeta = col.IdColeta
    INNER JOIN TblEntradaReprodutor AS rep ON col.IdReprodutor = rep.IdReprodutor
    INNER JOIN TblRacas AS rac ON rep.IdRaca = rac.IdRaca
    WHERE mic.Data BETWEEN @Data1 AND @Data2 AND rep.Tatuagem LIKE '%' + @Nome + '%'
    ORDER BY mic.Data, mic.IdMicrobiologico
END
GO

CREATE PROCEDURE dbo.uspTblProducaoColetaInserir
    @Data datetime,
    @IdRaca int,
    @Tipo varchar(2),
    @Quantidade decimal(18,2)
AS
BEGIN
    INSERT INTO TblProducaoColeta (Data, IdRaca, Tipo, Quantidade) VALUES (@Data, @IdRaca, @Tipo, @Quantidade)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblProducaoColetaExcluir
    @IdProduzido int
AS
BEGIN
    DELETE FROM TblProducaoColeta WHERE IdProduzido = @IdProduzido
    SELECT @IdProduzido AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblProducaoColetaConsultarPorNome
    @Data1 datetime,
    @Data2 datetime
AS
BEGIN
    SELECT pro.IdProduzido, pro.Data, pro.IdRaca, rac.Nome, pro.Tipo, pro.Quantidade AS QuantidadeCol
    FROM TblProducaoColeta AS pro
    INNER JOIN TblRacas AS rac ON pro.IdRaca = rac.IdRaca
    WHERE pro.Data BETWEEN @Data1 AND @Data2
    ORDER BY pro.Data, rac.Nome, pro.Tipo
END
GO

CREATE PROCEDURE dbo.uspTblProducaoInserir
    @IdProduzido int,
    @Data datetime,
    @IdRaca int,
    @Tipo varchar(2),
    @Quantidade decimal(18,2),
    @IdCliente int
AS
BEGIN
    INSERT INTO TblProducao (IdProduzido, Data, IdRaca, Tipo, Quantidade, IdCliente)
    VALUES (@IdProduzido, @Data, @IdRaca, @Tipo, @Quantidade, @IdCliente)
    SELECT @IdProduzido AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblProducaoExcluir
    @IdProduzido int
AS
BEGIN
    DELETE FROM TblProducao WHERE IdProduzido = @IdProduzido
    SELECT @IdProduzido AS Retorno
END
GO

-- Doses tradicionais de cada coleta do período, com a média do período.
CREATE PROCEDURE dbo.uspRelatorioMediaColeta
    @Data1 datetime,
    @Data2 datetime
AS
BEGIN
    SELECT col.IdColeta AS Id, col.QNDt AS T,
        (SELECT AVG(med.QNDt) FROM TblColeta AS med WHERE med.Data BETWEEN @Data1 AND @Data2 AND med.Tradicional = 1) AS Media
    FROM TblColeta AS col
    WHERE col.Data BETWEEN @Data1 AND @Data2 AND col.Tradicional = 1
    ORDER BY col.IdColeta
END
GO

-- Doses pós-cervicais de cada coleta do período, com a média do período.
CREATE PROCEDURE dbo.uspRelatorioMediaColetaPc
    @Data1 datetime,
    @Data2 datetime
AS
BEGIN
    SELECT col.IdColeta AS Id, col.QNDPc AS Pc,
        (SELECT AVG(med.QNDPc) FROM TblColeta AS med WHERE med.Data BETWEEN @Data1 AND @Data2 AND med.PosCervical = 1) AS Media
    FROM TblColeta AS col
    WHERE col.Data BETWEEN @Data1 AND @Data2 AND col.PosCervical = 1
    ORDER BY col.IdColeta
END
GO

-- Total de doses do período e a porcentagem de tradicionais e de pós-cervicais.
CREATE PROCEDURE dbo.uspRelatorioMediaColetaGrafico
    @Data1 datetime,
    @Data2 datetime
AS
BEGIN
    SELECT isnull(SUM(QNDt + QNDPc), 0) AS Total,
        isnull(SUM(QNDt) * 100.0 / NULLIF(SUM(QNDt + QNDPc), 0), 0) AS T,
        isnull(SUM(QNDPc) * 100.0 / NULLIF(SUM(QNDt + QNDPc), 0), 0) AS Pc
    FROM TblColeta
    WHERE Data BETWEEN @Data1 AND @Data2
END
GO

-- Doses vendidas de cada lote no período.
CREATE PROCEDURE dbo.uspRelatorioVendaTelaPrincipal
    @Data1 datetime,
    @Data2 datetime
AS
BEGIN
    SELECT IdColeta, SUM(Doses) AS Venda FROM TblVendaDoses
    WHERE DataVenda BETWEEN @Data1 AND @Data2
    GROUP BY IdColeta
    ORDER BY IdColeta
END
GO

-- Doses produzidas em cada coleta do período.
CREATE PROCEDURE dbo.uspRelatorioProdTelaPrincipal
    @Data1 datetime,
    @Data2 datetime
AS
BEGIN
    SELECT IdColeta, QNDt + QNDPc AS Venda FROM TblColeta
    WHERE Data BETWEEN @Data1 AND @Data2
    ORDER BY IdColeta
END
GO

-- Coletas do período, quantas foram descartadas e a porcentagem de descarte.
CREATE PROCEDURE dbo.uspRelatorioMediaDescarte
    @Data1 datetime,
    @Data2 datetime
AS
BEGIN
    SELECT COUNT(*) AS Coleta, isnull(SUM(CASE WHEN Descarte = 1 THEN 1 ELSE 0 END), 0) AS Descarte,
        isnull(SUM(CASE WHEN Descarte = 1 THEN 1 ELSE 0 END) * 100.0 / NULLIF(COUNT(*), 0), 0) AS Total
    FROM TblColeta
    WHERE Data BETWEEN @Data1 AND @Data2
END
GO

-- Pedidos, pedidos fixos, kanban e vendas de doses --------------------------------------------------

-- Cópia dos pedidos enviados por e-mail.
CREATE TABLE dbo.TblPedidosEx (
    IdPedidoEx int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IdPedido int NOT NULL,
    Data datetime NOT NULL,
    Hora varchar(10) NULL,
    DataProducao datetime NOT NULL,
    IdCliente int NOT NULL,
    IdRaca int NOT NULL,
    Tipo varchar(2) NOT NULL,
    Quantidade decimal(18,2) NOT NULL DEFAULT 0,
    PipetaPorca decimal(18,2) NOT NULL DEFAULT 0,
    PipetaLeitoa decimal(18,2) NOT NULL DEFAULT 0,
    Cateter decimal(18,2) NOT NULL DEFAULT 0,
    IdUsuario int NULL
)
GO

-- Quando os pedidos fixos de um cliente foram lançados.
CREATE TABLE dbo.TblControlePedidoFixo (
    IdControle int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Insertar datetime NOT NULL,
    Hora varchar(10) NULL,
    IdCliente int NOT NULL
)
GO

CREATE PROCEDURE dbo.uspTblPedidosInserir
    @Data datetime,
    @Hora varchar(10),
    @DataProducao datetime,
    @IdCliente int,
    @IdRaca int,
    @Tipo varchar(2),
    @Quantidade decimal(18,2),
    @PipetaPorca decimal(18,2),
    @PipetaLeitoa decimal(18,2),
    @Cateter decimal(18,2),
    @IdUsuario int,
    @CNJ decimal(18,2) = 0,
    @Gel decimal(18,2) = 0
AS
BEGIN
    INSERT INTO TblPedidos (Data, Hora, DataProducao, IdCliente, IdRaca, Tipo, Quantidade, PipetaPorca, PipetaLeitoa, Cateter, IdUsuario, CNJ, Gel)
    VALUES (@Data, @Hora, @DataProducao, @IdCliente, @IdRaca, @Tipo, @Quantidade, @PipetaPorca, @PipetaLeitoa, @Cateter, @IdUsuario, @CNJ, @Gel)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblPedidosAlterar
    @IdPedido int,
    @Data datetime,
    @Hora varchar(10),
    @DataProducao datetime,
    @IdCliente int,
    @IdRaca int,
    @Tipo varchar(2),
    @Quantidade decimal(18,2),
    @PipetaPorca decimal(18,2),
    @PipetaLeitoa decimal(18,2),
    @Cateter decimal(18,2),
    @IdUsuario int
AS
BEGIN
    UPDATE TblPedidos SET Data = @Data, Hora = @Hora, DataProducao = @DataProducao, IdCliente = @IdCliente, IdRaca = @IdRaca,
        Tipo = @Tipo, Quantidade = @Quantidade, PipetaPorca = @PipetaPorca, PipetaLeitoa = @PipetaLeitoa, Cateter = @Cateter,
        IdUsuario = @IdUsuario
    WHERE IdPedido = @IdPedido
    SELECT @IdPedido AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblPedidosExcluir
    @IdPedido int
AS
BEGIN
    DELETE FROM TblPedidos WHERE IdPedido = @IdPedido
    SELECT @IdPedido AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblPedidosGridMenorExcluir
    @IdPedido int
AS
BEGIN
    DELETE FROM TblPedidos WHERE IdPedido = @IdPedido
    SELECT @IdPedido AS Retorno
END
GO

-- Pedidos de um cliente para a data de produção, com cliente, raça e usuário.
CREATE PROCEDURE dbo.uspTblPedidosGridMenorConsultarPorId
    @IdCliente int,
    @Data datetime
AS
BEGIN
    SELECT ped.IdPedido, ped.Data, ped.Hora, ped.DataProducao, ped.IdCliente, cli.ClienteFornecedor, ped.IdRaca, rac.Nome,
        cli.IdTransporte, cli.IdEntrega, ped.Tipo, ped.Quantidade, ped.PipetaPorca, ped.PipetaLeitoa, ped.Cateter, cli.Email,
        cli.Email2, ped.IdUsuario, usu.NomeUsuario
    FROM TblPedidos AS ped
    INNER JOIN TblCliente AS cli ON ped.IdCliente = cli.IdCliente
    INNER JOIN TblRacas AS rac ON ped.IdRaca = rac.IdRaca
    LEFT JOIN TblUsuarios AS usu ON ped.IdUsuario = usu.IdUsuario
    WHERE ped.IdCliente = @IdCliente AND ped.DataProducao = @Data
    ORDER BY ped.IdPedido
END
GO

-- Pedidos da data de produção dos clientes cujo nome contém @Nome.
CREATE PROCEDURE dbo.uspTblPedidosGridMenorConsultarPorNome
    @Nome varchar(150),
    @Data datetime
AS
BEGIN
    SELECT ped.IdPedido, ped.DataProducao, ped.Tipo, ped.Quantidade, ped.PipetaPorca, ped.PipetaLeitoa, ped.Cateter, ped.IdCliente,
        cli.ClienteFornecedor, rac.Nome
    FROM TblPedidos AS ped
    INNER JOIN TblCliente AS cli ON ped.IdCliente = cli.IdCliente
    INNER JOIN TblRacas AS rac ON ped.IdRaca = rac.IdRaca
    WHERE cli.ClienteFornecedor LIKE '%' + @Nome + '%' AND ped.DataProducao = @Data
    ORDER BY cli.ClienteFornecedor, ped.IdPedido
END
GO

-- Pedidos do cliente para a data de produção e o tipo de dose.
CREATE PROCEDURE dbo.uspTblPedidosConsultarPorId2
    @IdCliente int,
    @Data datetime,
    @Tipo varchar(2)
AS
BEGIN
    SELECT DataProducao, IdCliente FROM TblPedidos WHERE IdCliente = @IdCliente AND DataProducao = @Data AND Tipo = @Tipo
END
GO

-- Pedidos do cliente para a data de produção.
CREATE PROCEDURE dbo.uspTblPedidosConsultarPorId3
    @IdCliente int,
    @Data datetime
AS
BEGIN
    SELECT DataProducao, IdCliente FROM TblPedidos WHERE IdCliente = @IdCliente AND DataProducao = @Data
END
GO

-- Pedidos com produção no período dos clientes cujo nome contém @Nome.
CREATE PROCEDURE dbo.uspTblPedidosConsultarPorNome
    @Data1 datetime,
    @Data2 datetime,
    @Nome varchar(150)
AS
BEGIN
    SELECT ped.IdPedido, ped.Data, ped.Hora, ped.DataProducao, ped.IdCliente, cli.ClienteFornecedor, ped.IdRaca, rac.Nome,
        cli.IdTransporte, cli.IdEntrega, ped.Tipo, ped.Quantidade, ped.PipetaPorca, ped.PipetaLeitoa, ped.Cateter, cli.Email,
        ped.IdUsuario, usu.NomeUsuario
    FROM TblPedidos AS ped
    INNER JOIN TblCliente AS cli ON ped.IdCliente = cli.IdCliente
    INNER JOIN TblRacas AS rac ON ped.IdRaca = rac.IdRaca
    LEFT JOIN TblUsuarios AS usu ON ped.IdUsuario = usu.IdUsuario
    WHERE ped.DataProducao BETWEEN @Data1 AND @Data2 AND cli.ClienteFornecedor LIKE '%' + @Nome + '%'
    ORDER BY ped.DataProducao, cli.ClienteFornecedor
END
GO

-- Os mesmos pedidos para uma data de produção só.
CREATE PROCEDURE dbo.uspTblPedidosConsultarPorNome2
    @Nome varchar(150),
    @Data datetime
AS
BEGIN
    SELECT ped.IdPedido, ped.Data, ped.Hora, ped.DataProducao, ped.IdCliente, cli.ClienteFornecedor, ped.IdRaca, rac.Nome,
        cli.IdTransporte, cli.IdEntrega, ped.Tipo, ped.Quantidade, ped.PipetaPorca, ped.PipetaLeitoa, ped.Cateter, cli.Email,
        ped.IdUsuario, usu.NomeUsuario
    FROM TblPedidos AS ped
    INNER JOIN TblCliente AS cli ON ped.IdCliente = cli.IdCliente
    INNER JOIN TblRacas AS rac ON ped.IdRaca = rac.IdRaca
    LEFT JOIN TblUsuarios AS usu ON ped.IdUsuario = usu.IdUsuario
    WHERE ped.DataProducao = @Data AND cli.ClienteFornecedor LIKE '%' + @Nome + '%'
    ORDER BY cli.ClienteFornecedor, ped.IdPedido
END
GO

CREATE PROCEDURE dbo.uspTblPedidoFixoAlterar
    @IdPedidoAuto int,
    @Data datetime,
    @Hora varchar(10),
    @DiaSemana int,
    @IdCliente int,
    @IdRaca int,
    @Tipo varchar(2),
    @Quantidade decimal(18,2),
    @PipetaPorca decimal(18,2),
    @PipetaLeitoa decimal(18,2),
    @CAT decimal(18,2)
AS
BEGIN
    UPDATE TblPedidoFixo SET Data = @Data, Hora = @Hora, DiaSemana = @DiaSemana, IdCliente = @IdCliente, IdRaca = @IdRaca,
        Tipo = @Tipo, Quantidade = @Quantidade, PipetaPorca = @PipetaPorca, PipetaLeitoa = @PipetaLeitoa, CAT = @CAT
    WHERE IdPedidoAuto = @IdPedidoAuto
    SELECT @IdPedidoAuto AS Retorno
END
GO

-- Pedidos fixos ativos do cliente para o dia da semana de @Data (1 domingo a 7 sábado).
CREATE PROCEDURE dbo.uspTblPedidoFixoConsultarPorId
    @IdCliente int,
    @Data datetime
AS
BEGIN
    SELECT fix.IdPedidoAuto, fix.Data, fix.Hora, fix.DiaSemana, fix.IdCliente, cli.ClienteFornecedor, fix.IdRaca, rac.Nome,
        cli.IdTransporte, cli.IdEntrega, fix.Tipo, fix.Quantidade, isnull(fix.PipetaPorca, 0) AS PipetaPorca,
        isnull(fix.PipetaLeitoa, 0) AS PipetaLeitoa, isnull(fix.CAT, 0) AS CAT
    FROM TblPedidoFixo AS fix
    INNER JOIN TblCliente AS cli ON fix.IdCliente = cli.IdCliente
    INNER JOIN TblRacas AS rac ON fix.IdRaca = rac.IdRaca
    WHERE fix.IdCliente = @IdCliente AND fix.Ativo = 1 AND fix.DiaSemana = DATEPART(weekday, @Data)
    ORDER BY fix.Tipo
END
GO

CREATE PROCEDURE dbo.uspTblControlePedidoFixoInserir
    @Insertar datetime,
    @Hora varchar(10),
    @IdCliente int
AS
BEGIN
    INSERT INTO TblControlePedidoFixo (Insertar, Hora, IdCliente) VALUES (@Insertar, @Hora, @IdCliente)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblKanbanInserir
    @IdKanban int,
    @Data datetime,
    @IdCliente int,
    @IdRaca int,
    @Tipo varchar(2),
    @Quantidade decimal(18,2),
    @PipetaPorca decimal(18,2),
    @PipetaLeitoa decimal(18,2),
    @Cateter decimal(18,2),
    @Ativo bit
AS
BEGIN
    INSERT INTO TblKanban (IdKanban, Data, IdCliente, IdRaca, Tipo, Quantidade, PipetaPorca, PipetaLeitoa, Cateter, Ativo)
    VALUES (@IdKanban, @Data, @IdCliente, @IdRaca, @Tipo, @Quantidade, @PipetaPorca, @PipetaLeitoa, @Cateter, @Ativo)
    SELECT @IdKanban AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblKanbanAlterar2
    @IdKanban int,
    @Ativo bit
AS
BEGIN
    UPDATE TblKanban SET Ativo = @Ativo WHERE IdKanban = @IdKanban
    SELECT @IdKanban AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblKanbanAlterar
    @IdKanban int,
    @Quantidade decimal(18,2),
    @PipetaPorca decimal(18,2),
    @PipetaLeitoa decimal(18,2),
    @Cateter decimal(18,2),
    @Ativo bit
AS
BEGIN
    UPDATE TblKanban SET Quantidade = @Quantidade, PipetaPorca = @PipetaPorca, PipetaLeitoa = @PipetaLeitoa, Cateter = @Cateter,
        Ativo = @Ativo
    WHERE IdKanban = @IdKanban
    SELECT @IdKanban AS Retorno
END
GO

-- Kanban de um cliente no período.
CREATE PROCEDURE dbo.uspTblKanbanConsultarId
    @IdCliente int,
    @Data1 datetime,
    @Data2 datetime
AS
BEGIN
    SELECT kan.IdKanban, kan.Data, kan.IdRaca, rac.Nome, kan.IdCliente, cli.ClienteFornecedor, cli.Cidade, cli.IdEntrega, kan.Tipo,
        kan.Quantidade, kan.PipetaPorca, kan.PipetaLeitoa, kan.Cateter
    FROM TblKanban AS kan
    INNER JOIN TblCliente AS cli ON kan.IdCliente = cli.IdCliente
    INNER JOIN TblRacas AS rac ON kan.IdRaca = rac.IdRaca
    WHERE kan.IdCliente = @IdCliente AND kan.Data BETWEEN @Data1 AND @Data2
    ORDER BY kan.Data, kan.IdKanban
END
GO

CREATE PROCEDURE dbo.uspTblVendaDosesInserir
    @DataVenda datetime,
    @Hora varchar(10),
    @IdCliente int,
    @IdReprodutor int,
    @IdColeta int,
    @Tipo varchar(2),
    @Doses decimal(18,2),
    @ValorTotal decimal(18,2),
    @PipetaPorca decimal(18,2),
    @PipetaLeitoa decimal(18,2),
    @Cateter decimal(18,2),
    @ValorTotalPip decimal(18,2),
    @ValorTotalCat decimal(18,2),
    @ValorTotalSERV decimal(18,2),
    @ValorGeral decimal(18,2),
    @IdTransporte int
AS
BEGIN
    INSERT INTO TblVendaDoses (DataVenda, Hora, IdCliente, IdReprodutor, IdColeta, Tipo, Doses, ValorTotal, PipetaPorca, PipetaLeitoa,
        Cateter, ValorTotalPip, ValorTotalCat, ValorTotalSERV, ValorGeral, IdTransporte)
    VALUES (@DataVenda, @Hora, @IdCliente, @IdReprodutor, @IdColeta, @Tipo, @Doses, @ValorTotal, @PipetaPorca, @PipetaLeitoa,
        @Cateter, @ValorTotalPip, @ValorTotalCat, @ValorTotalSERV, @ValorGeral, @IdTransporte)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblVendaDosesExcluir
    @IdVendas int
AS
BEGIN
    DELETE FROM TblVendaDoses WHERE IdVendas = @IdVendas
    SELECT @IdVendas AS Retorno
END
GO

-- Vendas de doses do período aos clientes cujo nome contém @Nome, por data.
CREATE PROCEDURE dbo.uspTblVendadosesConsultarPorNome
    @Data1 datetime,
    @Data2 datetime,
    @Nome varchar(150)
AS
BEGIN
    SELECT ven.IdVendas, ven.DataVenda, ven.Hora, ven.IdCliente, cli.ClienteFornecedor, ven.IdColeta, rep.Brinco, ven.Tipo, ven.Doses,
        ven.ValorTotal, ven.PipetaPorca, ven.PipetaLeitoa, ven.Cateter, ven.ValorTotalPip, ven.ValorTotalCat, ven.ValorTotalSERV,
        ven.ValorGeral, cli.Email, ven.IdTransporte
    FROM TblVendaDoses AS ven
    INNER JOIN TblCliente AS cli ON ven.IdCliente = cli.IdCliente
    INNER JOIN TblEntradaReprodutor AS rep ON ven.IdReprodutor = rep.IdReprodutor
    WHERE ven.DataVenda BETWEEN @Data1 AND @Data2 AND cli.ClienteFornecedor LIKE '%' + @Nome + '%'
    ORDER BY ven.DataVenda, ven.IdVendas
END
GO

-- As mesmas vendas na ordem do faturamento: por cliente e data.
CREATE PROCEDURE dbo.uspTblVendadosesConsultarPorNomeFin
    @Data1 datetime,
    @Data2 datetime,
    @Nome varchar(150)
AS
BEGIN
    SELECT ven.IdVendas, ven.DataVenda, ven.Hora, ven.IdCliente, cli.ClienteFornecedor, ven.IdColeta, rep.Brinco, ven.Tipo, ven.Doses,
        ven.ValorTotal, ven.PipetaPorca, ven.PipetaLeitoa, ven.Cateter, ven.ValorTotalPip, ven.ValorTotalCat, ven.ValorTotalSERV,
        ven.ValorGeral, cli.Email, ven.IdTransporte
    FROM TblVendaDoses AS ven
    INNER JOIN TblCliente AS cli ON ven.IdCliente = cli.IdCliente
    INNER JOIN TblEntradaReprodutor AS rep ON ven.IdReprodutor = rep.IdReprodutor
    WHERE ven.DataVenda BETWEEN @Data1 AND @Data2 AND cli.ClienteFornecedor LIKE '%' + @Nome + '%'
    ORDER BY cli.ClienteFornecedor, ven.DataVenda, ven.IdVendas
END
GO

-- Vendas de doses da data aos clientes cujo nome contém @Nome.
CREATE PROCEDURE dbo.uspTblVendasGridMenorConsultarPorNome
    @Nome varchar(150),
    @Data datetime
AS
BEGIN
    SELECT ven.IdVendas, ven.DataVenda, cli.ClienteFornecedor, rep.Brinco, ven.Tipo, ven.Doses, ven.PipetaPorca, ven.PipetaLeitoa, ven.Cateter
    FROM TblVendaDoses AS ven
    INNER JOIN TblCliente AS cli ON ven.IdCliente = cli.IdCliente
    INNER JOIN TblEntradaReprodutor AS rep ON ven.IdReprodutor = rep.IdReprodutor
    WHERE ven.DataVenda = @Data AND cli.ClienteFornecedor LIKE '%' + @Nome + '%'
    ORDER BY cli.ClienteFornecedor, ven.IdVendas
END
GO

-- Vendas de doses da data a um cliente.
CREATE PROCEDURE dbo.uspTblVendasGridMenorConsultarPorId
    @IdCliente int,
    @Data datetime
AS
BEGIN
    SELECT ven.IdVendas, ven.DataVenda, cli.ClienteFornecedor, rep.Brinco, ven.Tipo, ven.Doses, ven.PipetaPorca, ven.PipetaLeitoa, ven.Cateter
    FROM TblVendaDoses AS ven
    INNER JOIN TblCliente AS cli ON ven.IdCliente = cli.IdCliente
    INNER JOIN TblEntradaReprodutor AS rep ON ven.IdReprodutor = rep.IdReprodutor
    WHERE ven.IdCliente = @IdCliente AND ven.DataVenda = @Data
    ORDER BY ven.IdVendas
END
GO

-- Chat, comunicação, correio, SMS e códigos de ativação ---------------------------------------------

CREATE TABLE dbo.TblChat (
    IdChat int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IdUsuario int NOT NULL,
    DataMsg datetime NOT NULL,
    Hora varchar(10) NULL,
    Msg varchar(1000) NULL
)
GO

-- Mensagens de SMS e e-mail enviadas a um cliente.
CREATE TABLE dbo.TblCorreio (
    IdCorreio int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Data datetime NOT NULL,
    Hora varchar(10) NULL,
    Cliente int NOT NULL,
    Sms bit NOT NULL DEFAULT 0,
    Email bit NOT NULL DEFAULT 0,
    MenSms varchar(500) NULL,
    MenEmail varchar(2000) NULL,
    ContatoSms varchar(50) NULL,
    ContatoEmail varchar(150) NULL
)
GO

-- SMS de pedido confirmado e de pedido excluído; IdSms é o identificador que vem de quem grava.
CREATE TABLE dbo.TblSmsPedConfirmado (
    IdSmsPedConfirmado int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IdSms int NOT NULL,
    Data datetime NOT NULL,
    IdCliente int NOT NULL
)
GO

CREATE TABLE dbo.TblSmsPedExcluido (
    IdSmsPedExcluido int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IdSms decimal(18,0) NOT NULL,
    Data datetime NOT NULL,
    IdCliente int NOT NULL
)
GO

CREATE TABLE dbo.TblRegistroSms (
    IdRegistroSms int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Data datetime NOT NULL,
    IdCliente int NOT NULL
)
GO

-- Códigos de ativação.
CREATE TABLE dbo.TblOrion (
    IdOrion int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DataAtivacao datetime NOT NULL,
    DataExpiracao datetime NOT NULL,
    Codigo bigint NOT NULL,
    Serie bigint NOT NULL
)
GO

CREATE PROCEDURE dbo.uspTblChatInserir
    @IdUsuario int,
    @DataMsg datetime,
    @Hora varchar(10),
    @Msg varchar(1000)
AS
BEGIN
    INSERT INTO TblChat (IdUsuario, DataMsg, Hora, Msg) VALUES (@IdUsuario, @DataMsg, @Hora, @Msg)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblChatExcluir
    @IdChat int
AS
BEGIN
    DELETE FROM TblChat WHERE IdChat = @IdChat
    SELECT @IdChat AS Retorno
END
GO

-- Mensagens dos usuários cujo nome contém @Nome, na ordem em que foram escritas.
CREATE PROCEDURE dbo.uspTblChatConsultarPorNome
    @Nome varchar(100)
AS
BEGIN
    SELECT cha.IdChat, cha.DataMsg, cha.Hora, cha.IdUsuario, usu.NomeUsuario, cha.Msg
    FROM TblChat AS cha
    INNER JOIN TblUsuarios AS usu ON cha.IdUsuario = usu.IdUsuario
    WHERE usu.NomeUsuario LIKE '%' + @Nome + '%'
    ORDER BY cha.DataMsg, cha.IdChat
END
GO

CREATE PROCEDURE dbo.uspTblComunicacaoAlterar
    @IdComunicacao int,
    @Account varchar(100),
    @Code varchar(100),
    @EmailPed varchar(150),
    @EmailVed varchar(150),
    @Smtp varchar(150),
    @SenhaPed varchar(100),
    @SenhaVed varchar(100),
    @AtivaSms bit,
    @AtivaEmail bit,
    @CPS varchar(100),
    @ComunicadoPed varchar(500),
    @ComunicadoEx varchar(500),
    @ComunicadoReg varchar(500),
    @ComunicadoCr varchar(500),
    @EmailCr varchar(150),
    @SenhaCr varchar(100)
AS
BEGIN
    UPDATE TblComunicacao SET Account = @Account, Code = @Code, EmailPed = @EmailPed, EmailVed = @EmailVed, Smtp = @Smtp,
        SenhaPed = @SenhaPed, SenhaVed = @SenhaVed, AtivaSms = @AtivaSms, AtivaEmail = @AtivaEmail, CPS = @CPS,
        ComunicadoPed = @ComunicadoPed, ComunicadoEx = @ComunicadoEx, ComunicadoReg = @ComunicadoReg, ComunicadoCr = @ComunicadoCr,
        EmailCr = @EmailCr, SenhaCr = @SenhaCr
    WHERE IdComunicacao = @IdComunicacao
    SELECT @IdComunicacao AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblCorreioInserir
    @Data datetime,
    @Hora varchar(10),
    @Cliente int,
    @Sms bit,
    @Email bit,
    @MenSms varchar(500),
    @MenEmail varchar(2000),
    @ContatoSms varchar(50),
    @ContatoEmail varchar(150)
AS
BEGIN
    INSERT INTO TblCorreio (Data, Hora, Cliente, Sms, Email, MenSms, MenEmail, ContatoSms, ContatoEmail)
    VALUES (@Data, @Hora, @Cliente, @Sms, @Email, @MenSms, @MenEmail, @ContatoSms, @ContatoEmail)
    SELECT @@IDENTITY AS Retorno
END
GO

-- Mensagens do período aos clientes cujo nome contém @Nome.
CREATE PROCEDURE dbo.uspTblCorreioConsultarPorNome
    @Data datetime,
    @Data2 datetime,
    @Nome varchar(150)
AS
BEGIN
    SELECT cor.IdCorreio, cor.Data, cor.Hora, cor.Cliente, cli.ClienteFornecedor, cor.Sms, cor.Email, cor.MenSms, cor.MenEmail,
        cor.ContatoSms, cor.ContatoEmail
    FROM TblCorreio AS cor
    INNER JOIN TblCliente AS cli ON cor.Cliente = cli.IdCliente
    WHERE cor.Data BETWEEN @Data AND @Data2 AND cli.ClienteFornecedor LIKE '%' + @Nome + '%'
    ORDER BY cor.Data, cor.IdCorreio
END
GO

CREATE PROCEDURE dbo.uspTblSmsPedConfirmadoInserir
    @IdSms int,
    @Data datetime,
    @IdCliente int
AS
BEGIN
    INSERT INTO TblSmsPedConfirmado (IdSms, Data, IdCliente) VALUES (@IdSms, @Data, @IdCliente)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblSmsPedExcluidoInserir
    @IdSms decimal(18,0),
    @Data datetime,
    @IdCliente int
AS
BEGIN
    INSERT INTO TblSmsPedExcluido (IdSms, Data, IdCliente) VALUES (@IdSms, @Data, @IdCliente)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblRegistroSmsInserir
    @Data datetime,
    @IdCliente int
AS
BEGIN
    INSERT INTO TblRegistroSms (Data, IdCliente) VALUES (@Data, @IdCliente)
    SELECT @@IDENTITY AS Retorno
END
GO

-- SMS registrados para o cliente na data.
CREATE PROCEDURE dbo.uspTblRegistroSmsConsultarPorId
    @IdCliente int,
    @Data datetime
AS
BEGIN
    SELECT IdCliente, Data FROM TblRegistroSms WHERE IdCliente = @IdCliente AND Data = @Data
END
GO

CREATE PROCEDURE dbo.uspTblOrionInserir
    @DataAtivacao datetime,
    @DataExpiracao datetime,
    @Codigo bigint,
    @Serie bigint
AS
BEGIN
    INSERT INTO TblOrion (DataAtivacao, DataExpiracao, Codigo, Serie) VALUES (@DataAtivacao, @DataExpiracao, @Codigo, @Serie)
    SELECT @@IDENTITY AS Retorno
END
GO

CREATE PROCEDURE dbo.uspTblOrionExcluir
    @IdOrion int
AS
BEGIN
    DELETE FROM TblOrion WHERE IdOrion = @IdOrion
    SELECT @IdOrion AS Retorno
END
GO

-- Códigos com o número dado ativados e expirados dentro do período.
CREATE PROCEDURE dbo.uspTblOrionConsultarPorNome
    @DataAtivacao datetime,
    @DataExpiracao datetime,
    @Codigo bigint
AS
BEGIN
    SELECT IdOrion, DataAtivacao, DataExpiracao, Codigo, Serie FROM TblOrion
    WHERE Codigo = @Codigo AND DataAtivacao >= @DataAtivacao AND DataExpiracao <= @DataExpiracao
    ORDER BY DataAtivacao, IdOrion
END
GO
